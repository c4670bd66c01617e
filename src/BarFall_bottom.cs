/*
 * On the first Gimmick-tagged hit, tips the bar with a small impulse about its local z axis, then
 * makes it the next Gimmick, moves the camera to it and plays the sound.
 */
using UnityEngine;

public class BarFall_bottom : MonoBehaviour {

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
				Bar.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(new Vector3 (0.0f, 0.0f, -0.0001f), ForceMode.Impulse);
				Bar.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Bar);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				}
		}
	}
}
