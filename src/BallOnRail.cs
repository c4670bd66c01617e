/*
 * On the first hit by a Gimmick-tagged ball, this pushes Ball with a local impulse of 3 along -z.
 * It hands the Gimmick tag from the incoming ball to Ball, retargets the orbit camera and plays
 * se.
 */
using UnityEngine;

public class BallOnRail : MonoBehaviour {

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
			// Never reset, so only the first hit counts.
			isCollision = true;

			// 力を与えてボールを奥方向に進める
			Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 (0.0f, 0.0f, -3.0f), ForceMode.Impulse);
			
			// タグの変更
			Ball.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";

			cam.tellTarget (Ball);	// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}


}
