/*
 * Chains two balls on timers. The first Gimmick-tagged hit pushes Ball1, then Invoke schedules
 * Ball2Jump for 0.3 s later and the removal of Ball1 for 1.0 s. Ball2Jump launches Ball2 and
 * schedules Ball2ColliderAdd 0.2 s after that, which is 0.5 s after the hit. Invoke finds these
 * methods by their string names, so renaming any of them breaks the chain.
 */
using UnityEngine;

public class BallwarpInterBottom : MonoBehaviour {

	public GameObject Ball1;		// 最初に与えた球体が最初に触れる球体
	public GameObject Ball2;		// 描画用オブジェを消して登場したボールを代わりに置く
	public AudioClip se;
	private bool isCollision;
	private bl_CameraOrbit1 cam;


	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに当たった前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag("Gimmick") && !isCollision) {
			isCollision = true;

			Ball1.gameObject.GetComponent<Rigidbody> ().isKinematic = false;		// 登場球体を通常に
			Ball1.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 ((0.375f), 0f, 0f), ForceMode.Impulse);		// 奥に力を加える

			Invoke ("Ball1Remove", 1.0f);			// 消去
			Invoke ("Ball2Jump", 0.3f);				// Ball2を動かすメソッドを呼び出す

			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			// The camera follows Ball1 first and is switched to Ball2 inside Ball2Jump.
			cam.tellTarget (Ball1);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生

		}

	}

	void Ball1Remove(){
		Destroy (Ball1);
	}

	void Ball2Jump(){
		cam.tellTarget (Ball2);						// カメラ回転操作関連スクリプト内のコルーチン開始
		// Ball1 never receives the Gimmick tag; Ball2 is the ball that carries it on.
		Ball2.gameObject.tag = "Gimmick";			// タグの変更
		Ball2.gameObject.GetComponent<Rigidbody> ().isKinematic = false;											// ボールを通常に
		Ball2.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 ((0.5f), 2.0f, (0f)), ForceMode.Impulse);	// ボールに力を加える
		Invoke ("Ball2ColliderAdd", 0.2f);		// Ball2に最初からついていたコライダを作動
	}

	void Ball2ColliderAdd(){
		 Ball2.gameObject.GetComponent<SphereCollider> ().enabled = true;
		 Ball2.gameObject.GetComponent<Rigidbody> ().mass = 0f;
	}
}
