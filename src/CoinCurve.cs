/*
 * On the first contact with an object tagged Gimmick, the coin is released to physics and made the
 * new Gimmick, and the orbit camera and a sound effect are turned to it.
 */
using UnityEngine;

public class CoinCurve : MonoBehaviour
{

    public GameObject Coin;
    public AudioClip se;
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
            Coin.GetComponent<Rigidbody>().isKinematic = false;
            Coin.gameObject.tag = "Gimmick";
            // Clearing the hitter's tag keeps it from passing the Gimmick-tag checks again.
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Coin);
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
