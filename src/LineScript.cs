/*
 * Runs a share and follow menu. Awake sets JA_OR_EN from the language check and reveals the open
 * button when LINE is ready; opening swaps that button for LinePanel, and closing swaps back under
 * the same cached flag. The send and follow actions log an analytics event before calling their
 * MyUtility kick; copy only kicks.
 */
using UnityEngine;

public class LineScript : MonoBehaviour {

	public GameObject LinePanel;
	public GameObject btnLineGO;
	public UITweener LinePanelTweener;

	private bool isLineReady;

	private MySound mySound;

	public string JA_OR_EN = "EN";
	// Use this for initialization
	void Awake () {
	
		if (MyUtility.isJP ())
			JA_OR_EN = "JA";

		isLineReady = MyUtility.isLineReady ();

		if (isLineReady) {
			NGUITools.SetActive (btnLineGO, true);
		}
	}

	void Start () {
		// Open and close play sounds through this, so calling them before Start or without a
		// mySound object throws.
		mySound = GameObject.Find ("mySound").GetComponent<MySound> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void actionLineMenuOpen() {

		MyUtility.PostAnalyticsEvent ("line", "btn", "line_btn");

		NGUITools.SetActiveSelf (LinePanel, true);
		NGUITools.SetActiveSelf (btnLineGO, false);
		mySound.playSE(mySound.se_common_btn);
	}

	public void actionLineMenuClose() {

		mySound.playSE(mySound.se_common_btn);
		NGUITools.SetActive (LinePanel, false);
		// Uses the readiness read in Awake, so the button stays hidden where it was never shown.
		if (isLineReady) {
			NGUITools.SetActive (btnLineGO, true);
		}
	}

	// ラインで送る
	public void actionLineSend() {

		MyUtility.PostAnalyticsEvent ("line", "btn", "line_send");

		MyUtility.KickLineSend ();
	}

	// テキストをコピー
	public void actionCopySentence() {

		MyUtility.KickCopySentence ();
	}

	// ラインアカウントを追加
	public void actionLineAddFriend() {

		MyUtility.PostAnalyticsEvent ("line", "btn", "line_add_friend");

		MyUtility.KickLineAddFriend ();
	}

	public void actionTwitterFollow() {

		MyUtility.PostAnalyticsEvent ("Twitter", "btn", "Twitter_add_friend");

		MyUtility.KickTwitterFollow ();
	}

	public void actionFaceBookFollow() {

		MyUtility.PostAnalyticsEvent ("FaceBook", "btn", "FaceBook_add_friend");

		MyUtility.KickFaceBookFollow ();
	}
	public void actionInstagramFollow() {

		MyUtility.PostAnalyticsEvent ("Instagram", "btn", "Instagram_add_friend");

		MyUtility.KickInstagramFollow ();
	}
}
