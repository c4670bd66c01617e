/*
 * On the first Gimmick-tagged hit, drops the ball under physics, moves the Gimmick tag from the
 * striker to it, aims the orbit camera at it and plays the sound.
 */
using UnityEngine;

public class ClockInterTop : MonoBehaviour {

	public GameObject Ball;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Ball.GetComponent<Rigidbody> ().isKinematic = false;
				Ball.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Ball);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
