/*
 * Runs on the first hit by a Gimmick-tagged object that is not named BallOnRailCurve_Ball. It
 * makes Ball non-kinematic and pushes it with an impulse of 1.8 along its local x. It then moves
 * the Gimmick tag onto Ball, retargets the orbit camera and plays se.
 */
using UnityEngine;

public class BallOnRailCurve : MonoBehaviour {

	public GameObject Ball;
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
		if (collision.gameObject.CompareTag ("Gimmick") && collision.gameObject.name != "BallOnRailCurve_Ball"&& !isCollision) {
			// The flag stays set, so this start happens only once.
			isCollision = true;

			// ボールを通常状態に
			Ball.GetComponent<Rigidbody> ().isKinematic = false;
			// 力を与え奥向きに進むように
			Ball.GetComponent<Rigidbody> ().AddRelativeForce (1.8f, 0.0f, 0.0f, ForceMode.Impulse);

			// タグの変更
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	//　効果音再生
		}
	}

}
