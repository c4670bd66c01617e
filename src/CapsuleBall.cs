/*
 * Spins its rigidbody about a world axis chosen from its parent's facing while isRotate is set;
 * CapsuleSlopeBall turns it on and CapsuleSlopeTube turns it off.
 */
using UnityEngine;

public class CapsuleBall : MonoBehaviour {

	public bool isRotate;
	private Rigidbody rb;
	private int direction;
	private float speed = -600;

	// Use this for initialization
	void Start () {
		rb = gameObject.GetComponent<Rigidbody> ();
		// A facing that matches none of the four axes leaves direction at its default 0.
		if (transform.parent.forward == Vector3.forward) {
			direction = 0;
		} else if (transform.parent.forward == Vector3.right) {
			direction = 90;
		} else if (transform.parent.forward == Vector3.back) {
			direction = 180;
		} else if (transform.parent.forward == Vector3.left) {
			direction = 270;
		} else {
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (isRotate) {
			if (direction == 0) {
				// At 60 fps each frame adds about -10 to the angular velocity.
				rb.angularVelocity +=  new Vector3 (0f, 0f, speed*Time.deltaTime);
			} else if (direction == 90) {
				rb.angularVelocity +=  new Vector3 (speed*Time.deltaTime, 0f, 0f);
			} else if (direction == 180) {
				rb.angularVelocity +=  new Vector3 (0f, 0f, -speed*Time.deltaTime);
			} else {
				rb.angularVelocity +=  new Vector3 (-speed*Time.deltaTime, 0f, 0f);
			}
		}
	}
}
