/*
 * When a Gimmick-tagged object first hits this, the Gimmick tag moves from the hitter to Ball and
 * the orbit camera is pointed at Ball.
 */
using UnityEngine;

public class SeeSawStraightEnd : MonoBehaviour {
	public GameObject Ball;

	/// <summary>
	/// Latch that makes the hand-off one-shot; it is never reset.
	/// </summary>
	bool isCollision = false;
	bl_CameraOrbit1 cam;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&isCollision == false) {
			isCollision = true;
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Ball);
		}
	}
}
