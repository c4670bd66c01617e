/*
 * Each collision with an object named "drum" sets this object's rigidbody mass to 0 and plays se.
 * Nothing latches, so every such hit repeats it.
 */
using UnityEngine;

public class JumpBall : MonoBehaviour
{
    public AudioClip se;
	
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "drum")
        {
            gameObject.GetComponent<Rigidbody>().mass = 0;
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        }
    }
}
