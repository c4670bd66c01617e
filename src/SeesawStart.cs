/*
 * Start holds Cube kinematic. GimmickStart releases it 0.2 seconds later, launches it along local
 * x, tags it Gimmick for the next trigger and aims the camera.
 */
using UnityEngine;

public class SeesawStart : MonoBehaviour {
	public GameObject Cube;
	public AudioClip se;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
		Cube.GetComponent <Rigidbody> ().isKinematic = true;
	}
	
	public void GimmickStart(){
		// Invoke finds the method by its name string, so renaming GimmickStart2 silently breaks
		// the delay.
		Invoke ("GimmickStart2", 0.2f);
	}

	public void GimmickStart2(){
		Cube.GetComponent <Rigidbody> ().isKinematic = false;
		Cube.gameObject.GetComponent<Rigidbody> ().
			AddRelativeForce (new Vector3 (4.15f, 0, 0), ForceMode.Impulse);
		Cube.gameObject.tag = "Gimmick";
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		cam.tellTarget (Cube);
	}
}
