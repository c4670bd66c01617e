/*
 * When the object named SeesawCrankBall arrives, zeroes its mass, plays a sound and deactivates
 * both SlopeStopper and this stopper itself.
 */
using UnityEngine;

public class SeesawCrankBallStopper : MonoBehaviour {
	public GameObject SlopeStopper;
	public AudioClip se;

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name=="SeesawCrankBall") {
			collision.gameObject.GetComponent <Rigidbody> ().mass = 0;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			SlopeStopper.SetActive (false);
			this.gameObject.SetActive (false);
		}
	}
}
