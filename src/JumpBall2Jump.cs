/*
 * Relaunches every "Gimmick"-tagged object that touches this one. Its velocity, spin and local
 * rotation are reset first, so the impulse of (0.325, 4.25, 0) in its own frame gives the same
 * jump on every hit.
 */
using UnityEngine;

public class JumpBall2Jump : MonoBehaviour
{
    public AudioClip se;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            collision.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            collision.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            collision.transform.localRotation = Quaternion.identity;
            collision.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0.325f, 4.25f, 0), ForceMode.Impulse);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
