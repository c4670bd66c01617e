/*
 * When an object tagged "Gimmick" first hits this one, HammerMove pushes the Hammer with an
 * impulse along the Hammer's own negative x axis and plays se. The "Gimmick" tag then moves from
 * the arriving object to the Hammer, and the Hammer is passed to the orbit camera's tellTarget.
 */
using UnityEngine;

public class HammerBall : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public AudioClip se;
    public GameObject Hammer;

    void Start()
    {
        // The camera is looked up by name once here, and OnCollisionEnter depends on it.
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    public void HammerMove()
    {
        Hammer.GetComponent<Rigidbody>().AddRelativeForce(-7.2f, 0, 0, ForceMode.Impulse);
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            if (isCollision == false)
            {
                isCollision = true;
                HammerMove();
                Hammer.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Hammer);
            }
        }
    }
}
