/*
 * On the first Gimmick-tagged hit, hides this object, puts the wheel under physics, passes the
 * Gimmick tag and camera to it and plays the sound.
 */
using UnityEngine;

public class BallWheelCrank2 : MonoBehaviour {

	public GameObject Wheel;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick")) {
			if (!isCollision) {
				isCollision = true;
				// Deactivating this object does not stop the rest of this call from running.
				gameObject.SetActive (false);
				Wheel.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
				Wheel.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Wheel);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
