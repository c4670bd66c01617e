/*
 * Stops this ball dead by zeroing its mass, velocity and spin when it touches any object not named
 * Trigger, Cylinder or Stopper.
 */
using UnityEngine;

public class BallOnRail_Ball : MonoBehaviour {

	private Rigidbody rb;

	// Use this for initialization
	void Start () {
		// Cached once here for use in the collision handler.
		rb = gameObject.GetComponent<Rigidbody> ();
	}

	// ボールが当たった際、質量、速さ、角速度を０にして止める
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name != "Trigger" && collision.gameObject.name != "Cylinder" && collision.gameObject.name != "Stopper") {
			rb.mass = 0f;
			rb.velocity = Vector3.zero;
			rb.angularVelocity = Vector3.zero;
		}

	}

}
