/*
 * When MagnetL or MagnetR first touches this plate, the magnet is parented under the plate and
 * frozen as kinematic. The plate then takes the "Gimmick" tag, the camera follows it and se plays.
 * Any other collision, or any later magnet contact, makes the plate's own rigidbody kinematic.
 */
using UnityEngine;

public class MagnetCrankPlate : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false; 
    bool isCollision2 = false;
    public AudioClip se;

    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // && binds tighter than ||, so this reads as "MagnetL and not yet hit" or "MagnetR and not
        // yet hit".
        if (collision.gameObject.name == "MagnetL" && isCollision == false ||
            collision.gameObject.name == "MagnetR" && isCollision == false)
        {
            isCollision = true;
            // As a child with physics off, the magnet follows every later move of the plate's
            // transform.
            collision.transform.parent = transform;
            collision.gameObject.GetComponent<Rigidbody>().isKinematic = true;

            gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(gameObject);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
        else
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
