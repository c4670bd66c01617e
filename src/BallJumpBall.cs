/*
 * Sets this ball's mass to 0 when it hits an object named SlantEnd.
 */
using UnityEngine;

public class BallJumpBall : MonoBehaviour {
	
	// ボールが当たった際、質量を０にして止める
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "SlantEnd") {
			gameObject.GetComponent<Rigidbody> ().mass = 0f;
		}
	}



}
