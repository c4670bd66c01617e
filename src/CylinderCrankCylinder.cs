/*
 * Once the cylinder touches an object named floor, its CapsuleCollider takes the assigned physic
 * material, which changes its friction and bounce.
 */
using UnityEngine;

public class CylinderCrankCylinder : MonoBehaviour
{

    public PhysicMaterial CylinderPhysicMaterial;
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "floor")
        {
            gameObject.GetComponent<CapsuleCollider>().material = CylinderPhysicMaterial;
        }
    }
}
