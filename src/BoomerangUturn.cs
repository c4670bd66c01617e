/*
 * On the first Gimmick-tagged hit, spins the body to a local y angle of 9600 degrees in 1.2
 * seconds, starts the boomerang's iTween event, passes the Gimmick tag to the body and the camera
 * to the boomerang, and plays two sounds.
 */
using UnityEngine;

public class BoomerangUturn : MonoBehaviour {

	public GameObject Boomerang;
	public GameObject Body;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;
	public AudioClip se2;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				iTween.RotateTo(Body,iTween.Hash("y", 9600f, "islocal", true, "time", 1.2f, "easetype", "linear"));
				Boomerang.GetComponent<iTweenEvent> ().Play ();
				Body.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Boomerang);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Invoke ("soundFx", 0.0f);
			}
		}
	}

	void soundFx () {
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
	}
}
