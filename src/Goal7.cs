/*
 * Blows up the flag when a Gimmick-tagged object first hits this goal. After 0.3 s, Flag and
 * target rise while three flags spin, all over TimeToExplosion. When Flag's tween completes it
 * calls explosion, which hides Flag, plays the burst, stops the music, shows the logo and starts
 * snow 0.5 s later.
 */
using UnityEngine;

public class Goal7 : MonoBehaviour
{
	public GameObject Flag;	//ゴールを動かすので public
	public GameObject Flag1;
	public GameObject Flag2;
	public GameObject Flag3;
	public GameObject target;
	private bl_CameraOrbit1 cam;

	public GameObject Particles_Snow;	//パーティクルの指定
	public GameObject Particles_Explosion;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se_explosion;

	private bool isCollision;
	/// <summary>
	/// One shared duration makes the rises and spins end together with the explosion callback; with
	/// the 0.3 s lead, the burst comes 2.85 s after the hit.
	/// </summary>
	private float TimeToExplosion = 2.55f;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){
			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(target);

			Invoke("GoalStart",0.3f);	//ゴールスタート
		}
	}

	void GoalStart(){

		GameObject.Find("mySound").GetComponent<MySound>().playSE(se_explosion);

		//目的が上下する
		iTween.MoveTo (Flag, iTween.Hash("y", 30, "islocal", false, "time", TimeToExplosion, "easetype", "easeOutQuad", "oncomplete", "explosion", "oncompletetarget", gameObject ) );

		//ターゲットを移動
		iTween.MoveTo (target, iTween.Hash("y", 20, "islocal", false, "time", TimeToExplosion, "easetype", "easeOutQuad") );

		//目的が回転する（各フラグも）
		iTween.RotateTo (Flag1, iTween.Hash("x", 540, "islocal", true, "time", TimeToExplosion, "easetype", "linear" ));
		// 540 degrees is one and a half turns in 2.55 s.
		iTween.RotateTo (Flag2, iTween.Hash("y", 540, "islocal", true, "time", TimeToExplosion, "easetype", "linear" ));
		iTween.RotateTo (Flag3, iTween.Hash("z", 540, "islocal", true, "time", TimeToExplosion, "easetype", "linear" ));
	}

	//花火
	void explosion(){
		Flag.SetActive(false);
		// Unlike the snow, the burst does not check the shadow setting.
		Particles_Explosion.GetComponent<ParticleSystem>().Play();

		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();

		Invoke("ParticlesStart",0.5f);	//パーティクル★
	}


	void ParticlesStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
