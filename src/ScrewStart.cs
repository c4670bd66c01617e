/*
 * GimmickStart schedules HammerMove 0.5 s later. HammerMove plays se and se2 together and spins
 * this object toward local y = 2400 degrees over 6.4 s at a constant rate.
 */
using UnityEngine;

public class ScrewStart : MonoBehaviour
{
    public AudioClip se;
    public AudioClip se2;

    void Start()
    {
    }

    public void GimmickStart()
    {
        // Invoke finds HammerMove by its name string. Calling HammerMove directly would skip this
        // delay.
        Invoke("HammerMove", 0.5f);
    }

    public void HammerMove()
    {
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);

        iTween.RotateTo(gameObject, iTween.Hash(
                   "y", 2400f,
                   "islocal", true,
                   "time", 6.4f,
                   "easetype", "linear",
                   "oncomplete", "RotateEnd",
                   "oncompletetarget", gameObject
                   ));
    }
}
