/*
 * Turns a pivot and raises a spinning flag when a Gimmick-tagged object first hits this goal.
 * Start places Point and Flag in their starting pose with zero-time tweens. The hit moves the
 * Gimmick tag to Goal, retargets the camera and plays sounds. It also launches tweens, and the
 * last one's completion callback starts FlagBody's endless bob.
 */
using UnityEngine;

public class Goal13 : MonoBehaviour
{
	public GameObject Goal;	//ゴールを動かすので public
	public GameObject Flag;
	public GameObject FlagBody;
	public GameObject FlagBody2;
	public GameObject Particles_Snow;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se2;
	private bl_CameraOrbit1 cam;
	private bool isRotation;
	private int speed;
	public GameObject Point;	//回転させる中心点

	private bool isCollision;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();

		// A time of 0 applies these poses at once: Point at y 0, and Flag at local y 10 with zero
		// x and y scale.
		iTween.RotateTo(Point, iTween.Hash("y", 0, "time", 0, "islocal", true) );
		iTween.MoveTo(Flag, iTween.Hash("y", 10, "time", 0, "islocal", true) );
		iTween.ScaleTo(Flag, iTween.Hash("x", 0, "y", 0, "time", 0, "islocal", true) );
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){
			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se2);
			Goal.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Goal);

			Invoke("GoalStart",0.3f);

			isRotation = true;

			GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
			GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();

			iTween.RotateTo(Point, iTween.Hash("y", -112, "time", 1.9f, "islocal", true, "easetype", "easeOutCubic" ));
			iTween.MoveTo(Flag, iTween.Hash("y", 7.5f, "time", 4, "islocal", true, "easetype", "easeOutBack", "delay", 0.7f));
			iTween.ScaleTo(Flag, iTween.Hash("x", 2f, "y", 2f, "time", 4f, "islocal", true, "easetype", "easeOutCubic", "delay", 0.7f) );
			// 1800 degrees is five full turns. After the 0.7 s delay plus the 4 s tween, UpAndDown
			// is called on this object about 4.7 s after the hit.
			iTween.RotateTo(Flag, iTween.Hash("z", 1800, "time", 4, "islocal", true, "easetype", "easeOutExpo", "delay", 0.7f, "oncomplete", "UpAndDown", "oncompletetarget", gameObject) );		//まったりスピードアップ
		}
	}

	void UpAndDown(){
		// Moves back and forth between the current height and local y 0.2, 0.5 s each way, without
		// end.
		iTween.MoveTo(FlagBody, iTween.Hash("y", 0.2f, "time", 0.5f, "islocal", true, "easetype", "linear", "looptype", "pingpong"));
	}




	void GoalStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
