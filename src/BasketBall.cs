/*
 * On touching the object named human, untags this ball and swaps its collider material.
 */
using UnityEngine;

public class BasketBall : MonoBehaviour {
	public PhysicMaterial BasketBall2;

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "human") {
			gameObject.tag = "Untagged";
			GetComponent<SphereCollider> ().material = BasketBall2;			
		}
	}
}
