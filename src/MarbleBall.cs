/*
 * On the first "Gimmick" hit, the Stopper is deactivated and the Buckets rigidbody is handed to
 * physics. The Ball only takes the tag and gets no force; the camera follows it and se plays.
 */
using UnityEngine;

public class MarbleBall : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public GameObject Stopper;
    public GameObject Buckets;
    public GameObject Ball;
    public AudioClip se;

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
                // Deactivating the Stopper removes its collider, which clears the way for whatever
                // it was holding.
                Stopper.SetActive(false);
                Buckets.GetComponent<Rigidbody>().isKinematic = false;
                Ball.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Ball);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }
}
