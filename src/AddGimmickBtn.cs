using UnityEngine;

public class AddGimmickBtn : MonoBehaviour {

	public TitleScript titleScript;

	// Use this for initialization
	void Start () {

		// The frame sprite depends on locale, so the child "Frame" must carry a UISprite.
		if (MyUtility.isJP ()) {
			transform.FindChild ("Frame").GetComponent<UISprite> ().spriteName = "btn_reward_thumb";
		} else {
			transform.FindChild ("Frame").GetComponent<UISprite> ().spriteName = "btn_thumb_reward_en";
		}
	}

	public void click() {

		// Without a titleScript the click is ignored.
		if (titleScript != null)
			titleScript.actionRewardVideoDialogOpen ();
	}

	// Update is called once per frame
	void Update () {
	
	}

}
