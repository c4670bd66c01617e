/*
 * Sets the mass of whatever hits this block to 0; the object that hits needs a Rigidbody.
 */
using UnityEngine;

public class BallSlantUturn_Block : MonoBehaviour {
	
	// ボールが当たった際、質量を０にして止める
	void OnCollisionEnter(Collision collision)
	{
		collision.gameObject.GetComponent<Rigidbody> ().mass = 0f;

	}

}
