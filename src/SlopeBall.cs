/*
 * On the first Gimmick-tagged hit, plays a sound and deactivates Stopper. It then moves the
 * Gimmick tag from the hitter to Ball and points the camera at Ball.
 */
using UnityEngine;

public class SlopeBall : MonoBehaviour {
	public GameObject Stopper;
	public GameObject Ball;
	public AudioClip se;

	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Stopper.SetActive (false);
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
		}
	}
}
