/*
 * Tilts Bar and shifts both buckets each time a Gimmick-tagged object enters this trigger, then
 * points the orbit camera at Ball2. It keeps no once-only flag and changes no tags, so every entry
 * replays the same tweens.
 */
using UnityEngine;

public class BalanceUturn2 : MonoBehaviour {

	public GameObject Ball2;			// 最初に動き出すボール
	public GameObject Bar;				// ボールが転がる棒
	public GameObject Buckets1;			// 棒の両方に固定されたバケット①
	public GameObject Buckets2;			// 棒の両方に固定されたバケット②
	private bl_CameraOrbit1 cam;		// カメラ回転操作用コード

	// Use this for initialization
	void Start () {
		this.cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnTriggerEnter(Collider collision) 
	{
		// トリガーに触れた前ギミックのボールが当たった時
		if (collision.gameObject.CompareTag ("Gimmick")) {
			// 両方のトリガーの場合
			if (gameObject.name == "Trigger_L") {
				// The trigger's own name picks the side: Trigger_L tilts Bar to local x -15 and
				// any other name to +15, each over 0.4 s.
				iTween.RotateTo (Bar, iTween.Hash ("x", -15f, "time", 0.4f, "islocal", true, "easetype", "easeOutCubic"));
			} else {
				iTween.RotateTo (Bar, iTween.Hash ("x", 15f, "time", 0.4f, "islocal", true, "easetype", "easeOutCubic"));
			}

			// 両方のバケツの動き
			iTween.MoveTo (Buckets1, iTween.Hash ("y", 7.9f, "time", 0.4f, "islocal", true, "easetype", "easeOutCubic"));
			iTween.MoveTo (Buckets2, iTween.Hash ("y", 10.6f, "time", 0.4f, "islocal", true, "easetype", "easeOutCubic"));

			cam.tellTarget (Ball2);					// カメラ回転操作関連スクリプト内のコルーチン開始
		}

	}

}
