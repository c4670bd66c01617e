/*
 * On the first Gimmick-tagged hit, sets the wall's BrainWallWall flag so it starts sliding, makes
 * the wall the next Gimmick in place of the striker, aims the camera at it and plays both sounds.
 */
using UnityEngine;

public class BrainWall : MonoBehaviour {

	public GameObject Wall;
	private bl_CameraOrbit1 cam;
	private bool isCollision;
	public AudioClip se;
	public AudioClip se2;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Wall.GetComponent<BrainWallWall> ().isCollision = true;
				Wall.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Wall);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se);
				GameObject.Find ("mySound").GetComponent<MySound> ().playSE (se2);
		}
	}
}
}
