/*
 * The first contact from an object tagged Gimmick, unless that object is named DentSlopeBall_Ball,
 * disables the stopper. It then hands the ball the Gimmick tag and turns the camera and sound to
 * it.
 */
using UnityEngine;

public class DentSlope : MonoBehaviour
{
    public GameObject Stopper;
    public GameObject Ball;
    public AudioClip se;
    bool isCollision = false;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // Because of the name test, an object named DentSlopeBall_Ball never fires this trigger,
        // even when it is tagged Gimmick.
        if (collision.gameObject.CompareTag("Gimmick") == true && collision.gameObject.name != "DentSlopeBall_Ball" && isCollision == false)
        {
            isCollision = true;
            Stopper.SetActive(false);
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
