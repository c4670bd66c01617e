/*
 * Sets the rigidbody mass of every "Gimmick"-tagged object that hits this one to 0.
 */
using UnityEngine;

public class JumpBallCurveSlope : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            collision.gameObject.GetComponent<Rigidbody>().mass = 0;
        }
    }
}
