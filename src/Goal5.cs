/*
 * On the first hit by an object tagged "Gimmick", plays a sound, moves the tag to Flag, aims the
 * camera there and stops the BGM. After 0.6 s GoalStart1 plays se2 and lets physics move both
 * eggs. 1.2 s later GoalStart2 starts snow and the logo.
 */
using UnityEngine;

public class Goal5 : MonoBehaviour {

	public GameObject Flag;
	public GameObject Particles_Snow;
	public AudioClip se;
	public AudioClip se2;
	private bl_CameraOrbit1 cam;
	public GameObject Egg1;
	public GameObject Egg2;
	private bool isCollision;

	void Start()
	{
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&!isCollision) {
			isCollision = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Flag.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Flag);
			GameObject.Find ("mySound").GetComponent<MySound> ().stopBGM ();
			Invoke ("GoalStart1", 0.6f);
		}
	}

	void GoalStart1(){
		GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
		// Turning off isKinematic hands the eggs to the physics engine, so gravity and collisions
		// move them.
		Egg1.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		Egg2.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		Invoke ("GoalStart2", 1.2f);
	}

	void GoalStart2(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow, 1) == 1){
			Particles_Snow.GetComponent<ParticleSystem> ().Play ();
		}
		GameObject.Find ("mySound").GetComponent<MySound> ().playGoalLogo ();
	}
}
