/*
 * Holds the ball kinematic from Start; on the first Gimmick-tagged hit, plays the sound,
 * deactivates the stopper, frees the ball to physics, makes it the next Gimmick in place of the
 * striker and aims the camera at it.
 */
using UnityEngine;

public class CarBallMove : MonoBehaviour {

	public GameObject ball;
	public GameObject Stopper;
	private bl_CameraOrbit1 cam;
	public AudioClip se;
	private bool isCollision;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
		ball.GetComponent<Rigidbody> ().isKinematic = true;
	}

	 void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Stopper.SetActive (false);
				ball.GetComponent<Rigidbody> ().isKinematic = false;
				ball.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (ball);
			}
		}
	}
}
