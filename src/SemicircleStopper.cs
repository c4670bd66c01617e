/*
 * Refreezes the object named Semicircle whenever it enters this trigger after having left it at
 * least once.
 */
using UnityEngine;

public class SemicircleStopper : MonoBehaviour {
	bool isExit=false;

	void OnTriggerExit (Collider collider){
		if(collider.gameObject.name == "Semicircle"){
			isExit=true;
		}
	}
	void OnTriggerEnter (Collider collider){
		if(collider.gameObject.name == "Semicircle" && isExit){
			collider.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		}
	}
}
