/*
 * On the first Gimmick-tagged hit, launches Ball with a small local impulse. It then gives Ball
 * the Gimmick tag, untags the hitter, points the camera at Ball and plays a sound.
 */
using UnityEngine;

public class SeesawCrank : MonoBehaviour {
	public GameObject Ball;
	public AudioClip se;

	bl_CameraOrbit1 cam;
	bool isCollision = false;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			// Kinematic must be cleared first, because a kinematic body ignores added forces.
			Ball.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			Ball.gameObject.GetComponent<Rigidbody> ().
				AddRelativeForce (new Vector3 (0, 0, -0.2f), ForceMode.Impulse);				
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
