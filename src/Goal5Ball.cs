/*
 * On its first collision with anything, unfreezes the physics of both eggs and destroys its own
 * GameObject.
 */
using UnityEngine;

public class Goal5Ball : MonoBehaviour
{
	public GameObject Egg1;	//形状が違うオブジェクトを呼ぶ public
	public GameObject Egg2;	// 形状が違うオブジェクトを呼ぶ public

	private bool isCollision;

	public AudioClip se;

	void OnCollisionEnter (Collision collision){	//シリンダーが衝突した時
		if(!isCollision){
			Debug.Log(isCollision);
			// Destroy takes effect only at the end of the frame, so this flag stops contacts
			// before then from repeating the block.
			isCollision = true;
			Debug.Log(isCollision);
			Egg1.gameObject.GetComponent<Rigidbody>().isKinematic = false;	//疑似卵の物理演算の無効を解除
			Egg2.gameObject.GetComponent<Rigidbody>().isKinematic = false;	//卵の物理演算の無効を解除

			Destroy(gameObject);	//シリンダー消す
		}
	}
}
