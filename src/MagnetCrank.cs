/*
 * On the first "Gimmick" hit, the Magnet is frozen as kinematic, tagged, and slid by iTween to
 * local z of -1.56 or +1.56 over 0.25 s, depending on its name. The camera follows the Magnet and
 * se plays. When the slide ends, iTween calls completeHundler on this object, which hands the
 * Magnet back to physics. Two flags latch the trigger and the release so that each runs only once.
 */
using UnityEngine;

public class MagnetCrank : MonoBehaviour
{
    bl_CameraOrbit1 cam;
    bool isCollision = false;
    bool isCollision2 = false;
    public GameObject Magnet;
    public AudioClip se;

    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick"))
        {
            if (isCollision == false)
            {
                isCollision = true;
                // The Magnet is kept kinematic while iTween moves its transform, so gravity and
                // contacts do not fight the tween.
                Magnet.GetComponent<Rigidbody>().isKinematic = true;

                Magnet.tag = "Gimmick";

                // Only the exact name "MagnetL" goes to -1.56. Every other name, including
                // "MagnetR", goes to +1.56.
                if (Magnet.name == "MagnetL")
                {
                    // The callback name string must match completeHundler exactly, because iTween
                    // finds it by name on this object.
                    iTween.MoveTo(Magnet, iTween.Hash(
                                    "z", -1.56,
                                    "islocal", true,
                                    "time", 0.25f,
                                    "easetype", "linear",
                                    "oncomplete", "completeHundler",
                                    "oncompletetarget", gameObject
                                    ));
                }
                else
                {
                    iTween.MoveTo(Magnet, iTween.Hash(
                                    "z", 1.56,
                                    "islocal", true,
                                    "time", 0.25f,
                                    "easetype", "linear",
                                    "oncomplete", "completeHundler",
                                    "oncompletetarget", gameObject
                                    ));
                }

                collision.gameObject.tag = "Untagged";
                cam.tellTarget(Magnet);
                GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            }
        }
    }

    void completeHundler() // Magnetが機械的にくっつけた後、自然落下する処理
    {
        // isCollision2 lets the release run only once even if the callback fires again. The force
        // uses the default ForceMode.Force and is applied in a single call, so it pushes for one
        // physics step only.
        if (isCollision2 == false)
        {
            isCollision2 = true;
            Magnet.GetComponent<Rigidbody>().isKinematic = false;
            Magnet.GetComponent<Rigidbody>().AddRelativeForce(0, 0.00014f, 0);
        }
    }
}
