/*
 * When this domino is hit by an object named "DominoB", Invoke disables its BoxCollider 0.1 s
 * later. After that, other bodies pass through it.
 */
using UnityEngine;

public class PendulumDominoA : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "DominoB")
        {
            Invoke("ColliderRemove", 0.1f);
        }
    }

    void ColliderRemove()
    {
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }

}
