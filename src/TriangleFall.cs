/*
 * On the first Gimmick-tagged hit, releases Triangle, rotates Point to local z -19.45 over one
 * second and destroys Stopper. It then passes the Gimmick tag and camera focus to Triangle with a
 * sound.
 */
using UnityEngine;

public class TriangleFall : MonoBehaviour {
	public GameObject Triangle;
	public GameObject Point;
	public GameObject Stopper;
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
			Triangle.GetComponent<Rigidbody> ().isKinematic = false;
			Triangle.gameObject.tag = "Gimmick";
			iTween.RotateTo (Point, iTween.Hash ("z", -19.45, "time",1, "islocal", true));
			collision.gameObject.tag = "Untagged";
			// Destroy takes effect at the end of the current frame, not immediately.
			Destroy (Stopper);
			cam.tellTarget (Triangle);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
