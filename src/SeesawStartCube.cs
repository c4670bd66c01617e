/*
 * Swaps in the Friction1Bounce0 material once this cube touches anything other than Cube_Seesaw.
 */
using UnityEngine;

public class SeesawStartCube : MonoBehaviour {
	public PhysicMaterial Friction1Bounce0;

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name != "Cube_Seesaw") {
			gameObject.GetComponent < BoxCollider >().material = Friction1Bounce0;
		}
	}
}
