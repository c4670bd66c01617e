/*
 * Swaps the ball's SphereCollider to the assigned PhysicMaterial whenever the ball touches an
 * object named exactly floor.
 */
using UnityEngine;

public class BallBoundCrank_Ball : MonoBehaviour {

	public PhysicMaterial material;		// 滑り止めにするマテリアル

	void OnCollisionEnter(Collision collision)
	{
		// 床に触れた時
		if (collision.gameObject.name == "floor") {
			// ボールのコライダを滑り止めのコライダに
			gameObject.GetComponent<SphereCollider> ().material = material;
		}
	}
}
