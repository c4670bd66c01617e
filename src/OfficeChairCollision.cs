/*
 * On any collision with an object not named "floor", this object's rigidbody mass is set to 0.
 */
using UnityEngine;

public class OfficeChairCollision : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name != "floor")
        {
            gameObject.GetComponent<Rigidbody>().mass = 0;
        }
    }
}
