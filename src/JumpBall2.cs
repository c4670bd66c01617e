/*
 * On the first "Gimmick" hit, iTween turns the Bar to z = -17.68 degrees over 0.6 s with an
 * ease-in curve. The tag passes to the Ball, the camera follows it and se plays. When the tween
 * ends, iTween calls CompleteHandler on this object, which plays se2.
 */
using UnityEngine;

public class JumpBall2 : MonoBehaviour
{
    public GameObject Ball;
    public GameObject Bar;
    public AudioClip se;
    public AudioClip se2;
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
                // iTween looks up the oncomplete callback by its name string on oncompletetarget.
                // Renaming CompleteHandler without changing this string would silently drop the
                // second sound.
                iTween.RotateTo(Bar, iTween.Hash(
                   "z", -17.68f,
                   "time", 0.6f,
                   "easetype", "easeInQuad",
                   "oncomplete", "CompleteHandler",
                   "oncompletetarget", gameObject
                   ));
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }

    void CompleteHandler()
    {
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);
    }
}
