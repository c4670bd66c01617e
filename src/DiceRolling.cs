/*
 * The first contact from an object tagged Gimmick releases the dice to physics and makes it the
 * Gimmick, and the camera and sound follow it. iTween also turns point to z = -45 degrees over 1.4
 * seconds, and the rope is destroyed.
 */
using UnityEngine;

public class DiceRolling : MonoBehaviour
{
    public GameObject Dice;
    public AudioClip se;
    public GameObject point;
    public GameObject Rope;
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
            Dice.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            Dice.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Dice);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            iTween.RotateTo(point, iTween.Hash("z", -45f, "time", 1.4f));
            Destroy(Rope);
        }
    }
}
