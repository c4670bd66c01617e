/*
 * A Gimmick-tagged hit releases FallCube, passes it the Gimmick tag and camera focus, and plays a
 * sound. It then destroys this object's parent, which removes this trigger along with it.
 */
using UnityEngine;

public class TriggerBloon : MonoBehaviour {
	public GameObject FallCube;
	public AudioClip se;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")) {
			FallCube.gameObject.GetComponent <Rigidbody> ().isKinematic = false;	
			FallCube.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (FallCube);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Destroy (transform.parent.gameObject);
		}
	}
}
