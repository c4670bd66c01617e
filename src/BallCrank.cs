/*
 * The first Gimmick-tagged hit makes Ball non-kinematic, moves the Gimmick tag onto Ball and
 * deactivates Stopper. It then retargets the orbit camera to Ball and plays se.
 */
using UnityEngine;

public class BallCrank : MonoBehaviour {

	public GameObject Ball;			// 最初に動き出すボール
	public AudioClip se; 			// 効果音指定
	public GameObject Stopper;		// 最初のストッパー
	private bl_CameraOrbit1 cam;	// カメラ回転操作用コード
	private bool isCollision;		// 衝突フラグ

	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに触れた前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			// Set first so the rest runs only once, even if more Gimmick-tagged objects hit.
			isCollision = true;

			Ball.gameObject.GetComponent<Rigidbody> ().isKinematic = false;		// 最初のボールを通常に
			Ball.gameObject.tag = "Gimmick";		// 最初のボールのタグをGimmickに変更

			Stopper.SetActive (false);					// ストッパーを非表示 
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}
}
