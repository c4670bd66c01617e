/*
 * Caches the Rigidbody in Start and zeroes its mass on any contact except the object named floor.
 */
using UnityEngine;

public class StartObj_Domino : MonoBehaviour {
	Rigidbody rb;

	// Use this for initialization
	void Start () {
		rb = this.gameObject.GetComponent<Rigidbody> ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "floor") {
		} else {
			rb.mass = 0f;
		}
	}
}
