/*
 * On the first Gimmick-tagged hit, releases the bar to physics, moves the Gimmick tag from the
 * striker to the bar, points the orbit camera at it and plays the sound.
 */
using UnityEngine;

public class BarFall_top : MonoBehaviour {

	public GameObject Bar;
	public AudioClip se;
	private bool isCollision;
	private bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick")) {
			if (!isCollision) {
				isCollision = true;
				Bar.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
				Bar.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Bar);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
