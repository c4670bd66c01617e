/*
 * On the first Gimmick-tagged hit, frees base and board to physics, twists the board, hands it the
 * Gimmick tag and camera and plays the sound.
 */
using UnityEngine;

public class BoardCurve : MonoBehaviour {

	public GameObject Board;
	public AudioClip se;
	public GameObject Board2;
	public GameObject Base;
	private bl_CameraOrbit1 cam;
	private bool isCollision;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Base.GetComponent<Rigidbody> ().isKinematic = false;
				Board.GetComponent<Rigidbody> ().isKinematic = false;
				// With the default force mode, this small torque acts for a single physics step
				// only.
				Board.GetComponent<Rigidbody> ().AddRelativeTorque (0f, 0f, -0.002f);
				Board.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Board);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
