/*
 * On the first Gimmick-tagged hit, unfreezes Ball and tilts Seesaw to a local x angle over three
 * seconds with iTween. It then hands Ball the Gimmick tag and camera focus.
 */
using UnityEngine;

public class SeesawUturn : MonoBehaviour {
	public GameObject Seesaw;
	public GameObject Ball;

	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			Ball.GetComponent<Rigidbody> ().isKinematic = false;
			// Trigger_R tilts Seesaw to -22 degrees; any other name tilts it the opposite way, to
			// 22.
			if (this.gameObject.name == "Trigger_R") {
				iTween.RotateTo (Seesaw, 
					iTween.Hash ("x", -22, "time", 3.0f, "islocal", true));
			} else {
				iTween.RotateTo (Seesaw, 
					iTween.Hash ("x", 22, "time", 3.0f, "islocal", true));
			}
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
		}
	}
}
