/*
 * Start makes the cube kinematic, which holds it still. The first contact from an object tagged
 * Gimmick unfreezes it, hands it the Gimmick tag, points the camera at it and plays a sound.
 */
using UnityEngine;

public class CubeBridgeInter_bottom : MonoBehaviour
{

    public GameObject Cube;
    bool isCollision = false;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
        // This overrides whatever the Rigidbody was set to in the scene, so the cube cannot move
        // before it is triggered.
        Cube.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Cube.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            Cube.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Cube);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
