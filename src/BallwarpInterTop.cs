/*
 * On the first Gimmick-tagged hit, this pushes Ball with an impulse of 1 along its local x and
 * hands over the Gimmick tag. It then plays se, retargets the orbit camera and sets Ball's mass to
 * 0.
 */
using UnityEngine;

public class BallwarpInterTop : MonoBehaviour {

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
		if (collision.gameObject.CompareTag("Gimmick") && !isCollision) {
			isCollision = true;

			//　ボールとBallColliderを同時に動かしその間に棒を通る
			Ball.transform.localRotation = Quaternion.identity;	
			Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (1.0f, 0f, 0f, ForceMode.Impulse);

			Ball.gameObject.tag = "Gimmick";	// タグの変更
			collision.gameObject.tag = "Untagged";

			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			Ball.gameObject.GetComponent<Rigidbody> ().mass = 0f;
		}
	}
}
