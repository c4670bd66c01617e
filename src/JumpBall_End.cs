/*
 * Sets the rigidbody mass of each "Gimmick"-tagged object that collides here to 0.
 */
using UnityEngine;

public class JumpBall_End : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            collision.gameObject.GetComponent<Rigidbody>().mass = 0;
        }
    }
}
