/*
 * On the first Gimmick-tagged hit, plays one sound now and another 0.4 seconds later, hands the
 * Gimmick tag and camera to the human, and tweens Point to a target picked by this object's name.
 * That tween's end calls completeHundler1, which turns Point to z 30 in 0.25 seconds, and its end
 * calls completeHundler2, which frees the human to physics.
 */
using UnityEngine;

public class CatapultStart1 : MonoBehaviour {
	public AudioClip se;
	public AudioClip se2;
	public GameObject Point;
	public GameObject human;
	public GameObject Obj;
	private bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();
	}
	private bool isCollision;

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				Invoke ("Se2Start", 0.4f);
				human.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (human);
				// Trigger1 to Trigger7 raise x from 30 through 90.2 with times from 3 to 4 s; any
				// other name gets x 100.2 in 4 s. E.g. Trigger3 moves to x 50, y 10.6 over 3.3 s.
				float Px,Py,Time;
				if (gameObject.name == "Trigger1") {
					Px = 30;
					Py = 10.6f;
					Time = 3f;
				} else if (gameObject.name == "Trigger2") {
					Px = 40;
					Py = 10.6f;
					Time = 3f;
				} else if (gameObject.name == "Trigger3") {
					Px = 50;
					Py = 10.6f;
					Time = 3.3f;
				} else if (gameObject.name == "Trigger4") {
					Px = 60;
					Py = 10.6f;
					Time = 3.3f;
				} else if (gameObject.name == "Trigger5") {
					Px = 70;
					Py = 10.6f;
					Time = 3.6f;
				} else if (gameObject.name == "Trigger6") {
					Px = 80;
					Py = 10.6f;
					Time = 3.6f;
				} else if (gameObject.name == "Trigger7") {
					Px = 90.2f;
					Py = 10.6f;
					Time = 4f;
				} else {
					Px = 100.2f;
					Py = 10.6f;
					Time = 4f;
				}

				iTween.MoveTo (Point, iTween.Hash ("islocal", true, "x", Px, "y", Py, "time", Time, "easetype", "easeInQuad", "oncomplete", "completeHundler1", "oncompletetarget", gameObject));

			}
		}
	}
	void completeHundler1 () {
		iTween.RotateTo (Point, iTween.Hash ( "z", 30f, "time", 0.25f, "oncomplete", "completeHundler2", "oncompletetarget", gameObject));
	}
	void completeHundler2 () {
		human.GetComponent<Rigidbody> ().isKinematic = false;
	}

	void Se2Start () {
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
	}
}
