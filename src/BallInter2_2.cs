/*
 * Single-ball version of the start. On the first Gimmick-tagged hit it plays se, tags Ball as
 * Gimmick, makes it non-kinematic and gives it a near-zero impulse. It then untags the incoming
 * ball and retargets the orbit camera to Ball.
 */
using UnityEngine;

public class BallInter2_2 : MonoBehaviour {

	public GameObject Ball;			// 最初に動き出すボール
	public AudioClip se;  			// 効果音指定
	private bool isCollision;		// 衝突フラグ
	private bl_CameraOrbit1 cam;	// カメラ回転操作用コード

	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに当たった前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			isCollision = true;

			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生

			Ball.gameObject.tag = "Gimmick";	// タグの変更
			// This must come before the impulse, since forces do not move a kinematic body.
			Ball.GetComponent<Rigidbody> ().isKinematic = false;	// ボールを通常に

			Ball.GetComponent<Rigidbody> ().AddRelativeForce (-0.000001f, 0.0f, 0.0f, ForceMode.Impulse);		// バグ防止

			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
		}

	}

}
