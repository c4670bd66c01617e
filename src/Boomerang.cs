/*
 * Any trigger contact makes its mesh collider solid and its body dynamic.
 */
using UnityEngine;

public class Boomerang : MonoBehaviour {

	void OnTriggerEnter() {
		gameObject.GetComponent<MeshCollider> ().isTrigger = false;
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
