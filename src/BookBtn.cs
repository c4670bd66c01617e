/*
 * Makes sibling book buttons a single-choice group: selecting one disables its BtnNormal button,
 * lowers it to y = -3, resets every other BookBtn under the same parent, then reports its type to
 * titleScript.
 */
using UnityEngine;

public class BookBtn : MonoBehaviour {

	public GimmickSet.TYPE type;

	public TitleScript titleScript;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void actionBtnSelect() {

		transform.FindChild ("BtnNormal").GetComponent<UIButton> ().isEnabled = false;
		transform.localPosition = new Vector3 (transform.localPosition.x, -3f, transform.localPosition.z);
		// The search includes this button, hence the check below.
		BookBtn[] btnArray = transform.parent.GetComponentsInChildren<BookBtn> ();
		foreach (BookBtn btn in btnArray) {
			if (btn != this) {
				btn.actionBtnDeSelect();
			}
		}

		titleScript.onBookTypeSelected (type);
	}

	public void actionBtnDeSelect() {

		transform.FindChild ("BtnNormal").GetComponent<UIButton> ().isEnabled = true;
		transform.localPosition = new Vector3 (transform.localPosition.x, 0, transform.localPosition.z);
	}
}
