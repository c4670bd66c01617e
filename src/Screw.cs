/*
 * On the first "Gimmick" hit, iTween lifts the Buckets to local y = 48 over 4.5 s. The Ball takes
 * the tag, the camera follows it and both sounds start together. When the lift ends, iTween calls
 * CompleteHandler, which tilts the Buckets to local x = -95 degrees over 3 s.
 */
using UnityEngine;

public class Screw : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public GameObject Ball;
    public GameObject Buckets;
    public AudioClip se;
    public AudioClip se2;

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
                iTween.MoveTo(Buckets, iTween.Hash(
                   "y", 48f,
                   "islocal", true,
                   "time", 4.5f,
                   "easetype", "linear",
                   "oncomplete", "CompleteHandler",
                   "oncompletetarget", gameObject
                   ));

                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);
            }
        }
    }

    void CompleteHandler()
    {
        // This runs only from the lift's oncomplete, so the tilt begins once the Buckets reach the
        // raised height.
        iTween.RotateTo(Buckets, iTween.Hash(
                   "x", -95f,
                   "islocal", true,
                   "time", 3f,
                   "easetype", "linear"
                   ));
    }
}
