/*
 * When an object named Domino_First hits it, this object deactivates itself and activates Ball2.
 */
using UnityEngine;

public class DominoBallCurve2 : MonoBehaviour
{
    public GameObject Ball2;
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Domino_First")
        {
            gameObject.SetActive(false);
            Ball2.SetActive(true);
        }
    }

}
