/*
 * Cancels all linear and angular velocity of this body whenever it touches the object named floor.
 */
using UnityEngine;

public class StartObjBall : MonoBehaviour {

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "floor") {
			gameObject.GetComponent<Rigidbody> ().velocity = Vector3.zero;
			gameObject.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
		}
	}
}
