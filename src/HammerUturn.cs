/*
 * On the first hit from a "Gimmick"-tagged object, the Stopper and Hammer rigidbodies are handed
 * to physics and the tag moves to the Hammer. The camera is then retargeted to the Hammer and se
 * plays.
 */
using UnityEngine;

public class HammerUturn : MonoBehaviour
{
    public GameObject Hammer;
    public GameObject Stopper;
    public AudioClip se;
    bool isCollision = false;
    bl_CameraOrbit1 cam;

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
                // While isKinematic is true, a body ignores gravity and forces. Turning it off
                // here is what lets the Stopper and Hammer fall or swing from this moment on.
                Stopper.GetComponent<Rigidbody>().isKinematic = false;
                Hammer.GetComponent<Rigidbody>().isKinematic = false;
                Hammer.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Hammer);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
