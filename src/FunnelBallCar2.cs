/*
 * When this object collides with one named exactly Funnel, the Car's rigidbody is pushed along its
 * local z axis.
 */
using UnityEngine;
using UnityEngine.UI;

public class FunnelBallCar2 : MonoBehaviour
{
    public GameObject Car;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Funnel")
        {
            Rigidbody rb = Car.GetComponent<Rigidbody>();
            // The force is in the Car's own frame, so it pushes along its forward axis whichever
            // way it faces.
            rb.AddRelativeForce(0F, 0F, 1200F);
        }
    }
}
