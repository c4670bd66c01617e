/*
 * On the first "Gimmick" hit, se plays, the tag moves to the Domino and the camera follows it. The
 * Rope and Domino are then released into physics, and this trigger object destroys itself.
 */
using UnityEngine;

public class Pendulum : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    public AudioClip se;
    public GameObject Rope;
    public GameObject Domino;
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
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
                Domino.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Domino);
                Rope.GetComponent<Rigidbody>().isKinematic = false;
                Domino.GetComponent<Rigidbody>().isKinematic = false;
                // Destroy is deferred to the end of the frame, so the steps above still complete.
                // After that, the object can never fire again.
                Destroy(gameObject);
            }
        }
    }
}
