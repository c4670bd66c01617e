/*
 * Keeps a separate ball frozen until a Gimmick-tagged object first hits this goal. The hit
 * releases the ball into physics and stops the music, and 1.8 s later the snow and goal logo play.
 * isCollision limits this to the first hit.
 */
using UnityEngine;

public class Goal12 : MonoBehaviour
{
	public GameObject Particles_Snow;	//パーティクルの指定
	public AudioClip se;
	public AudioClip se2;
	private bl_CameraOrbit1 cam;
	public GameObject Ball;	//ゴールを動かすので public
	private bool isCollision;

	void Start () {
		cam = GameObject.Find("Orbit Camera").GetComponent< bl_CameraOrbit1 >();

		// Setting the ball kinematic holds it still until OnCollisionEnter switches its physics
		// back on.
		Ball.gameObject.GetComponent<Rigidbody>().isKinematic = true;	//ボールの物理演算強制的に切る
	}

	//ゴールの当たり判定
	void OnCollisionEnter (Collision collision){
		//もしボールのタグが Gimmick なら
		if( (collision.gameObject.CompareTag("Gimmick")) && !isCollision){


			isCollision = true;
			GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
			collision.gameObject.tag = "Untagged";
			cam.tellTarget(Ball);

			GameObject.Find("mySound").GetComponent<MySound>().stopBGM();

			//物理演算解除
			Ball.gameObject.GetComponent<Rigidbody>().isKinematic = false;
			Ball.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0.00001f, 0), ForceMode.Impulse);

			Invoke("GoalStart1",0.6f);
		}
	}

	void GoalStart1(){
		// The two delays chain: 0.6 s plus 1.2 s puts GoalStart2 at 1.8 s after the hit.
		Invoke("GoalStart2",1.2f);
	}

	void GoalStart2(){
		if(PlayerPrefs.GetInt(Define.prefKeyShadow,1) == 1){
			Particles_Snow.GetComponent<ParticleSystem>().Play();
		}

		GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();
	}
}
