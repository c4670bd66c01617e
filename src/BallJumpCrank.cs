/*
 * Launches Ball sideways on the first Gimmick-tagged hit. It then moves the Gimmick tag from the
 * arriving ball to Ball, retargets the orbit camera and plays se.
 */
using UnityEngine;

public class BallJumpCrank : MonoBehaviour {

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
		// ストッパーに触れた前ギミックのボールが一度のみ当たった時
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			isCollision = true;

			// ストッパーの向きが奥か手前かによって右か左かに移動
			if (Ball.name == "Ball_L") {
				// Both impulses push 2 along Ball's local x. The name Ball_L picks +0.155 on z;
				// any other name gets -0.155.
				Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 (2.0f, 0f, 0.155f), ForceMode.Impulse);
			} else {
				Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 (2.0f, 0f, -0.155f), ForceMode.Impulse);
			}

			// タグの変更
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";

			cam.tellTarget (Ball);	// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}

}
