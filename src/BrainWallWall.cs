/*
 * While isCollision is set, the object slides 8 units a second in local x; any collision clears it
 * after 0.05 s.
 */
using UnityEngine;

public class BrainWallWall : MonoBehaviour {

	public bool isCollision;

	void OnCollisionEnter (Collision collision) {
		Invoke ("Delay",0.05f);
	}
	void Delay () {
		isCollision = false;
	}

	void Update () {
		if (isCollision) {
			transform.localPosition += new Vector3 (8f*Time.deltaTime,0,0);
		}
	}
}
