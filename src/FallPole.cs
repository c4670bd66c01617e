/*
 * The pole stays kinematic from Start. On the first contact from an object tagged Gimmick, it is
 * unfrozen, tipped slightly and made the next Gimmick, with the camera and sound.
 */
using UnityEngine;

public class FallPole : MonoBehaviour
{

    public GameObject Pole;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    // Use this for initialization
    void Start()
    {
        Pole.GetComponent<Rigidbody>().isKinematic = true;
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();

    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            Pole.GetComponent<Rigidbody>().isKinematic = false;
            // A lean of -0.5 degrees about local z gives gravity a side to topple the freed pole
            // toward.
            Pole.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -.5f)); //右傾き
            Pole.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Pole);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
