/*
 * Each contact from an object tagged Gimmick plays the sound and makes the plate point the
 * Gimmick. It unfreezes both plates and the point so they move under physics, clears the hitter's
 * tag and aims the camera at the first plate.
 */
using UnityEngine;

public class FoldingPlate : MonoBehaviour
{
    public GameObject PlatePoint;
    public GameObject Plate1;
    public GameObject Plate2;
    bl_CameraOrbit1 cam;
    public AudioClip se;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // There is no once-only latch, so a repeated hit runs the whole sequence again.
        if (collision.gameObject.CompareTag("Gimmick") == true)
        {
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            PlatePoint.gameObject.tag = "Gimmick";
            Plate1.GetComponent<Rigidbody>().isKinematic = false;
            Plate2.GetComponent<Rigidbody>().isKinematic = false;
            PlatePoint.GetComponent<Rigidbody>().isKinematic = false;
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Plate1);
        }
    }
}
