/*
 * Start holds FallObj kinematic. GimmickStart releases it through Invoke 0.3 seconds later and
 * points the camera at it, without tagging it Gimmick.
 */
using UnityEngine;

public class StartObj2 : MonoBehaviour {
	public GameObject FallObj;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		FallObj.GetComponent<Rigidbody> ().isKinematic = true;
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	public void GimmickStart () {
		Invoke ("GimmickStart2", 0.3f);
	}
	public void GimmickStart2 () {
		FallObj.GetComponent<Rigidbody> ().isKinematic = false;
		cam.tellTarget (FallObj);
	}
}
