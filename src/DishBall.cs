/*
 * A contact from an object tagged Gimmick sets isTouch, passes the tag to the ball and moves the
 * camera and sound to it. From then on, Update keeps adding to the dish's angular velocity about
 * y.
 */
using UnityEngine;

public class DishBall : MonoBehaviour
{

    public GameObject Dish;
    public GameObject Ball;
    Rigidbody rb;
    bool isTouch = false;
    private float speed = 1000; //大きなほど、加速が強くなる
    public AudioClip se;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
        rb = Dish.GetComponent<Rigidbody>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // There is no once-only latch here, so every contact from an object tagged Gimmick repeats
        // the retag, the camera call and the sound.
        if (collision.gameObject.CompareTag("Gimmick") == true)
        {
            isTouch = true;
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Ball);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
    void Update()
    {
        if (isTouch == true)
        {
            // Each frame adds speed × deltaTime, so the requested spin about y grows by about 1000
            // rad/s for every second of play.
            rb.angularVelocity += new Vector3(0f, speed * Time.deltaTime, 0.0f);
        }
    }
}
