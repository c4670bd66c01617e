/*
 * When an object tagged Gimmick first touches this trigger, the compass becomes the active Gimmick
 * and gets a relative torque whose y sign depends on its name; then a sound plays and the camera
 * follows it.
 */
using UnityEngine;

public class CompassUturn : MonoBehaviour
{

    public GameObject Compass;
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
            Compass.gameObject.tag = "Gimmick";
            print(Compass.gameObject.name);
            // CompassR gets torque (1, 1, 0) and any other name gets (1, -1, 0), so the two turn
            // opposite ways about local y.
            if(Compass.gameObject.name == "CompassR")
            {
                Compass.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(1, 1, 0);

            }
            else
            {
                Compass.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(1, -1, 0);
            }
            collision.gameObject.tag = "Untagged";
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            cam.tellTarget(Compass);
        }
    }
}
