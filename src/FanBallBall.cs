/*
 * When the ball hits anything not named floor, it is frozen with zero mass, and the trigger's
 * FanBall stops turning the fan.
 */
using UnityEngine;

public class FanBallBall : MonoBehaviour
{
    public GameObject trigger;
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name != "floor")
        {
            gameObject.GetComponent<Rigidbody>().mass = 0;
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            trigger.GetComponent<FanBall>().isRotation = false;
        }

    }
}
