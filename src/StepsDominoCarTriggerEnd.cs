/*
 * Each Gimmick-tagged arrival hands the tag to Domino, tips it with a small torque about local z,
 * aims the camera at it and plays a sound. There is no latch, but the hitter loses its tag.
 */
using UnityEngine;

public class StepsDominoCarTriggerEnd : MonoBehaviour {
	public GameObject Domino;
	public AudioClip se;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")) {
			collision.gameObject.tag = "Untagged";
			Domino.gameObject.tag = "Gimmick";
			Domino.GetComponent<Rigidbody> ().AddRelativeTorque (0, 0, -1);
			cam.tellTarget(Domino);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
