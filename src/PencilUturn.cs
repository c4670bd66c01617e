/*
 * On the first "Gimmick" hit, the Pencil is released into physics and takes the tag. The camera
 * then follows the Pencil and se plays.
 */
using UnityEngine;

public class PencilUturn : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    public GameObject Pencil;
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
                Pencil.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                Pencil.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Pencil);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
