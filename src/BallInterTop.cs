/*
 * Knocks Bar over when a Gimmick-tagged ball first arrives. Start records which world axis the
 * parent faces. The collision then spins the bar's Rigidbody about the matching horizontal axis,
 * passes the Gimmick tag to Ball and retargets the camera. The facing must be read in Start,
 * before any hit, because the spin axis depends on it.
 */
using UnityEngine;

public class BallInterTop : MonoBehaviour {

	public GameObject Ball;			// 最初に動き出すボール
	public GameObject Bar;			// 最初に動く棒
	public AudioClip se;  			// 効果音指定
	private Rigidbody rb;			// リジットボディのインスタンス
	/// <summary>
	/// Only 0, 90, 180 or 270 is ever assigned; the value stays 0 if the parent faces none of the
	/// four axes.
	/// </summary>
	private int direction;			// 方向（初期値０，右回りに９０度ずつ）
	private bool isCollision;		// 衝突フラグ
	private bl_CameraOrbit1 cam;	// カメラ回転操作用コード
	private float angle = 2.0f;		// 棒の角度指定


	// Use this for initialization
	void Start () {
		this.cam =GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
		rb = Bar.gameObject.GetComponent<Rigidbody>();

		// 両方のｘ軸奥（方角）
		if (transform.parent.forward == Vector3.forward) {
			direction = 0;
		} else if (transform.parent.forward == Vector3.right) {
			direction = 90;
		} else if (transform.parent.forward == Vector3.back) {
			direction = 180;
		} else if (transform.parent.forward == Vector3.left) {
			direction = 270;
		} else {

		}
	}

	void OnCollisionEnter(Collision collision)
	{
		// ストッパーに当たった前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			isCollision = true;
			rb.isKinematic = false;									// 棒を通常に
			rb.centerOfMass = new Vector3 (0.0f, 0.0f, 0.0f);		// 力の中央を移動
			// 方角から、棒の力の与え方を分別
			if (direction == 0) {
				rb.angularVelocity += new Vector3 (0.0f, 0.0f, - angle);
			} else if (direction == 90) {
				rb.angularVelocity += new Vector3 (- angle, 0.0f, 0.0f);

			} else if (direction == 180) {
				rb.angularVelocity += new Vector3 (0.0f, 0.0f, angle);

			} else {
				// Reached for 270 and for any other value; it adds +2 rad/s about x.
				rb.angularVelocity += new Vector3 (angle, 0.0f, 0.0f);
			}

			Ball.gameObject.tag = "Gimmick";		// 最初のボールのタグをGimmickに変更
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);					// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	//　効果音再生
		}
	}

}
