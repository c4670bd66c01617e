/*
 * On the first "Gimmick" hit, the Plate is released into physics and takes the tag. The camera
 * then follows the Plate and se plays.
 */
using UnityEngine;
public class PlateBarCurve : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    public GameObject Plate;
    public AudioClip se;
    bool isCollision = false;

    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            if (isCollision == false)
            {
                isCollision = true;
                Plate.GetComponent<Rigidbody>().isKinematic = false;
                Plate.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Plate);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
