/*
 * Starts Ball on the first Gimmick-tagged hit. It clears isKinematic, applies a local impulse of 1
 * along -z and moves the Gimmick tag onto Ball. It then retargets the orbit camera and plays se.
 */
using UnityEngine;

public class BallOnRailCrank : MonoBehaviour {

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
		if (collision.gameObject.CompareTag ("Gimmick") && !isCollision) {
			// Set before anything else and never cleared, so later hits do nothing.
			isCollision = true;

			// ボールを通常に
			Ball.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			// 力を与えて奥方向に進むように
			Ball.gameObject.GetComponent<Rigidbody> ().AddRelativeForce (new Vector3 (0.0f, 0.0f, -1.0f), ForceMode.Impulse);


			Ball.gameObject.tag = "Gimmick";		// 最初のボールのタグをGimmickに変更
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生
		}
	}




}
