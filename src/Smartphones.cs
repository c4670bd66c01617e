/*
 * Replaces this box collider's physics material with friction when touching the object named
 * Slope.
 */
using UnityEngine;

public class Smartphones : MonoBehaviour {
	public PhysicMaterial friction;

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "Slope") {
			gameObject.GetComponent < BoxCollider >().material = friction;
		}
	}
}
