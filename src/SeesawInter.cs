/*
 * On the first Gimmick-tagged hit, resets Ball's rotation and launches it diagonally with an
 * impulse. It then moves the Gimmick tag to Ball, plays a sound and aims the camera there.
 */
using UnityEngine;

public class SeesawInter : MonoBehaviour {
	public GameObject Ball;
	public AudioClip se;

	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			// Zeroing the rotation first makes the local-space impulse point the same way on every
			// run.
			Ball.transform.localRotation = Quaternion.identity;
			Ball.gameObject.GetComponent<Rigidbody>().
				AddRelativeForce (3.58f,3.58f,0, ForceMode.Impulse);				
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			cam.tellTarget (Ball);
		}
	}
}
