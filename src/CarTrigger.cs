/*
 * On the first Gimmick-tagged hit, untags the striker, tags the car as the next Gimmick, sets its
 * Car.isDrive so it starts driving, aims the camera at it and plays the sound.
 */
using UnityEngine;

public class CarTrigger : MonoBehaviour {

	public GameObject Car;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				collision.gameObject.tag = "Untagged";
				Car.gameObject.tag = "Gimmick";
				Car.GetComponent<Car>().isDrive = true;
				cam.tellTarget (Car);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
