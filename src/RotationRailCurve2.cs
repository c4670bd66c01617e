/*
 * On the first collision of any kind, the Ball's mass is set to 0 and iTween turns Rail and Rail2
 * over 3 s at a constant rate. The direction of the Rail turn depends on the name of the object
 * that hit.
 */
using UnityEngine;

public class RotationRailCurve2 : MonoBehaviour
{
    public GameObject Ball;
    public GameObject Rail;
    public GameObject Rail2;
    bool flag = false;

    void OnCollisionEnter(Collision collision)
    {
        // No tag is checked here, so any first contact uses up the flag, whatever the object is.
        if (flag == false)
        {
            flag = true;
            Ball.GetComponent<Rigidbody>().mass = 0;

            // The branch only flips the Rail turn: "Ball_L" gives +270 degrees about local y, and
            // any other name gives -270 degrees. Rail2 gets -13.7 degrees about z either way.
            if (collision.gameObject.name == "Ball_L")
            {
                iTween.RotateAdd(Rail, iTween.Hash(
                    "y", 270,
                    "islocal", true,
                    "time", 3f,
                    "easetype", "linear"
                    ));

                iTween.RotateAdd(Rail2, iTween.Hash(
                    "z", -13.7,
                    "islocal", true,
                    "time", 3f,
                    "easetype", "linear"
                    ));
            }
            else
            {
                iTween.RotateAdd(Rail, iTween.Hash(
                    "y", -270,
                    "islocal", true,
                    "time", 3f,
                    "easetype", "linear"
                    ));

                iTween.RotateAdd(Rail2, iTween.Hash(
                    "z", -13.7,
                    "islocal", true,
                    "time", 3f,
                    "easetype", "linear"
                    ));
            }
        }
    }
}
