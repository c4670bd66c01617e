/*
 * On the first hit by an object tagged "Gimmick", plays a sound, stops the BGM and shows the logo.
 * It hands the "Gimmick" tag to Goal and aims the camera there. It then turns four panels back to
 * local angle 0, one after another. Snow follows 0.3 s later, and Update spins Goal with growing
 * speed.
 */
using UnityEngine;

public class Goal4 : MonoBehaviour {

	public GameObject Goal;
	public GameObject Particles_Snow;
	public AudioClip se;
	public AudioClip se2;
	private bl_CameraOrbit1 cam;
	private bool isRotation;
	/// <summary>
	/// Starts at 0, so Goal speeds up from rest.
	/// </summary>
	private int speed;
	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;

	private bool isCollision;

	void Start()
	{
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("Gimmick")&&!isCollision) {
			isCollision = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
			Goal.gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			cam.tellTarget (Goal);
			Invoke ("GoalStart", 0.3f);
			isRotation = true;
			GameObject.Find ("mySound").GetComponent<MySound> ().stopBGM ();
			GameObject.Find ("mySound").GetComponent<MySound> ().playGoalLogo ();

			// The delays 0, 0.5, 1 and 1.5 s and the times 2.5, 2.3, 2.1 and 1.9 s make the panels
			// finish at 2.5, 2.8, 3.1 and 3.4 s.
			iTween.RotateTo(panel4, iTween.Hash("z",0.0f, "time",2.5f, "delay",0f, "easetype","linear","islocal",true));//"time"：必須の要素。移動にかかる時間を指定。

			iTween.RotateTo(panel3, iTween.Hash("x",0.0f, "time",2.3f, "delay",0.5f, "easetype","linear","islocal",true));//"time"：必須の要素。移動にかかる時間を指定。

			iTween.RotateTo(panel2, iTween.Hash("z",0.0f, "time",2.1f, "delay",1f, "easetype","linear","islocal",true));//"time"：必須の要素。移動にかかる時間を指定。

			iTween.RotateTo(panel1, iTween.Hash("x",0.0f, "time",1.9f, "delay",1.5f, "easetype","linear","islocal",true));//"time"：必須の要素。移動にかかる時間を指定。
		}
	}

	void GoalStart(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow, 1) == 1){
			Particles_Snow.GetComponent<ParticleSystem> ().Play ();
		}
	}


	void Update () {
		if (isRotation) {
			// The cap is checked before the step, so the stored speed can reach 455. The speed
			// used is never above 450 degrees per second, which it hits after 90 frames.
			if (speed > 450)
				speed = 450;
			Goal.transform.Rotate (Vector3.up * Time.deltaTime * speed);
			speed += 5;
		}

	}
}
