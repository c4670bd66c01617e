/*
 * On the first "Gimmick" hit, iTween turns the Pole by -185 degrees about its local z axis over 4
 * s with an ease-in curve. The Ball is only tagged, not pushed; the camera follows it and se
 * plays.
 */
using UnityEngine;

public class RotationPole : MonoBehaviour
{
    public GameObject Ball;
    bl_CameraOrbit1 cam;
    public AudioClip se;
    bool isCollision = false;
    public GameObject Pole;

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
                // RotateAdd adds to the current angle, so the final angle depends on where the
                // Pole started.
                iTween.RotateAdd(Pole, iTween.Hash(
                   "z", -185f,
                   "islocal", true,
                   "time", 4f,
                   "easetype", "easeInQuad"
                   ));
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
