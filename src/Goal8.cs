/*
 * Inflates a balloon when a Gimmick-tagged object first hits this goal, then swaps it for the
 * flag. The hit retags, retargets the camera and stops the music, and 0.6 s later Push and Bloon
 * start their tweens. Bloon's completion calls GoalStart2, which moves Bar, shows Flag, hides
 * Bloon and plays snow; the logo follows 0.7 s later.
 */
using UnityEngine;

public class Goal8 : MonoBehaviour
{
	public GameObject Flag;	//ゴールを動かすので public
	public GameObject Push;
	public GameObject Bloon;
	public GameObject Bar;
	public GameObject Particles_Snow;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se2;
	public AudioClip se3;
	private bl_CameraOrbit1 cam;

	private bool isCollision;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){

		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision ){
			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			Flag.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Flag);

			GameObject.Find("mySound").GetComponent<MySound>().stopBGM();

			Invoke("GoalStart1",0.6f);	//ゴールスタート
		}
	}

	/// <summary>
	/// Push finishes at 3 s, but the 3.5 s balloon tween drives the next step, so GoalStart2 runs
	/// about 4.1 s after the hit.
	/// </summary>
	void GoalStart1(){
		//ゴールのディスクが動いて、支柱が引っ張られる
		iTween.MoveTo( Push, iTween.Hash("y", 0.15f, "time", 3f ,  "delay", 0.0f,  "easetype", "easeOutExpo",  "islocal", true) );

		//風船が膨らむ
		iTween.ScaleTo(Bloon, iTween.Hash("x", 7f, "y", 7f, "z", 7f, "time", 3.5f, "delay" , 0.0f, "easetype", "easeOutExpo", "islocal", true, "oncomplete", "GoalStart2", "oncompletetarget", gameObject ));	//islocalで位置とスケールを個別ではなく、基盤に合わせて動かせる

		GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);	//si-33
	}

	void GoalStart2(){

		//チータの高さを合わせる
		Bar.transform.localPosition = new Vector3(0.75f, 4.25f, 0f);

		//星を表示
		Flag.SetActive(true);

		Bloon.SetActive(false);	//風船が見えなくなる

		GameObject.Find("mySound").GetComponent<MySound>().playSE(se3);	//si-32

		// The logo follows at about 4.8 s after the hit.
		Invoke("GoalStart3", 0.7f);

		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}

	void GoalStart3(){
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();
	}
}
