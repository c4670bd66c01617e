/*
 * Starts a celebration on the first hit by a Gimmick-tagged object: the Gimmick tag moves to Flag
 * and the camera is pointed at target. The splash and the flag rise over 3 s while three flags
 * spin endlessly, and after 0.3 s the music changes and the logo plays. When the rise finishes,
 * its callback starts the flag's bob and the snow.
 */
using UnityEngine;

public class Goal6 : MonoBehaviour
{
	public GameObject Splash;
	public GameObject Flag;	//ゴールを動かすので public
	public GameObject Flag1;
	public GameObject Flag2;
	public GameObject Flag3;
	public GameObject target;
	private bl_CameraOrbit1 cam;

	public GameObject Particles_Snow;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se2;

	private bool isCollision;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){

			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			Flag.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";	//ボールのタグをニュートラルに変更

			//カメラを切り替える
			cam.tellTarget(target);

			//飛沫を飛ばす
			iTween.MoveTo (Splash, iTween.Hash("y", 0, "islocal", true, "time", 3f, "easetype", "linear" ));

			//目的が上下する
			iTween.MoveTo (Flag, iTween.Hash("y", 20, "islocal", true, "time", 3f, "easetype", "linear", "oncomplete", "RotationStart", "oncompletetarget", gameObject ) );

			//目的が回転する（各フラグも）
			iTween.RotateTo (Flag1, iTween.Hash("x", 720, "islocal", true, "time", 3, "easetype", "linear", "looptype", "loop" ));
			// Each flag turns 720 degrees per loop at its own pace: 3 s, 4.5 s and 6 s give 240,
			// 160 and 120 degrees per second for Flag1 to Flag3.
			iTween.RotateTo (Flag2, iTween.Hash("y", 720, "islocal", true, "time", 4.5f, "easetype", "linear", "looptype", "loop" ));
			iTween.RotateTo (Flag3, iTween.Hash("z", 720, "islocal", true, "time", 6, "easetype", "linear", "looptype", "loop" ));

			Invoke("GoalStart",0.3f);
		}
	}


	void GoalStart(){
		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
		GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);	//si-19
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();	//si-19
	}


	void RotationStart(){
		// After the 3 s rise to y 20, the flag bobs between 20 and 22, 1.2 s each way.
		iTween.MoveTo (Flag, iTween.Hash("y", 22, "islocal", true, "time", 1.2f, "easetype", "easeInOutCubic", "looptype", "pingpong" ));

		ParticlesStart();
	}

	void ParticlesStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
