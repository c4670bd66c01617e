/*
 * On the first Gimmick-tagged hit, deactivates the stopper, makes the ball the next Gimmick in
 * place of the striker, aims the camera at it and plays the sound.
 */
using UnityEngine;

public class BookOnBall : MonoBehaviour {

	public GameObject Ball;
	public GameObject Stopper;
	public AudioClip se;
	private bool isCollision;
	private bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Stopper.SetActive (false);
				Ball.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Ball);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
