/*
 * On the first Gimmick-tagged hit, frees Ball from kinematic control and nudges it with a tiny
 * force along local x. It then hands Ball the Gimmick tag, untags the hitter, turns the camera to
 * Ball and plays a sound.
 */
using UnityEngine;

public class SeesawCurve : MonoBehaviour {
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
			Ball.GetComponent<Rigidbody> ().isKinematic = false;
			Ball.gameObject.GetComponent<Rigidbody>().
				AddRelativeForce (new Vector3 (0.00005f, 0, 0));
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
