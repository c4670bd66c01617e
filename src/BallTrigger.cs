/*
 * Holds a ball still until an object tagged Gimmick hits this one, then frees it with a small
 * local-x push and hands the Gimmick tag and the orbit camera to it.
 */
using UnityEngine;

public class BallTrigger : MonoBehaviour {

	public GameObject Ball;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();
		Ball.GetComponent<Rigidbody> ().isKinematic = true;
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			// Only the first qualifying hit fires the chain.
			if (!isCollision) {
				isCollision = true;
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Ball.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				Ball.GetComponent<Rigidbody> ().isKinematic = false;
				Ball.GetComponent<Rigidbody> ().AddRelativeForce (0.00015f, 0f, 0f);
				cam.tellTarget (Ball);
			}
		}
	}
}
