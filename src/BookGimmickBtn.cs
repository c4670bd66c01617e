using UnityEngine;

public class BookGimmickBtn : MonoBehaviour {

	public TitleScript titleScript;

	public GimmickSet.TYPE type;

	public string gsname;

	public string icon;
	// Use this for initialization
	void Start () {

		// When icon is empty the sprite set in the scene is kept.
		if (!string.IsNullOrEmpty (icon)) {
			transform.Find ("Frame/Icon").GetComponent<UISprite> ().spriteName = icon;
		}
	}

	public void click() {

		// Without a titleScript the selection is never reported.
		if (titleScript != null) {

			titleScript.onBookGimmickBtnSelected (type, gsname);
		}
	}
		
	// Update is called once per frame
	void Update () {
	
	}
}
