/*
 * On the first Gimmick-tagged hit, passes the Gimmick tag from the hitter to Car and switches on
 * its StepsDominoCar drive flag. It then points the camera at Car and plays a sound.
 */
using UnityEngine;

public class StepsDominoCarTrigger : MonoBehaviour {
	public GameObject Car;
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
			collision.gameObject.tag = "Untagged";
			Car.gameObject.tag = "Gimmick";
			Car.GetComponent <StepsDominoCar>().isDrive = true;
			cam.tellTarget(Car);
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		}
	}
}
