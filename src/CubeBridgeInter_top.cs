/*
 * Start makes the cube kinematic. The first contact from an object tagged Gimmick unfreezes it,
 * nudges it, makes it the Gimmick, points the camera at it and plays a sound.
 */
using UnityEngine;

public class CubeBridgeInter_top : MonoBehaviour
{

    public GameObject Cube;
    bool isCollision = false;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
        Cube.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Cube.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            // A very small force of 0.00019 along local y, in the default Force mode, gives the
            // freed cube a slight push.
            Cube.gameObject.GetComponent<Rigidbody>().AddRelativeForce(0, 0.00019f, 0);
            Cube.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Cube);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
