/*
 * Starts this gimmick only once. When a ball tagged Gimmick hits this object, it hides Stopper,
 * moves the Gimmick tag from the incoming ball to Ball1, hands Ball1 to the orbit camera and plays
 * se.
 */
using UnityEngine;

public class BalanceUturn : MonoBehaviour {

	public GameObject Ball1;		// 最初に動き出すボール
	public GameObject Stopper;		// 最初のストッパー
	public AudioClip se;			// 効果音指定
	private bool isCollision;		// 衝突フラグ
	private bl_CameraOrbit1 cam;	// カメラ回転操作用スクリプト

	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}


	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに衝突した前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			// Nothing in this class clears the flag, so any later hits are ignored.
			isCollision = true;

			Stopper.SetActive (false);					// ストッパーを非表示にし
			Ball1.gameObject.tag = "Gimmick";			// 最初のボールのタグをGimmickに変更
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball1);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}

}
