/*
 * On the first Gimmick-tagged hit, releases Spoon and Cup from kinematic control and lifts Table
 * to local y 2.75, tipping it within 0.3 seconds. It then moves the Gimmick tag to Spoon and aims
 * the camera there with a sound.
 */
using UnityEngine;

public class SpoonCrank : MonoBehaviour {
	public GameObject Spoon;
	public GameObject Cup;
	public GameObject Table;
	public AudioClip se;

	bl_CameraOrbit1 cam;
	bool isCollision = false;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			Spoon.gameObject.tag = "Gimmick";
			Spoon.GetComponent<Rigidbody> ().isKinematic = false;
			Cup.GetComponent<Rigidbody> ().isKinematic = false;
			// Trigger_L tips Table to local x 2 degrees and any other trigger name tips it to -2.
			// Both branches share the same lift, y and z angles, and easing.
			if (this.gameObject.name == "Trigger_L") {
				iTween.MoveTo (Table, iTween.Hash ("y", 2.75f, "islocal", true, "time", 0.3f, "easetype", "easeOutExpo"));
				iTween.RotateTo (Table, iTween.Hash ("x", 2f, "y", 0.0f, "z", -0.25f, "islocal", true, "time", 0.3f, "easetype", "easeOutExpo"));
			} else {
				iTween.MoveTo (Table, iTween.Hash ("y", 2.75f, "islocal", true, "time", 0.3f, "easetype", "easeOutExpo"));
				iTween.RotateTo (Table, iTween.Hash ("x", -2f, "y", 0.0f, "z", -0.25f, "islocal", true, "time", 0.3f, "easetype", "easeOutExpo"));
			}
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Spoon);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
