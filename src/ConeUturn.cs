/*
 * The first contact from an object tagged Gimmick makes the cone's Rigidbody non-kinematic so it
 * can move, gives the cone the Gimmick tag, plays the sound and aims the camera at it.
 */
using UnityEngine;

public class ConeUturn : MonoBehaviour
{

    public GameObject Cone;
    public AudioClip se;
    /// <summary>
    /// Set on the first qualifying hit, so later contacts do nothing.
    /// </summary>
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
            Cone.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            Cone.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            cam.tellTarget(Cone);
        }
    }
}
