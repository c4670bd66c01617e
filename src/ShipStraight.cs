/*
 * Start holds Ships kinematic. On the first Gimmick-tagged hit it plays a sound, releases Ships,
 * applies a tiny downward local impulse, and passes the Gimmick tag and camera focus to Ships.
 */
using UnityEngine;

public class ShipStraight : MonoBehaviour {
	public GameObject Ships;
	public AudioClip se;

	/// <summary>
	/// Latch; it stays true, so the trigger fires once per scene load.
	/// </summary>
	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
		Ships.GetComponent <Rigidbody> ().isKinematic = true;
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Ships.GetComponent <Rigidbody> ().isKinematic = false;
			Ships.GetComponent<Rigidbody>().
				AddRelativeForce (new Vector3 (0, -0.000001f,0), ForceMode.Impulse);
			Ships.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ships);
		}
	}
}
