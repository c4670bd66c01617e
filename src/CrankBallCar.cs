/*
 * The first contact from an object tagged Gimmick releases the ball to physics and makes it the
 * next Gimmick. It also has iTween move the car along its local z axis. A sound plays and the
 * camera follows the ball.
 */
using UnityEngine;

public class CrankBallCar : MonoBehaviour
{

    public GameObject Car;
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
            Ball.GetComponent<Rigidbody>().isKinematic = false;
            // This trigger's own name sets the direction: TriggerL sends the car to local z = 10
            // and any other name sends it to z = -10, both over 2.8 seconds with ease-in-out.
            if (gameObject.name == "TriggerL")
            {
                iTween.MoveTo(Car, iTween.Hash("z", 10f, "islocal", true, "time", 2.8f, "easetype", "easeInOutQuad"));
            }
            else
            {
                iTween.MoveTo(Car, iTween.Hash("z", -10f, "islocal", true, "time", 2.8f, "easetype", "easeInOutQuad"));
            }

            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            cam.tellTarget(Ball);
        }
    }
}
