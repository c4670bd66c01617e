/*
 * On the first "Gimmick" hit, the Ball gets an impulse of 40 along its local x axis and takes the
 * tag. The camera then follows the Ball and se plays.
 */
using UnityEngine;

public class SeeSawStraight : MonoBehaviour
{
    public GameObject Ball;
    public AudioClip se;
    bool isCollision = false;
    bl_CameraOrbit1 cam;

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
                // isKinematic is not changed here, so this push only takes effect if the Ball is
                // already non-kinematic.
                Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(40, 0, 0),
                    ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
