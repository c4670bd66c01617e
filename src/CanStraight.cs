/*
 * On the first Gimmick-tagged hit, plays a sound, makes the can the next Gimmick, frees it with a
 * small local-x impulse, aims the camera at it and plays a second sound later.
 */
using UnityEngine;

public class CanStraight : MonoBehaviour {

	public GameObject Can;
	private bool isCollision;
	private bl_CameraOrbit1 cam;
	public AudioClip se;
	public AudioClip se_can;
	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Can.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				Can.GetComponent<Rigidbody> ().isKinematic = false;
				Can.GetComponent<Rigidbody> ().AddRelativeForce (0.00000025f, 0f, 0f, ForceMode.Impulse);
				cam.tellTarget (Can);
				// CanSE is looked up by name, so renaming the method silently drops this delayed
				// sound.
				Invoke ("CanSE", 0.6f);
			}
		}
	}

	void CanSE () {
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se_can);
	}
}
