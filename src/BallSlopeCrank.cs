/*
 * On the first collision with a Gimmick-tagged ball, this tags Ball as Gimmick, makes it
 * non-kinematic and hides Stopper. It then untags the incoming ball, retargets the orbit camera
 * and plays se.
 */
using UnityEngine;

public class BallSlopeCrank : MonoBehaviour {
	
	public GameObject Ball;
	public GameObject Stopper;
	public AudioClip se;
	private bl_CameraOrbit1 cam;
	private bool isCollision;

	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに当たった前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			// Never cleared, so repeat hits are ignored.
			isCollision = true;

			Ball.gameObject.tag = "Gimmick";	// 最初のボールのタグをGimmickに変更
			Ball.GetComponent<Rigidbody> ().isKinematic = false;	// ボールを通常に
			Stopper.SetActive (false);	// ストッパーを非表示
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}



}
