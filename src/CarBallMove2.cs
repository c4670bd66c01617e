/*
 * The first Gimmick-tagged hit schedules CarStart 0.03 seconds later, which plays the sound and
 * pushes this body along local z once.
 */
using UnityEngine;

public class CarBallMove2 : MonoBehaviour {

	public AudioClip se;
	private bool isCollision;
	// Use this for initialization
	void Start () {
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Invoke ("CarStart",0.03f);
			}
		}
	}
	void CarStart () {
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		gameObject.GetComponent<Rigidbody> ().AddRelativeForce (0, 0, 1200);

	}
}
