/*
 * Logs each contact's name, then zeroes this body's mass on any contact except Trigger_Seesaw or
 * Cube_Seesaw.
 */
using UnityEngine;

public class SeesawInterBall : MonoBehaviour {

	void OnCollisionEnter(Collision collision){
		print (collision.gameObject.name);
		if(collision.gameObject.name=="Trigger_Seesaw" || collision.gameObject.name=="Cube_Seesaw")
		{
			//Do NOTHING
		}
		else{
			gameObject.GetComponent <Rigidbody> ().mass = 0;
		}
	}
}
