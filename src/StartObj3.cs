/*
 * After a one-second Invoke delay, HammerMove plays a sound and rotates Pin linearly to local y 90
 * over three seconds. iTween's oncomplete then calls RotateEnd, which plays a second sound and
 * tips Domino with a torque.
 */
using UnityEngine;

public class StartObj3 : MonoBehaviour {
	public AudioClip se;
	public AudioClip se2;

	public GameObject Pin;
	public GameObject Domino;

	// Use this for initialization
	void Start () {
	}
	
	public void GimmickStart () {
		Invoke ("HammerMove", 1f);
	}

	public void HammerMove(){
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
		iTween.RotateTo (Pin, iTween.Hash ("y", 90.0f, "islocal", true, "time", 3f, "easetype", "linear","oncomplete", "RotateEnd", "oncompletetarget", this.gameObject));
	}

	void RotateEnd(){
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
		Domino.GetComponent<Rigidbody> ().AddRelativeTorque (Vector3.back * 10);
	}
}
