/*
 * GimmickStart waits 0.8 seconds, then BallThrow launches the ball with an impulse up and toward
 * local minus x, frees the human to physics and moves the camera to the ball.
 */
using UnityEngine;

public class BasketStart : MonoBehaviour {
	private bl_CameraOrbit1 cam;
	public GameObject Ball;
	public GameObject human;

	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1>();
	}

	public void GimmickStart () {
		Invoke ("BallThrow", 0.8f);
	}

	public void BallThrow () {
		Ball.gameObject.tag = "Gimmick";
		Ball.GetComponent<Rigidbody> ().isKinematic = false;
		Ball.GetComponent<Rigidbody> ().AddRelativeForce (-0.00000075f, 0.00000325f, 0f, ForceMode.Impulse);
		human.GetComponent<Rigidbody> ().isKinematic = false;
		cam.tellTarget (Ball);
	}
}
