/*
 * The first contact from an object tagged Gimmick deactivates the stopper and unfreezes the ball
 * so it can roll away. The ball then becomes the Gimmick, the camera follows it and the sound
 * plays.
 */
using UnityEngine;

public class DominoBallCurve : MonoBehaviour
{

    public GameObject Ball;
    public GameObject Stopper;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    /// <summary>
    /// Latches after the first qualifying hit, so the release happens only once.
    /// </summary>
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
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
