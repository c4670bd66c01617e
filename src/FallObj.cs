/*
 * Sets this object's Rigidbody mass to zero when it touches an object named floor or Bg.
 */
using UnityEngine;

public class FallObj : MonoBehaviour {
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "floor" || collision.gameObject.name == "Bg") {
			this.gameObject.GetComponent<Rigidbody> ().mass = 0;
		}
	}
}
