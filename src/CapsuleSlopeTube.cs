/*
 * Any collision with an object not on the named list stops the ball's spin and sets both the
 * ball's and this object's rigidbody mass to zero.
 */
using UnityEngine;

public class CapsuleSlopeTube : MonoBehaviour {

	public GameObject Ball;

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "Stopper" || collision.gameObject.name == "TriggerSlope" || collision.gameObject.name == "Ball" || collision.gameObject.name == "Bg" || collision.gameObject.name == "floor") {
		} else {
			Ball.GetComponent<Rigidbody>().mass = 0;
			Ball.GetComponent<CapsuleBall>().isRotate = false;
			gameObject.GetComponent<Rigidbody> ().mass = 0;
		}
	}
}
