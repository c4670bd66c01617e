/*
 * When a Gimmick-tagged ball first hits, this puts Ball under physics and moves the Gimmick tag
 * from the arriving ball to Ball. It then points the orbit camera at Ball and plays se.
 */
using UnityEngine;

public class BallInterBottom : MonoBehaviour {

	public GameObject Ball;			// 最初に動き出すボール
	public AudioClip se; 			// 効果音指定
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
			// Blocks repeat triggering; it is never cleared, so the handler runs once.
			isCollision = true;

			Ball.gameObject.GetComponent<Rigidbody> ().isKinematic = false;	// 最初のボールを通常に
			Ball.gameObject.tag = "Gimmick";		// 最初のボールのタグをGimmickに変更

			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}

}
