/*
 * Destroys its GameObject once its particle system's duration has passed after Start.
 */
using UnityEngine;

public class DestroyFx : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float time = gameObject.GetComponent<ParticleSystem>().duration;
		Invoke("Remove", time);
	}

	private void Remove()
	{
		Destroy(gameObject);
	}
}
