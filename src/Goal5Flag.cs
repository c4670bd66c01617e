/*
 * Spins around world up at 120 degrees per second, one turn every 3 s.
 */
using UnityEngine;

public class Goal5Flag : MonoBehaviour
{
	void Update(){	//左回りに針が回転
		transform.Rotate(Vector3.up * Time.deltaTime * 120f, Space.World);	//120
	}
}
