/*
 * On the first Gimmick-tagged hit, makes the domino the next Gimmick, aims the camera at it, plays
 * two sounds, spins the pin to local y 180 degrees over 3 seconds and tips the domino 1.5 seconds
 * later.
 */
using UnityEngine;

public class ClockInterBottom : MonoBehaviour {

	public AudioClip seStart;
	public AudioClip se;
	public AudioClip se2;
	public GameObject Pin;
	public GameObject Domino;
	private bl_CameraOrbit1 cam;
	private bool isCollision;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
	if (collision.gameObject.CompareTag ("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Domino.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Domino);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (seStart);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Invoke ("DominoFall", 1.5f);
				iTween.RotateTo (Pin, iTween.Hash ( "y", 180f, "islocal", true,  "time", 3f, "easetype", "linear", "oncomplete", "RotateEnd", "oncompletetarget", gameObject));
			}
		}
	}
	void DominoFall () {
		// Torque about local minus z, applied with the default force mode for one physics step.
		Domino.GetComponent<Rigidbody> ().AddRelativeTorque ( Vector3.back*10f);
	}
}
