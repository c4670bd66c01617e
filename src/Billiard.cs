/*
 * On the first Gimmick-tagged hit, plays the sound, makes the ball the next Gimmick, untags the
 * striker, puts the ball under physics and turns the orbit camera to it.
 */
using UnityEngine;

public class Billiard : MonoBehaviour {

	public GameObject Ball;
	private bool isCollision;
	private bl_CameraOrbit1 cam;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Ball.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				Ball.GetComponent<Rigidbody> ().isKinematic = false;
				cam.tellTarget (Ball);
			}
		}
	}
}
