/*
 * Caches this object's rigidbody. On any collision other than with "Hammer", "Bg" or "floor", it
 * sets the mass to 0 and zeroes linear and angular velocity, so the ball stops on contact.
 */
using UnityEngine;

public class StartObj2_Ball__ : MonoBehaviour
{
    Rigidbody rb;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Hammer" || collision.gameObject.name == "Bg" || collision.gameObject.name == "floor")
        {
        }
        else
        {
            rb.mass = 0;
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }
    }
}
