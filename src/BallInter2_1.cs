/*
 * Starts two balls at once. The first Gimmick-tagged hit plays se, tags Ball1 and Ball2 as
 * Gimmick, makes both non-kinematic and gives Ball1 a tiny nudge. It then untags the incoming ball
 * and retargets the orbit camera to Ball2.
 */
using UnityEngine;

public class BallInter2_1 : MonoBehaviour {

	public GameObject Ball1;		// 最初に動き出すボール
	public GameObject Ball2;		// 二番目のボール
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

			// タグの変更
			Ball1.gameObject.tag = "Gimmick";
			Ball2.gameObject.tag = "Gimmick";
			// ボールを通常に
			Ball1.GetComponent<Rigidbody> ().isKinematic = false;
			Ball2.GetComponent<Rigidbody> ().isKinematic = false;

			// The -0.000001 impulse along Ball1's local x is far too small to move it visibly.
			Ball1.GetComponent<Rigidbody> ().AddRelativeForce ((-0.000001f), 0.0f, 0.0f, ForceMode.Impulse);
			// バグ防止

			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball2);						// カメラ回転操作関連スクリプト内のコルーチン開始

		}

	}

}
