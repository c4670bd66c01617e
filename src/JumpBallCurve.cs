/*
 * On the first "Gimmick" hit, the Ball is released into physics and nudged by an impulse of -0.5
 * along its local z axis. The Ball then takes the tag, the camera follows it and se plays.
 */
using UnityEngine;

public class JumpBallCurve : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public GameObject Ball;
    public AudioClip se;

    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            if (isCollision == false)
            {
                isCollision = true;
                // The Ball must be non-kinematic before AddRelativeForce, or the impulse would
                // have no effect.
                Ball.GetComponent<Rigidbody>().isKinematic = false;
                Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, -0.5f),
                    ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
