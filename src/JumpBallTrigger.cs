/*
 * On the first "Gimmick" hit, the Ball is released into physics and launched by an impulse of
 * (20.75, 22.6, 0) in its local frame. The tag moves to the Ball, the camera follows it and se
 * plays.
 */
using UnityEngine;

public class JumpBallTrigger : MonoBehaviour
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
                Ball.GetComponent<Rigidbody>().isKinematic = false;
                Ball.GetComponent<Rigidbody>().AddRelativeForce(20.75f, 22.6f, 0, ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }

        }
    }
}
