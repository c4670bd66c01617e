/*
 * A contact from an object tagged Gimmick starts the fan spinning in Update. After 0.4 seconds,
 * Invoke launches the ball with a torque and a forward force, and the ball takes the Gimmick tag
 * and the camera. The spin continues until the public isRotation flag is cleared, as FanBallBall
 * does.
 */
using UnityEngine;

public class FanBall : MonoBehaviour
{

    public GameObject ball;
    public GameObject fan;
    bl_CameraOrbit1 cam;
    public bool isRotation = false;
    float speed = 0f;
    public AudioClip se;
    public AudioClip se2;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true)
        {
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(ball);
            isRotation = true;
            Invoke("BallStart", 0.4f);
        }
    }

    private void BallStart()
    {
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);
        ball.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(150, 0, 0);
        ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(0, 0, 1000);
    }
    void Update()
    {
        if (isRotation == true)
        {
            fan.transform.localRotation = Quaternion.Euler(0, speed, 0);
            // speed is used as an angle in degrees and grows by 50 each frame. So the fan turns 50
            // degrees more per frame, and how fast it spins depends on the frame rate.
            speed += 50;
        }
    }
}
