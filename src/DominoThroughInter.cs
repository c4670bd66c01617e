/*
 * The first contact from an object tagged Gimmick plays the sound and makes the tire set the next
 * Gimmick. It unfreezes the tire set so it can move, clears the hitter's tag and points the camera
 * at the tire set.
 */
using UnityEngine;

public class DominoThroughInter : MonoBehaviour
{

    public GameObject TireSet;
    public AudioClip se;
    /// <summary>
    /// Stops a second hit from running the release again.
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
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            TireSet.gameObject.tag = "Gimmick";
            TireSet.GetComponent<Rigidbody>().isKinematic = false;
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(TireSet);
        }
    }
}
