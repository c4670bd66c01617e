/*
 * On the first Gimmick-tagged hit, lets the board fall under physics, makes it the next Gimmick in
 * place of the striker and aims the orbit camera at it; no sound is played.
 */
using UnityEngine;

public class BoardCurveBase : MonoBehaviour {

	public GameObject Board;
	private bl_CameraOrbit1 cam;
	private bool isCollision;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();	
	}

	void OnCollisionEnter (Collision collision) {

		if (collision.gameObject.CompareTag("Gimmick") ) {
			if (!isCollision) {
				isCollision = true;
				Board.GetComponent<Rigidbody> ().isKinematic = false;
				Board.gameObject.tag = "Gimmick";
				collision.gameObject.tag = "Untagged";
				cam.tellTarget (Board);
			}
		}
	}
}
