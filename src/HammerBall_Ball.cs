/*
 * Caches this object's rigidbody. On any collision except with objects named "Hammer", "Bg" or
 * "floor", it sets the mass to 0 and clears linear and angular velocity, so the ball stops where
 * it hits.
 */
using UnityEngine;

public class HammerBall_Ball : MonoBehaviour
{
    Rigidbody rb;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Hammer" || collision.gameObject.name == "Bg"|| collision.gameObject.name == "floor")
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
