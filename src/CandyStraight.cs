/*
 * Holds the candy kinematic from Start; on the first Gimmick-tagged hit, frees it and tweens it
 * within 0.1 seconds to local x -1.6 and local z rotation -8 degrees, then passes on the Gimmick
 * tag and camera.
 */
using UnityEngine;

public class CandyStraight : MonoBehaviour {

	public GameObject Candy;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;

	// Use this for initialization
	void Start () {
		Candy.GetComponent<Rigidbody> ().isKinematic = true;
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Candy.GetComponent<Rigidbody> ().isKinematic = false;
				iTween.MoveTo (Candy, iTween.Hash ("x", -1.6f, "time", 0.1f, "islocal", true));
				iTween.RotateTo (Candy, iTween.Hash ("z", -8f, "time", 0.1f, "islocal", true));
				Candy.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Candy);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			}
		}
	}
}
