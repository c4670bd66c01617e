/*
 * On the first Gimmick-tagged hit, plays the sound and launches the ball with an impulse mostly up
 * and slightly toward local x, then untags the striker and aims the orbit camera at the ball.
 */
using UnityEngine;

public class BuildingInter : MonoBehaviour {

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
				Ball.GetComponent<Rigidbody> ().isKinematic = false;
				Ball.GetComponent<Rigidbody> ().AddRelativeForce (0.0000003f, 0.0000072f, 0f, ForceMode.Impulse);
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Ball);
			}
		}
	}
}
