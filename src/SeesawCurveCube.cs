/*
 * Every Gimmick-tagged hit kicks this cube upward and tilts Seesaw over two seconds on an
 * easeOutExpo curve. There is no latch and no untagging, so each such hit repeats the effect.
 */
using UnityEngine;

public class SeesawCurveCube : MonoBehaviour {
	public GameObject Seesaw;
	public AudioClip se;

	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")) {
			// TriggerCube_R pushes toward local +z and tilts Seesaw to -22.31 degrees; any other
			// name mirrors both the push and the angle.
			if (this.gameObject.name == "TriggerCube_R") {
				gameObject.GetComponent <Rigidbody> ().AddRelativeForce (0f, 100f, 30.0f);
				iTween.RotateTo (Seesaw, 
					iTween.Hash ("x", -22.31f, "islocal", true, "time", 2.0f, "easetype", "easeOutExpo"));
			} else {
				gameObject.GetComponent <Rigidbody> ().AddRelativeForce (0f, 100f, -30.0f);
				iTween.RotateTo (Seesaw, 
					iTween.Hash ("x", 22.31f, "islocal", true, "time", 2.0f, "easetype", "easeOutExpo"));
			}
		}
	}
}
