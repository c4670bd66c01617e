/*
 * The first contact from an object tagged Gimmick unfreezes the cylinder and gives it a tiny
 * impulse along local x, with the sign chosen by its name. The cylinder then takes the Gimmick
 * tag, the camera and the sound.
 */
using UnityEngine;

public class CylinderCrank : MonoBehaviour
{
    public GameObject Cylinder;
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
            Cylinder.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            // CylinderL is pushed toward local -x and any other name toward +x. ForceMode.Impulse
            // applies the 0.00000247 value as an instant change of momentum in a single step.
            if (Cylinder.name == "CylinderL")
            {
                Cylinder.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(-0.00000247f, 0, 0), ForceMode.Impulse);

            }
            else
            {
                Cylinder.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0.00000247f, 0, 0), ForceMode.Impulse);
            }
            Cylinder.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Cylinder);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
