/*
 * On the first "Gimmick" hit, the Ball gets an impulse of -100 along its local z axis and takes
 * the tag. The camera then follows the Ball and se plays.
 */
using UnityEngine;

public class LoopBall : MonoBehaviour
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
                // isKinematic is not changed here, so this impulse only moves the Ball if it is
                // already non-kinematic.
                Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, -100), ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
