/*
 * On the first Gimmick-tagged hit, releases Triangle from kinematic control and moves the Gimmick
 * tag from the hitter to Triangle. It then plays a sound and aims the camera there.
 */
using UnityEngine;

public class TriangleCrank : MonoBehaviour {
	public GameObject Triangle;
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
			Triangle.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			Triangle.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			cam.tellTarget (Triangle);
		}
	}
}
