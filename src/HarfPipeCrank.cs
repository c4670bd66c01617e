/*
 * On the first "Gimmick" hit, the Ball is released into physics and the Floor is snapped to a
 * fixed tilt chosen by its name. The Ball then gets a small impulse in its local frame and
 * receives the tag, the camera follows it and se plays.
 */
using UnityEngine;

public class HarfPipeCrank : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public GameObject Floor;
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
                // isKinematic is cleared before the impulse below, because a kinematic body
                // ignores AddRelativeForce.
                Ball.gameObject.GetComponent<Rigidbody>().isKinematic = false;

                // Only the names "Floor1" and "Floor2" set a tilt. A Floor with any other name
                // keeps its current rotation.
                if (Floor.gameObject.name == "Floor1")
                {
                    Floor.transform.localRotation = Quaternion.Euler(0, 30, -10);
                }
                if (Floor.gameObject.name == "Floor2")
                {
                    Floor.transform.localRotation = Quaternion.Euler(10, 60, 0);
                }

                Ball.GetComponent<Rigidbody>().AddRelativeForce(-0.5f, 0, -0.5f, ForceMode.Impulse);
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
