/*
 * On the first Gimmick-tagged hit from anything but CarFall_car, deactivates the stopper, makes
 * the car the next Gimmick, aims the camera at it and plays the sound.
 */
using UnityEngine;

public class CarFall : MonoBehaviour {
	public GameObject Stopper;
	public GameObject Car;
	private bool isCollision;
	private bl_CameraOrbit1 cam;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag ("Gimmick") && collision.gameObject.name != "CarFall_car") {
			if (!isCollision) {
				isCollision = true;
				Stopper.SetActive (false);
				Car.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Car);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
