/*
 * Each contact from an object tagged Gimmick pushes the ball with a random force, whose z sign
 * depends on this trigger's name. The ball takes the Gimmick tag, and the camera is aimed at the
 * book.
 */
using UnityEngine;

public class DominoBallUturn : MonoBehaviour
{

    public GameObject Ball;
    public GameObject Book;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    //何かにぶつかった時の処理
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true)
        {
            // The integer Range excludes the maximum, so power is 8 to 14.
            int power = Random.Range(8, 15);
            // Trigger_R pushes with (power, 0, -power) and other names with (power, 0, power). For
            // example, power 12 gives (12, 0, -12) or (12, 0, 12) in the ball's local axes.
            if (gameObject.name == "Trigger_R")
            {
                Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(power, 0, -power);

            }
            else
            {
                Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(power, 0, power);
            }
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Book);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
