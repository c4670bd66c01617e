/*
 * Counts this ball's collisions, and once the count passes 5 it moves its Rigidbody onto football1
 * and football2. It also plays a sound on hard impacts.
 */
using UnityEngine;

//ボールコントローラのスクリプト
public class Goal12_Ball : MonoBehaviour
{
	public AudioClip se;

	public GameObject football1;
	public GameObject football2;

	private int cnt;
	private bool isStop;

	void OnCollisionEnter(Collision collision) {
		//カウンタの処理
		cnt++;

		// cnt counts every contact, so the sixth collision triggers this block, and isStop allows
		// it only once.
		if(cnt > 5 && !isStop){	//5
			isStop = true;

			//事前に Rigidbody を付けてあるオブジェクトに、スクリプトで Rigidbody をつける

			//元の物理演算解除
			Destroy(gameObject.GetComponent<Rigidbody>());

			//新たに付け替える
			football1.gameObject.AddComponent<Rigidbody>();
			football1.gameObject.GetComponent<Rigidbody>().mass = 0f;

			football2.gameObject.AddComponent<Rigidbody>();
			football2.gameObject.GetComponent<Rigidbody>().mass = 0f;
		}


		//衝突の相対速度が5.5より大きいなら
		if(collision.relativeVelocity.magnitude > 5.5f){	//5.5
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
		}
	}
}
