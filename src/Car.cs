/*
 * While isDrive is set, pushes the car along local x each frame; hitting anything not named Road
 * stops it, freezes its rigidbody and disables this script.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public bool isDrive;
	private Rigidbody rb;

	// Use this for initialization
	void Start () {
		rb = gameObject.GetComponent<Rigidbody> ();
	}

	// Update is called once per frame
	void Update () {
		if (isDrive) {
			rb.AddRelativeForce (new Vector3 (2, 0, 0));	
		}
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name != "Road") {
			isDrive = false;
			rb.mass = 0;
			rb.constraints = RigidbodyConstraints.FreezeAll;
			gameObject.GetComponent<Car> ().enabled = false;
		}
	}
}
