/*
 * Wires neighbouring gimmicks together. connectPrevObject stores the previous gimmick's last
 * object as prev on this gimmick's first object's CameraTargetSender. connectNextObject stores the
 * next gimmick's first object as next on the last object's sender.
 */
using UnityEngine;

public class Gimmick : MonoBehaviour {

	public GameObject firstObject;	// ギミックの一番始めに動き出すオブジェクト
	public GameObject lastObject;	// ギミックの一番最後に動き出すオブジェクト
	private bl_CameraOrbit1 cam;	// カメラプレハブ内のbl_CameraOrbit1スクリプト（カメラ回転操作関連）

	// Use this for initialization
	void Start () {
		GameObject camObj = GameObject.Find ("Orbit Camera");
		if(camObj != null){
			cam = camObj.GetComponent<bl_CameraOrbit1> ();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//　前ギミックの最後に動き出すオブジェクトをfirstObjクラスのprevに代入
	public void connectPrevObject(GameObject prevLastObject){
		if(firstObject != null) {
			// firstObject must carry a CameraTargetSender, since the GetComponent result is used
			// without a check.
			firstObject.GetComponent<CameraTargetSender>().prev = prevLastObject;
		}
	}

	//　次ギミックの最初に動き出すオブジェクトをlastObjクラスのnextに代入
	public void connectNextObject(GameObject nextFirstObject){
		if(lastObject != null) {
			lastObject.GetComponent<CameraTargetSender>().next = nextFirstObject;
		}
	}
}
