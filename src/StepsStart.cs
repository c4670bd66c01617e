/*
 * Start holds Cube kinematic. GimmickStart releases it at once, tags it Gimmick so the next
 * trigger reacts, and points the camera at it.
 */
using UnityEngine;

public class StepsStart : MonoBehaviour {
	public GameObject Cube;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
		Cube.gameObject.GetComponent <Rigidbody> ().isKinematic = true;
	}
	
	public void GimmickStart () {
		Cube.gameObject.GetComponent <Rigidbody> ().isKinematic = false;
		Cube.gameObject.tag = "Gimmick";
		cam.tellTarget (Cube);
	}
}
