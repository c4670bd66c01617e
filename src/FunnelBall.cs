/*
 * The first contact from an object tagged Gimmick deactivates the stopper so the ball can move.
 * The ball then takes the Gimmick tag, and the camera and sound switch to it.
 */
using UnityEngine;

public class FunnelBall : MonoBehaviour
{

    public GameObject Ball;
    public GameObject Stopper;
    public AudioClip se;
    /// <summary>
    /// Ensures the stopper is removed only once.
    /// </summary>
    bool isCollision = false;
    bl_CameraOrbit1 cam;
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
            Stopper.SetActive(false);
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
