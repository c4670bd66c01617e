/*
 * On the first collision with an object tagged "Gimmick", plays a sound, moves that tag onto Flag
 * and points the orbit camera at it, then runs a timed chain through Invoke and iTween callbacks:
 * BGM stops, the lid opens, stars burst, and the goal logo plays while Flag rises.
 */
using UnityEngine;

public class Goal1 : MonoBehaviour {
	public GameObject Flag;
	public GameObject Flag2;
	public GameObject Lid;
	private bl_CameraOrbit1 cam;
	public GameObject Particles_Snow;
	public GameObject Particle_Star;

	public AudioClip se;

	private bool isCollision;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.CompareTag("Gimmick")){
			// This flag is never reset, so only the first hit starts the sequence.
			if(!isCollision){
				isCollision = true;
				//サウンド処理
				GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
				Flag.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget(Flag);
				Invoke("GoalStart",0.3f);
			}
		}
	}

	void GoalStart(){
		//サウンド処理
		GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
		iTween.RotateTo(Lid,iTween.Hash("x",130f,"islocal",true,"time",1.8f,"easetype","easeOutQuad"));
		Invoke("ParticleStarStart",0.3f);
		Invoke("playGoalLogo",0.5f);

	}

	void playGoalLogo(){
		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();
		float delayTime = 0.6f;
		iTween.MoveTo(Flag,iTween.Hash("time",delayTime));
		// The rise is delayed 0.6s and lasts 2s, so it ends at 2.6s and calls ParticlesStart;
		// Flag2 scales at that same moment.
		iTween.MoveTo(Flag,iTween.Hash("y",10f,"islocal",true,"time",2f,"easetype","easeOutQuad","delay",delayTime,"oncomplete","ParticlesStart","oncompletetarget",this.gameObject));
		iTween.ScaleTo(Flag2,iTween.Hash("z",1f,"islocal",true,"time",0.4f,"easetype","easeOutExpo","delay",2.6f));
	}
	void ParticleStarStart(){
		// With no stored value this defaults to 1, so particles play unless the setting was
		// changed.
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particle_Star.GetComponent<ParticleSystem>().Play();
		}
	}

	void ParticlesStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}
	}
}
