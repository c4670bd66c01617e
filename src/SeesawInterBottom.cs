/*
 * On the first Gimmick-tagged hit, gives Ball an impulse of 0.5 along local x and transfers the
 * Gimmick tag from the hitter to Ball. It then aims the camera at Ball and plays a sound.
 */
using UnityEngine;

public class SeesawInterBottom : MonoBehaviour {
	public GameObject Ball;
	public AudioClip se;

	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			Ball.gameObject.GetComponent<Rigidbody> ().
				AddRelativeForce (new Vector3 (0.5f, 0, 0), ForceMode.Impulse);				
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
