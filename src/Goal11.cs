/*
 * Runs a one-shot goal celebration when a Gimmick-tagged object first hits this collider. The
 * Gimmick tag moves from the ball to Spring1, and the orbit camera is handed Spring1. A chain of
 * Invoke delays, counted from the hit, then drives the sound, lid, spring and particle effects.
 * The isCollision flag keeps the sequence from starting twice.
 */
using UnityEngine;

public class Goal11 : MonoBehaviour
{
	public GameObject Spring1;	//ゴールを動かすので public
	public GameObject Spring2;
	public GameObject Lid;
	private bl_CameraOrbit1 cam;

	public GameObject Particles_Snow;	//パーティクルの指定
	public GameObject Particle_Star;
	public AudioClip se;

	private bool isCollision;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){
			// Set before anything else, so contacts in later physics steps skip this block.
			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			Spring1.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Spring1);

			// GoalStart runs 1.2 s after the hit, and its own delays add to that: stars start at
			// 1.5 s and snow at 2.7 s after the hit.
			Invoke("GoalStart",1.2f);
		}
	}

	void GoalStart(){
		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
		iTween.RotateTo(Lid, iTween.Hash("x", 180, "islocal", true, "time", 0.2f,  "easetype", "easeOutExpo") );

		//ぴょんぴょんくるくる
		Invoke("ParticleStarStart", 0.3f);
		Invoke("ParticlesStart", 1.5f);
		Invoke("playGoalLogo", 0f);	//タイミングをずらす
	}



	void playGoalLogo(){
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();

		// The spring timings come from this value: 0.6/1.5 gives a 0.4 s rise, 0.6/3 gives 0.2 s
		// stretch cycles, Spring1 sways every 0.6 s and Spring2 every 0.8 s.
		float basePeriod = 0.6f;

		//ぴょんと上がる
		iTween.MoveTo (Spring1, iTween.Hash("y", 0, "islocal", true, "time", basePeriod/1.5f,  "easetype", "easeOutExpo") );	//ゴールが伸びた状態から、元に戻る

		//伸びてから縮む繰り返し
		iTween.ScaleTo (Spring1, iTween.Hash("y", 1.05f, "islocal", true, "time", basePeriod/3f, "easetype", "easeInOutQuad", "looptype", "pingpong"));

		//ぴょんとゴールの中で伸縮
		iTween.ScaleTo (Spring2, iTween.Hash("x", 1f, "z", 1f, "islocal", true, "time", basePeriod/3f, "easetype", "easeOutExpo") );

		//ゴールバネがくるくると横に倒れながら際限なく伸縮
		iTween.RotateTo (Spring1, iTween.Hash("x", 3, "islocal", true, "time", basePeriod, "easetype", "easeInOutQuad", "looptype", "pingpong" ) );

		//スプリングが上下方向に倒れつつ伸縮
		iTween.RotateTo (Spring2, iTween.Hash("z", 3, "islocal", true, "time", basePeriod+0.2f, "easetype", "easeInOutQuad", "looptype", "pingpong" ) );
	}

	//ぴょんぴょん
	void ParticleStarStart(){
		// A missing key reads as 1, so the stars play unless some other value has been stored.
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){	//もし、オプションのshadowがオンだったら
			Particle_Star.GetComponent<ParticleSystem>().Play();
		}
	}


	void ParticlesStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
