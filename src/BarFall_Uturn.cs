/*
 * Keeps the bar kinematic from Start, then on the first Gimmick-tagged hit untags the striker,
 * turns the camera to the bar, plays the sound and lets the bar fall as the next Gimmick.
 */
using UnityEngine;

public class BarFall_Uturn : MonoBehaviour {

	public GameObject Bar;
	public AudioClip se;
	private bool isCollision;
	private bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();
		Bar.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
	}


	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick")) {
			if (!isCollision) {
				isCollision = true;
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Bar);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Bar.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
				Bar.gameObject.tag = "Gimmick";
			}
		}
	}
}
