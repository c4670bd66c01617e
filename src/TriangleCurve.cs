/*
 * On the first Gimmick-tagged hit, releases Triangle and gives it a small torque about local x. It
 * then transfers the Gimmick tag and camera focus to Triangle and plays a sound.
 */
using UnityEngine;

public class TriangleCurve : MonoBehaviour {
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
			Triangle.gameObject.tag = "Gimmick";
			Triangle.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			// The torque's sign depends on Triangle's own name: TriangleL gets +0.1 and any other
			// name gets -0.1.
			if (Triangle.gameObject.name == "TriangleL") {
				Triangle.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(0.1f,0,0);
			} else {
				Triangle.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(-0.1f,0,0);
			}
			collision.gameObject.tag = "Untagged";
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			cam.tellTarget (Triangle);
		}
	}
}
