/*
 * Sets the Rigidbody mass of every object that collides with it to zero.
 */
using UnityEngine;

public class FunnelTube : MonoBehaviour
{

    void OnCollisionEnter(Collision collision)
    {
        collision.gameObject.GetComponent<Rigidbody>().mass = 0;
    }
}
