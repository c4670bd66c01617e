/*
 * While isDrive is set, as StepsDominoCarTrigger does, pushes the body along local x every frame.
 * Hitting Domino stops it, freezes all motion and disables this script.
 */
using UnityEngine;

public class StepsDominoCar : MonoBehaviour {
	public bool isDrive=false;
	Rigidbody rb;

	// Use this for initialization
	void Start () {
		rb = gameObject.GetComponent <Rigidbody> ();
	}

	void Update(){
		if (isDrive) {
			rb.AddRelativeForce (new Vector3 (2f, 0, 0));
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "Domino") {
			isDrive = false;
			rb.mass = 0;
			rb.constraints = RigidbodyConstraints.FreezeAll;
			gameObject.GetComponent <StepsDominoCar>().enabled = false;
		}
	}
}
