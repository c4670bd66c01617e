/*
 * Runs a one-time goal sequence when an object tagged "Gimmick" first hits this object. The hit
 * plays a sound, moves the "Gimmick" tag from the hitting object onto the Gimmick field, and
 * points the orbit camera at it. 0.3 s later GoalStart stops the BGM, plays the logo, spins the
 * fan and three flags forever, and raises Flag. When that raise ends, iTween calls RotationStart,
 * which bobs Flag and may start snow.
 */
using UnityEngine;

// ゴールが回転
public class Goal3 : MonoBehaviour {

	public GameObject Fan;
	public GameObject Flag;
	public GameObject Flag1;
	public GameObject Flag2;
	public GameObject Flag3;
	public GameObject Gimmick;
	private bl_CameraOrbit1 cam;
	public GameObject Particles_Snow;
	public AudioClip se;
	public AudioClip se2;

	/// <summary>
	/// Set on the first qualifying hit and never cleared, so later hits do nothing.
	/// </summary>
	private bool isCollision;

	void Start(){
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&!isCollision) {
			isCollision = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Gimmick.gameObject.tag = "Gimmick";
			// Untagging the hitting object means its later contacts fail the tag check.
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Gimmick);
			Invoke ("GoalStart", 0.3f);
		}
	}

	void GoalStart(){
		GameObject.Find ("mySound").GetComponent<MySound> ().stopBGM ();
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
		GameObject.Find ("mySound").GetComponent<MySound> ().playGoalLogo();
		iTween.RotateTo(Fan, iTween.Hash("y",1080f, "islocal", true, "time",0.2f, "easetype","linear","looptype","loop"));//"time"：必須の要素。移動にかかる時間を指定。
		// oncompletetarget sends the RotationStart callback to this script, since the tween runs
		// on Flag.
		iTween.MoveTo(Flag,iTween.Hash("y", 16f, "islocal", true, "time", 3f, "easetype","easeInOutQuart" , "oncomplete","RotationStart" , "oncompletetarget",gameObject)); 
		iTween.RotateTo(Flag1, iTween.Hash("x", 720f, "islocal", true, "time", 3f, "easetype","linear","looptype","loop"));
		iTween.RotateTo(Flag2, iTween.Hash("y", 720f, "islocal", true, "time", 4.5f, "easetype","linear","looptype","loop"));
		iTween.RotateTo(Flag3, iTween.Hash("z", 720f, "islocal", true, "time", 6f, "easetype","linear","looptype","loop"));
	}

	void RotationStart(){
		// Flag has just reached local y 16, so it swings to 12 and back, 1.2 s per leg.
		iTween.MoveTo(Flag,iTween.Hash("y", 12f, "islocal", true, "time", 1.2f, "easetype","easeInOutCubic" , "looptype","pingpong")); 
		ParticlesStart ();
	}

	void ParticlesStart(){
		// Defaults to 1, so snow plays when the key was never saved.
		if(PlayerPrefs.GetInt(Define.prefKeyShadow, 1) == 1){
			Particles_Snow.GetComponent<ParticleSystem> ().Play ();
		}
	}

}
