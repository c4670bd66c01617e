/*
 * GimmickStart schedules HammerMove 1 s later. HammerMove pushes this object's rigidbody with an
 * impulse of -6.6 along its local x axis and plays se.
 */
using UnityEngine;

public class StartObj2__ : MonoBehaviour
{
    public AudioClip se;

    void Start()
    {
    }

    public void GimmickStart()
    {
        Invoke("HammerMove", 1f);
    }

    public void HammerMove()
    {
        gameObject.GetComponent<Rigidbody>().AddRelativeForce(-6.6f, 0, 0, 
            ForceMode.Impulse);
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
    }
}
