/*
 * Opens a treasure chest when a Gimmick-tagged object first hits this goal. The hit moves the
 * Gimmick tag to Treasure_Chest and points the camera at it. 0.3 s later GoalStart stops the music
 * and plays the chest sound. It also schedules the logo and the lid opening, sets five flags
 * bobbing and queues snow.
 */
using UnityEngine;

//宝箱から、ボールが飛んでいって、ゴール判定
public class Goal9 : MonoBehaviour	//Goal9	ボールが宝箱から飛び出して、ゴール判定になっている
{
	public GameObject Treasure_Chest_Up;	//回転させる宝箱（大）
	public GameObject Treasure_Chest;	//判定宝箱（小）

	private bl_CameraOrbit1 cam;
	public GameObject Particles_Snow;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se_Treasure;

	private bool isCollision;

	public GameObject Flag1;
	public GameObject Flag2;
	public GameObject Flag3;
	public GameObject Flag4;
	public GameObject Flag5;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){
			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);

			Treasure_Chest.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Treasure_Chest);

			Invoke("GoalStart",0.3f);
		}
	}

	void GoalStart(){
		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
		GameObject.Find("mySound").GetComponent<MySound>().playSE(se_Treasure);

		Invoke("playGoalLogo",0f);	//タイミングをずらす
		// Snow starts 2.5 s after GoalStart, which is 2.8 s after the hit.
		Invoke("ParticlesStart",2.5f);	//タイミングをずらす

		//キラキラ
		iTween.MoveAdd (Flag1, iTween.Hash("z", 0.5f, "delay", Random.Range(0f,0.4f), "time", 0.5f, "islocal", true, "looptype", "pingPong", "easetype", "easeOutElastic" ));
		// Each flag gets its own random delay of 0 to 0.4 s, so the five 0.5 s elastic bobs of 0.5
		// local z units run out of step.
		iTween.MoveAdd (Flag2, iTween.Hash("z", 0.5f, "delay", Random.Range(0f,0.4f), "time", 0.5f, "islocal", true, "looptype", "pingPong", "easetype", "easeOutElastic" ));
		iTween.MoveAdd (Flag3, iTween.Hash("z", 0.5f, "delay", Random.Range(0f,0.4f), "time", 0.5f, "islocal", true, "looptype", "pingPong", "easetype", "easeOutElastic" ));
		iTween.MoveAdd (Flag4, iTween.Hash("z", 0.5f, "delay", Random.Range(0f,0.4f), "time", 0.5f, "islocal", true, "looptype", "pingPong", "easetype", "easeOutElastic" ));
		iTween.MoveAdd (Flag5, iTween.Hash("z", 0.5f, "delay", Random.Range(0f,0.4f), "time", 0.5f, "islocal", true, "looptype", "pingPong", "easetype", "easeOutElastic" ));
	}

	void playGoalLogo(){
		// This runs right after GoalStart, so the 3.5 s lid turn to local z -135 is still going
		// when the snow starts 2.5 s later.
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();

		//宝箱の蓋が開く
		iTween.RotateTo(Treasure_Chest_Up, iTween.Hash("z", -135, "islocal", true, "time", 3.5f,  "easetype", "easeInOutExpo") );
	}

	void ParticlesStart(){
		// An absent key reads as 1, so the snow plays unless another value has been saved.
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
