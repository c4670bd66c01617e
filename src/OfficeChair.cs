/*
 * On the first "Gimmick" hit, se plays and the Chair is pushed along its local negative x axis and
 * spun by a random yaw torque. The Cylinder is moved to a fixed local position, the Chair takes
 * the tag and the camera follows it.
 */
using UnityEngine;

public class OfficeChair : MonoBehaviour
{
    public AudioClip se;
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    public GameObject Chair;
    public GameObject Cylinder;

    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("Gimmick"))
        {
            if (isCollision == false)
            {
                isCollision = true;
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
                Chair.GetComponent<Rigidbody>().AddRelativeForce(-700f, 0, 0);

                // Because this is drawn from -600 to 600 on each run, the chair's spin direction
                // and strength differ from run to run.
                float yawTorque = Random.Range(-600.0f, 600.0f);

                Cylinder.transform.localPosition = new Vector3(-3.5f, 3f, 0f);
                // AddTorque and the force above use the default ForceMode.Force from a single
                // call, so they act for one physics step.
                Chair.GetComponent<Rigidbody>().AddTorque(0, yawTorque, 0);
                Chair.gameObject.tag = "Gimmick";
                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Chair);
            }
        }
    }
}
