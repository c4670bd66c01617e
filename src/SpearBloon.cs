/*
 * Works in two stages. The first Gimmick-tagged hit moves Spear to a local position over 1.7
 * seconds and turns the camera to Bloon. iTween's oncomplete then calls SpearLaunch on this
 * object, which frees Spear, fires it upward, tags it Gimmick and rotates it.
 */
using UnityEngine;

public class SpearBloon : MonoBehaviour {
	public GameObject Spear;
	public AudioClip se;
	public AudioClip se2;
	public GameObject Bloon;

	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			iTween.MoveTo (Spear, iTween.Hash ("x", -3.75f,"y",0.91f,"time", 1.7f, "islocal", true,
				"oncomplete", "SpearLaunch","oncompletetarget", this.gameObject));
			// The hitter is untagged now, but Spear is only tagged in SpearLaunch, so no object
			// carries the tag during the 1.7 second move.
			collision.gameObject.tag = "Untagged";
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			cam.tellTarget (Bloon);
		}
	}

	void SpearLaunch(){
		Spear.gameObject.GetComponent<Rigidbody>().isKinematic = false;
		Spear.gameObject.GetComponent<Rigidbody>().
			AddRelativeForce (new Vector3 (0, 11, 0), ForceMode.Impulse);	
		Spear.gameObject.GetComponent<Rigidbody> ().mass = 0;
		Spear.gameObject.tag = "Gimmick";
		iTween.RotateTo (Spear, iTween.Hash ("islocal", true, "z", -90f, "time", 6f));
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);

	}
}
