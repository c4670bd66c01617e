/*
 * On the first "Gimmick" hit, iTween turns Point by 270 degrees about its local y axis over 1.6 s
 * at a constant rate. The direction depends on this object's name. The tag moves to the Ball, both
 * sounds start together and the camera follows the Ball. The Ball is only switched to physics in
 * oncompletetarget's callback, once the turn has ended.
 */
using UnityEngine;

public class PoleRotationCurve : MonoBehaviour
{
    public GameObject Point;
    public GameObject Ball;
    public AudioClip se;
    public AudioClip se2;
    bl_CameraOrbit1 cam;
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

                // RotateAdd turns relative to the current angle. "Trigger_R" adds +270 degrees,
                // and any other name adds -270 degrees.
                if (gameObject.name == "Trigger_R")
                {
                    iTween.RotateAdd(Point, iTween.Hash(
                                    "y", 270f,
                                    "time", 1.6f,
                                    "easetype", "linear",
                                    "islocal", true,
                                    "oncomplete", "oncompletecomp",
                                    "oncompletetarget", gameObject
                                    ));
                }
                else
                {
                    iTween.RotateAdd(Point, iTween.Hash(
                                    "y", -270f,
                                    "time", 1.6f,
                                    "easetype", "linear",
                                    "islocal", true,
                                    "oncomplete", "oncompletecomp",
                                    "oncompletetarget", gameObject
                                    ));
                }
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                // se and se2 are requested back to back in the same frame, so they start together.
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);
                cam.tellTarget(Ball);
            }
        }
    }

    void oncompletecomp() // 回転後、重力によって落下するため、落下のための処理
    {
        // Nothing earlier in this script clears isKinematic. The Ball therefore gets gravity only
        // after the full 1.6 s turn.
        Ball.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
