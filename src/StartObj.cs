/*
 * GimmickStart deactivates Stopper, tags Ball Gimmick so downstream triggers react to it, and
 * points the camera at Ball.
 */
using UnityEngine;

public class StartObj : MonoBehaviour {
	public GameObject Stopper;
	public GameObject Ball;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	public void GimmickStart () {
		Stopper.SetActive (false);
		Ball.gameObject.tag = "Gimmick";
		cam.tellTarget (Ball);
	}
}
