using UnityEngine;

public class PleaseListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PleaseNow() {

		MyDebug.Log ("PleaseNow");

		// Stores the same flag as PleaseNever, so answering now also keeps the prompt from
		// returning.
		PlayerPrefs.SetInt (Define.prefKeyPleaseNever, 1);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Only logs; no preference is saved, so the prompt can appear again.
	/// </summary>
	public void PleaseRater() {

		MyDebug.Log ("PleaseRater");
	}

	public void PleaseNever() {

		MyDebug.Log ("PleaseNever");

		PlayerPrefs.SetInt (Define.prefKeyPleaseNever, 1);
		PlayerPrefs.Save ();
	}

}
