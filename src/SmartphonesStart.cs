/*
 * GimmickStart plays two sounds, tags Smartphone as Gimmick and aims the camera at it at once. The
 * Invoke makes Fall clear its kinematic flag 0.9 seconds later.
 */
using UnityEngine;

public class SmartphonesStart : MonoBehaviour {
	bl_CameraOrbit1 cam;
	public GameObject Smartphone;
	public AudioClip se;
	public AudioClip se2;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	public void GimmickStart(){
		Invoke ("Fall", 0.9f);
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
		Smartphone.gameObject.tag = "Gimmick";
		cam.tellTarget (Smartphone);
	}

	public void Fall(){
		Smartphone.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
