/*
 * The first contact from an object tagged Gimmick deactivates the stopper and makes the ball's
 * Rigidbody non-kinematic. The ball then takes the Gimmick tag, the camera follows it and the
 * sound plays.
 */
using UnityEngine;

public class FallBallCurve : MonoBehaviour
{

    public GameObject Stopper;
    public GameObject Ball;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Stopper.gameObject.SetActive(false);
            Ball.GetComponent<Rigidbody>().isKinematic = false;
            Ball.gameObject.tag = "Gimmick";
            // Untagging the hitter stops it from passing Gimmick-tag checks again.
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);

        }
    }
}
