/*
 * GimmickStart plays the sound, holds the clock kinematic while it shakes and slides to local x
 * -3.5 over 2 seconds, and makes it the Gimmick under the camera; MoveEnd then hands it back to
 * physics.
 */
using UnityEngine;

public class ClockStart : MonoBehaviour {
	public GameObject clock;
	private bl_CameraOrbit1 cam;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();
	}

	public void GimmickStart () {
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		clock.GetComponent<Rigidbody> ().isKinematic = true;
		iTween.ShakeRotation(clock, iTween.Hash ("z", 4f,"islocal", true, "time", 2f, "easetype", "linear") );
		iTween.MoveTo(clock, iTween.Hash ("x", -3.5f, "islocal", true, "time", 2f, "easetype", "linear", "oncomplete", "MoveEnd", "oncompletetarget", gameObject) );
		clock.gameObject.tag = "Gimmick";
		cam.tellTarget (clock);
	}

	void MoveEnd () {
		clock.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
