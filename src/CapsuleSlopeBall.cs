/*
 * On every Gimmick-tagged hit not from the object named Tube, opens the stopper, starts the ball
 * spinning, frees the tube to physics, passes it the Gimmick tag and camera and plays the sound.
 */
using UnityEngine;

public class CapsuleSlopeBall : MonoBehaviour {

	public GameObject Stopper;
	public GameObject Ball;
	public GameObject Tube;
	public AudioClip se;
	private bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick") && collision.gameObject.name != "Tube") {
			Stopper.SetActive (false);
			Ball.GetComponent<CapsuleBall> ().isRotate = true;
			Tube.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			Tube.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Tube);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
