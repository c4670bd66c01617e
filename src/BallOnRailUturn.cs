/*
 * On the first Gimmick-tagged hit, this gives Ball an impulse of 2 along its local -z. It passes
 * the Gimmick tag from the incoming ball to Ball, retargets the orbit camera and plays se.
 */
using UnityEngine;

public class BallOnRailUturn : MonoBehaviour {

	public GameObject Ball;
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
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			// Never reset in this class, so there is one start per instance.
			isCollision = true;

			// ボールに力を与え奥方向に進むように
			Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 (0.0f, 0.0f, -2.0f), ForceMode.Impulse);

			// タグの変更
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	//　効果音再生
		}
	}

}
