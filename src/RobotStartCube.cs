/*
 * On any collision, this cube tells the RobotStart on Trigger to stop the robot. It then makes its
 * own rigidbody kinematic so physics stops moving it.
 */
using UnityEngine;

public class RobotStartCube : MonoBehaviour
{
    public GameObject Trigger;

    void OnCollisionEnter(Collision collision)
    {
        Trigger.GetComponent<RobotStart>().tweenStop();
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }
}
