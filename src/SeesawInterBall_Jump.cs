/*
 * Any Gimmick-tagged object that lands here is stopped and has its rotation reset. It is then
 * relaunched upward with a fixed local impulse and a sound, with no latch.
 */
using UnityEngine;

public class SeesawInterBall_Jump : MonoBehaviour {
	public AudioClip se;

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.CompareTag("Gimmick"))
		{
			// Clearing both velocities first makes the relaunch independent of how fast the object
			// arrived.
			collision.gameObject.GetComponent <Rigidbody> ().velocity=Vector3.zero;
			collision.gameObject.GetComponent <Rigidbody> ().angularVelocity=Vector3.zero;
			collision.transform.localRotation=Quaternion.identity;
			collision.gameObject.GetComponent<Rigidbody>().
				AddRelativeForce (new Vector3 (0.55f, 4.25f, 0), ForceMode.Impulse);	
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
