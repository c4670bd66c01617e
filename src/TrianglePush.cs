/*
 * On the first Gimmick-tagged hit, releases Bar from kinematic control and hands it the Gimmick
 * tag in place of the hitter. It then plays a sound and points the camera at Bar.
 */
using UnityEngine;

public class TrianglePush : MonoBehaviour {
	public GameObject Bar;
	public AudioClip se;
	public GameObject Triangle;

	bl_CameraOrbit1 cam;

	bool isCollision = false;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			Bar.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			Bar.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			cam.tellTarget (Bar);
		}
	}
}
