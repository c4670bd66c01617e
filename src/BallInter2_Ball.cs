/*
 * Zeroes this ball's linear velocity on contact with anything not named floor or Ball; its spin is
 * left as it is.
 */
using UnityEngine;

public class BallInter2_Ball : MonoBehaviour {

	// ボールが当たった際、速さを０にして止める
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name != "floor" && collision.gameObject.name != "Ball") {
			gameObject.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		}
	}

}
