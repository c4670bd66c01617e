/*
 * Start freezes obj as kinematic. The first Gimmick-tagged hit releases it, plays a sound, moves
 * the Gimmick tag onto obj and turns the camera to it.
 */
using UnityEngine;

public class Semicircle : MonoBehaviour {
	public AudioClip se;
	public GameObject obj;
	bl_CameraOrbit1 cam;

	/// <summary>
	/// Keeps the release one-shot.
	/// </summary>
	bool isCollision = false;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
		obj.GetComponent<Rigidbody> ().isKinematic = true;
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick") && isCollision == false) {
			isCollision = true;
			obj.GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			obj.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (obj);
		}
	}
}
