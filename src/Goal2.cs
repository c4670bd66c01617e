/*
 * Launches a rocket after a Gimmick-tagged object first hits this goal. The tag moves to Flag and
 * the camera is pointed at Flag. 0.3 s later the music stops, the rocket rises with fire and
 * sound, and snow follows.
 */
using UnityEngine;

public class Goal2 : MonoBehaviour
{
	public GameObject Rocket;	//ゴールを動かすので public
	public GameObject Flag;	//ゴールを動かすので public
	private bl_CameraOrbit1 cam;

	public GameObject Particles_Snow;	//パーティクルの指定
	public GameObject Particles_Fire;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se_fire;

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
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Flag);

			Invoke("GoalStart",0.3f);
		}
	}

	void GoalStart(){
		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();

		Invoke("playGoalLogo",0f);	//タイミングをずらす
		// Snow begins 3 s after GoalStart, which is 3.3 s after the hit.
		Invoke("ParticlesStart",3f);	//タイミングをずらす
	}


	void playGoalLogo(){
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();

		// The rocket climbs to local y 200 over 7.5 s, and then the oncomplete callback on this
		// object calls RocketRemove to deactivate it.
		iTween.MoveTo( Rocket, iTween.Hash("y", 200, "islocal", true, "time", 7.5f, "easetype", "easeInOutExpo", "oncomplete", "RocketRemove", "oncompletetarget", gameObject ) );
		Particles_Fire.SetActive(true);	//炎を大きくする

		GameObject.Find("mySound").GetComponent<MySound>().playSE(se_fire);
	}


	void ParticlesStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}

	void RocketRemove(){
		Rocket.SetActive(false);
	}

	void SeFireStart(){

	}
}
