/*
 * Links one gimmick to the next. When the exact object stored in prev hits while tagged Gimmick,
 * this object takes the tag, the camera is retargeted to it, and any attack method on its
 * components is called.
 */
using UnityEngine;

public class CameraTargetSender : MonoBehaviour {

	private bl_CameraOrbit1 camera;
	public GameObject prev;
	public GameObject next;
		
	// Use this for initialization
	void Start () {
		GameObject camObj = GameObject.Find ("Orbit Camera");
		if(camObj != null){
			camera = camObj.GetComponent<bl_CameraOrbit1> ();
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.CompareTag("Gimmick") && prev == collision.gameObject) 
		{
			gameObject.tag = "Gimmick";
			collision.gameObject.tag = "Untagged";
			camera.tellTarget (gameObject);
			SendMessage ("attack", SendMessageOptions.DontRequireReceiver);
		}
	}




}
