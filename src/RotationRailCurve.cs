/*
 * On the first "Gimmick" hit, the Ball is released into physics and pushed by an impulse of 3
 * along its local x axis. The tag moves to the Ball, the camera follows it and se plays.
 */
using UnityEngine;

public class RotationRailCurve : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    public GameObject Ball;
    public AudioClip se;
    bool isCollision = false;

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
                Ball.GetComponent<Rigidbody>().AddRelativeForce(3f, 0, 0, ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
