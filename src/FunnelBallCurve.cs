/*
 * The first contact from an object tagged Gimmick makes the ball's Rigidbody non-kinematic and
 * moves the Gimmick tag from the hitter to the ball. It also points the camera and sound effect at
 * the ball.
 */
using UnityEngine;

public class FunnelBallCurve : MonoBehaviour
{
    public GameObject Ball;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    /// <summary>
    /// Latches so that later hits are ignored.
    /// </summary>
    bool isCollision = false;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Ball.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
