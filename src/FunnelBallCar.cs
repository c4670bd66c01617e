/*
 * The first contact from an object tagged Gimmick unfreezes the ball and makes it the Gimmick. It
 * aims the camera at the car and plays the sound. After 0.3 seconds, StartCar tweens the car along
 * local x, and the car's name picks the target and duration.
 */
using UnityEngine;

public class FunnelBallCar : MonoBehaviour
{

    public GameObject Car;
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
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Ball.GetComponent<Rigidbody>().isKinematic = false;
            Ball.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Car);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            Invoke("StartCar", 0.3f);
        }
    }
    /// <summary>
    /// This runs only through the Invoke call, so its name must match the string passed there.
    /// </summary>
    private void StartCar()
    {
        // Each car goes 10 units further along local x: 12.4, 22.4, 32.4, then 42.4 for any name
        // not matched. The times are 3, 3, 4 and 4.9 seconds, all at linear speed.
        if (Car.gameObject.name == "PointCar1")
        {
            iTween.MoveTo(Car, iTween.Hash("x", 12.4f, "islocal", true, "time", 3.0f, "easetype", "linear"));
        }
        else if (Car.gameObject.name == "PointCar2")
        {
            iTween.MoveTo(Car, iTween.Hash("x", 22.4f, "islocal", true, "time", 3.0f, "easetype", "linear"));
        }
        else if (Car.gameObject.name == "PointCar3")
        {
            iTween.MoveTo(Car, iTween.Hash("x", 32.4f, "islocal", true, "time", 4.0f, "easetype", "linear"));
        }
        else
        {
            iTween.MoveTo(Car, iTween.Hash("x", 42.4f, "islocal", true, "time", 4.9f, "easetype", "linear"));
        }
    }
}
