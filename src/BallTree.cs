/*
 * On the first Gimmick-tagged hit, this turns Stopper about its local y over 3 s and releases Ball
 * to physics. It then moves the Gimmick tag onto Ball, retargets the orbit camera and plays se.
 */
using UnityEngine;

public class BallTree : MonoBehaviour {
	
	public GameObject Stopper;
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
		if (collision.gameObject.CompareTag("Gimmick") && !isCollision) {
			isCollision = true;

			// トリガーによる棒の軸回転制御
			if (gameObject.name == "Trigger_L") {
				// The trigger's own name picks the target: Trigger_L turns Stopper to 135 degrees
				// and any other name to -45, half a turn apart.
				iTween.RotateTo (Stopper, iTween.Hash ("y", 135, "time", 3.0f, "islocal", true));
			} else {
				iTween.RotateTo (Stopper, iTween.Hash ("y", -45, "time", 3.0f, "islocal", true));
			}
			// 最初のボールを通常に
			Ball.GetComponent<Rigidbody> ().isKinematic = false;
			Ball.gameObject.tag = "Gimmick";		// 最初のボールのタグをGimmickに変更
			collision.gameObject.tag = "Untagged";		// 前ギミックのボールのタグをUntaggedに変更

			cam.tellTarget (Ball);						// カメラ回転操作関連スクリプト内のコルーチン開始
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);	// 効果音再生

		}

	}





}
