/*
 * Start freezes the ball. When GimmickStart is called from elsewhere, it frees the ball, tags it
 * Gimmick and aims the camera at this object.
 */
using UnityEngine;

public class FunnelStart : MonoBehaviour
{

    public GameObject Ball;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
        Ball.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    public void GimmickStart()
    {
        Ball.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        Ball.gameObject.tag = "Gimmick";
        cam.tellTarget(gameObject);
    }
}
