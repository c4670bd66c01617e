/*
 * Caches this object's rigidbody and the orbit camera at start. On each collision with an object
 * named "floor", the rigidbody's mass is set to 0.
 */
using UnityEngine;

public class SeeSawStraightBall : MonoBehaviour
{
    Rigidbody rb;
    bl_CameraOrbit1 cam;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "floor")
        {
            rb.mass = 0;
        }
    }
}
