/*
 * Drives the Game scene. calcGimmickSet receives the finished drawn path, and cutPath turns that
 * cell sequence into a list of GimmickSetData. createWorld then instantiates one GimmickSet per
 * entry in order, links neighbours and switches to EDIT. The state field and isCountingDown decide
 * which of tap, play, trash and edit may run, and every state change is followed by
 * updateDisplayUI. getWorldData turns the live sets back into data, which is used for saving and
 * for rebuilding after stop or edit. loadGimmickProcessCompleted chooses between rebuilding,
 * loading a save slot or starting to draw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Game シーンの進行役。描いた道をギミックセットに切り分けて並べ、編集・再生・停止・削除・保存と読み込みを受け持つ。
/// </summary>
public class GameController : MonoBehaviour {

	public enum STATE {
		WRITE,			// 道を描く
		DELETING,		// ギミックを消している
		CREATE,			// ギミックを並べている
		EDIT,			// ギミックを選ぶ
		CAMERA_AUTO,	// 再生中（カメラ自動）
		CAMERA_MANUAL	// 再生中（カメラ手動）
	}

	public STATE state = STATE.WRITE;
	/// <summary>
	/// allowFF is cleared by play and set once playTime reaches FF_UNLOCK_SEC. Update refreshes the
	/// UI only on that change.
	/// </summary>
	public bool allowFF;

	public GameObject gimmickSetPrefab;
	public Light sceneLight;

	/// <summary>
	/// These three are found in Awake by root name. mySound is found in Start, so anything that
	/// plays a sound must not run before Start.
	/// </summary>
	private UIScript uiScript;
	private TouchController3 touchController;
	private bl_CameraOrbit1 cameraOrbit;
	private MySound mySound;

	// 道の順に並んだギミックセット
	private List<GimmickSet> gimmickSets = new List<GimmickSet>();
	// 停止したあとに作り直すワールド
	private WorldData worldToRebuild;
	/// <summary>
	/// playTime grows only while playing and restarts at 0 on each play. Time.deltaTime follows
	/// Time.timeScale.
	/// </summary>
	private float playTime;
	/// <summary>
	/// isCountingDown is true during the trash countdown and makes tap, play and trash return
	/// without acting.
	/// </summary>
	private bool isCountingDown;

	void Awake () {
		uiScript = GameObject.Find ("GameUI").GetComponent<UIScript> ();
		touchController = GameObject.Find ("TouchController").GetComponent<TouchController3> ();
		cameraOrbit = GameObject.Find ("Orbit Camera").GetComponent<bl_CameraOrbit1> ();

		// カメラの Start より前に設定する
		if (PlayerPrefs.GetInt (Define.prefKeyStageSizeSmall, 1) == 1) {
			cameraOrbit.setStageSize (bl_CameraOrbit1.STAGE_SIZE.S);
		} else {
			cameraOrbit.setStageSize (bl_CameraOrbit1.STAGE_SIZE.L);
		}
		if (sceneLight != null) {
			sceneLight.shadows = PlayerPrefs.GetInt (Define.prefKeyShadow, 1) == 1 ? LightShadows.Soft : LightShadows.None;
		}
	}

	void Start () {
		mySound = GameObject.Find ("mySound").GetComponent<MySound> ();
	}

	void Update () {
		if (state == STATE.CAMERA_AUTO || state == STATE.CAMERA_MANUAL) {
			playTime += Time.deltaTime;
			// 一定時間遊んだら早送りボタンを出す
			if (!allowFF && playTime >= Define.FF_UNLOCK_SEC) {
				allowFF = true;
				uiScript.updateDisplayUI ();
			}
			if (state == STATE.CAMERA_AUTO) {
				// In auto mode the camera target is updated every frame.
				cameraOrbit.setCameraTarget ();
			}
		}
	}

	//
	// 道を描く
	//
	public void updateWritePosition (bool isDisplay, Vector2 screenPos) {
		uiScript.updateWriteFinger (isDisplay, screenPos);
	}

	public void updateWriteBtnState (bool undoEnabled, bool fixEnabled, bool isDisplay) {
		uiScript.updateWriteDisplayUI (undoEnabled, fixEnabled, isDisplay);
	}

	public void extendLine () {
		mySound.playSE (mySound.se_extendLine);
	}

	/// <summary>
	/// 確定した道（道順の MyQuad、交差するマスは 2 回並ぶ）をギミックセットに切り分けて並べる。
	/// </summary>
	public void calcGimmickSet (List<MyQuad> quads) {
		List<GimmickSetData> list = cutPath (quads);
		cameraOrbit.setCameraFromWriteToEdit ();
		StartCoroutine (createWorld (list, false));
	}

	/// <summary>
	/// 道を切り分ける。最初のマスは START、最後は GOAL、交差は INTER、続くカーブ 2 つは
	/// 同じ向きなら UTURN、逆なら CRANK、ひとつなら CURVE、まっすぐが続くところは STRAIGHT。
	/// </summary>
	public static List<GimmickSetData> cutPath (List<MyQuad> quads) {
		List<GimmickSetData> list = new List<GimmickSetData> ();
		Dictionary<MyQuad, string> interNames = new Dictionary<MyQuad, string> ();
		// Each pass consumes one or more cells in path order. Example: six cells (start, straight,
		// straight, clockwise curve, clockwise curve, goal) give START, STRAIGHT of length 2,
		// UTURN of length 2 and GOAL. One cell gives only START, and an empty list gives nothing.
		int last = quads.Count - 1;
		int i = 0;
		while (i <= last) {
			MyQuad q = quads [i];
			// 進んでくる向き
			DIRECTION dir = MyQuad.getInverseDirection (q.fromto1.from);
			if (i == 0) {
				// START takes the outgoing direction fromto1.to; every other entry uses the
				// incoming direction computed above.
				list.Add (new GimmickSetData (GimmickSet.TYPE.START, q.x, q.z, q.fromto1.to, true, 1, firstGsname (GimmickSet.TYPE.START, 1)));
				i++;
			} else if (i == last) {
				list.Add (new GimmickSetData (GimmickSet.TYPE.GOAL, q.x, q.z, dir, true, 1, firstGsname (GimmickSet.TYPE.GOAL, 1)));
				i++;
			} else if (q.fromtoCount == 2) {
				// 1 回目は上側、2 回目は同じギミックの下側
				bool firstPass = !interNames.ContainsKey (q);
				if (firstPass) {
					interNames [q] = firstGsname (GimmickSet.TYPE.INTER, 1);
				} else {
					dir = MyQuad.getInverseDirection (q.fromto2.from);
				}
				list.Add (new GimmickSetData (GimmickSet.TYPE.INTER, q.x, q.z, dir, firstPass, 1, interNames [q]));
				i++;
			} else if (MyQuad.isCurve (q)) {
				bool clockwise = MyQuad.isCurveClockwise (q);
				// The second curve must come before the last cell, so the goal is never folded
				// into a UTURN or CRANK.
				if (i + 1 < last && MyQuad.isCurve (quads [i + 1])) {
					GimmickSet.TYPE type = MyQuad.isCurveClockwise (quads [i + 1]) == clockwise ? GimmickSet.TYPE.UTURN : GimmickSet.TYPE.CRANK;
					list.Add (new GimmickSetData (type, q.x, q.z, dir, clockwise, 2, firstGsname (type, 2)));
					i += 2;
				} else {
					list.Add (new GimmickSetData (GimmickSet.TYPE.CURVE, q.x, q.z, dir, clockwise, 1, firstGsname (GimmickSet.TYPE.CURVE, 1)));
					i++;
				}
			} else {
				int start = i;
				// A straight run stops at a non-straight cell, before the last cell, or after
				// STRAIGHT_LENGTH_MAX cells.
				while (i < last && i - start < GimmickSetUtility.STRAIGHT_LENGTH_MAX && MyQuad.isStraight (quads [i])) {
					i++;
				}
				int length = i - start;
				list.Add (new GimmickSetData (GimmickSet.TYPE.STRAIGHT, q.x, q.z, dir, true, length, firstGsname (GimmickSet.TYPE.STRAIGHT, length)));
			}
		}
		return list;
	}

	/// <summary>
	/// 最初に置くギミック。FIRST_GSNAMES のうち使えるもの（ストレートはその長さに置けるもの）から選ぶ。
	/// </summary>
	static string firstGsname (GimmickSet.TYPE type, int length) {
		string[] firsts;
		switch (type) {
		case GimmickSet.TYPE.START:		firsts = GimmickSetDefine.FIRST_GSNAMES_START; break;
		case GimmickSet.TYPE.GOAL:		firsts = GimmickSetDefine.FIRST_GSNAMES_GOAL; break;
		case GimmickSet.TYPE.STRAIGHT:	firsts = GimmickSetDefine.FIRST_GSNAMES_STRAIGHT; break;
		case GimmickSet.TYPE.CURVE:		firsts = GimmickSetDefine.FIRST_GSNAMES_CURVE; break;
		case GimmickSet.TYPE.CRANK:		firsts = GimmickSetDefine.FIRST_GSNAMES_CRANK; break;
		case GimmickSet.TYPE.UTURN:		firsts = GimmickSetDefine.FIRST_GSNAMES_UTURN; break;
		default:						firsts = GimmickSetDefine.FIRST_GSNAMES_INTER; break;
		}
		// For straights, which sets are usable depends on the run length; other types check
		// usability by type alone.
		List<GimmickSetDefine.GimmickSetParam> usable = type == GimmickSet.TYPE.STRAIGHT
			? GimmickSetUtility.Instance.getUsableStraightGimmickSets (length)
			: GimmickSetUtility.Instance.getUsableGimmickSets (type, false);
		List<string> candidates = new List<string> ();
		foreach (string gsname in firsts) {
			if (usable.Exists (p => p.gsname == gsname)) {
				candidates.Add (gsname);
			}
		}
		// If no preferred name is usable, any usable set is a candidate. If none is usable either,
		// the first preferred name is returned anyway.
		if (candidates.Count == 0) {
			foreach (GimmickSetDefine.GimmickSetParam p in usable) {
				candidates.Add (p.gsname);
			}
		}
		if (candidates.Count == 0) {
			return firsts [0];
		}
		// Random.Range with int bounds excludes the upper one, so every candidate is equally
		// likely.
		return candidates [Random.Range (0, candidates.Count)];
	}

	/// <summary>
	/// データの順にギミックセットを作って並べ、道の順につなぎ、EDIT にする。
	/// quick のときは作る様子を見せずにすぐ並べる。
	/// </summary>
	private IEnumerator createWorld (List<GimmickSetData> list, bool quick) {
		// Touch stays off after this, even in EDIT; only changeToWrite turns it back on.
		touchController.touchDisable ();
		state = STATE.CREATE;
		uiScript.updateDisplayUI ();
		if (!quick) {
			mySound.playSELoopCreateGimmick ();
		}

		Dictionary<string, GimmickSet> interMasters = new Dictionary<string, GimmickSet> ();
		foreach (GimmickSetData data in list) {
			GameObject go = Instantiate (gimmickSetPrefab, new Vector3 (data.x * 10f, 0f, data.z * 10f), Quaternion.identity);
			GimmickSet gs = go.GetComponent<GimmickSet> ();
			gs.setFields (data.type, data.x, data.z, data.dir, data.is_first_curve_clockwise, data.length, data.gsname);
			// The set is listed before its first gimmick is chosen, so the list keeps path order.
			gimmickSets.Add (gs);

			// 交差の 2 つ目は 1 つ目に従う
			if (data.type == GimmickSet.TYPE.INTER) {
				// Both halves of an intersection share the cell, so "x,z" pairs them. The first
				// pass becomes the master and the second is attached as its slaveGS.
				string key = data.x + "," + data.z;
				if (data.is_first_curve_clockwise) {
					interMasters [key] = gs;
				} else if (interMasters.ContainsKey (key)) {
					interMasters [key].slaveGS = gs;
				}
			}

			// The loop waits for each set to finish choosing before making the next, so sets
			// appear one by one.
			yield return gs.StartCoroutine (gs.selectFirstGimmickAsync (quick));
			if (!quick) {
				for (int j = 0; j < Define.createGimmickAnimationFrame; j++) {
					yield return null;
				}
			}
		}
		// Links are made only after every set exists, because each link needs the next set's
		// firstObject.
		linkGimmickSets ();

		if (!quick) {
			mySound.stopSELoopCreateGimmick ();
		}
		foreach (GimmickSet gs in gimmickSets) {
			gs.showDispHitAreas ();
		}
		state = STATE.EDIT;
		uiScript.updateDisplayUI ();
		// 道を確定したとき、説明 1 が出ていれば説明 2 に替える
		if (!quick && uiScript.BasicPanel.transform.Find (uiScript.JA_OR_EN + "/Bottom/Explain1").gameObject.activeSelf) {
			uiScript.showExplain2 ();
		}
	}

	// 道の順に、前のセットの最後と次のセットの最初をつなぐ
	private void linkGimmickSets () {
		// Each neighbouring pair is joined in both directions: (0,1), (1,2) and so on. Zero or one
		// set makes no links.
		for (int i = 0; i + 1 < gimmickSets.Count; i++) {
			gimmickSets [i].connectNextObject (gimmickSets [i + 1].firstObject);
			gimmickSets [i + 1].connectPrevObject (gimmickSets [i].lastObject);
		}
	}

	//
	// ギミックを選ぶ
	//
	public void gimmickSetTapped (GimmickSet gs) {
		if (state != STATE.EDIT || isCountingDown) {
			return;
		}
		blinkStopAll ();
		gs.blinkStart ();
		// Only one set blinks at a time; its choices go to the UI before the selector opens.
		uiScript.selectableData = gs.getSelectableData ();
		uiScript.showSelector ();
	}

	public void reselectGimmickSet (SelectableData data) {
		GimmickSet gs = data.selfGimmickSet;
		gs.tap (data);
		if (gs.slaveGS != null) {
			// The slave gets the same choice, so both passes of an intersection show the same
			// gimmick.
			gs.slaveGS.tap (data);
		}
		// Relinking after a new choice makes the links follow the objects the sets now hold.
		linkGimmickSets ();
	}

	public void blinkStopAll () {
		foreach (GimmickSet gs in gimmickSets) {
			gs.blinkStop ();
		}
	}

	public void hideSelectorIfAppear () {
		if (uiScript.BasicPanel.transform.Find (uiScript.JA_OR_EN + "/Selector").gameObject.activeSelf) {
			uiScript.hideSelector ();
		}
	}

	//
	// 読み込みが終わったとき（シーンに入ったときと、停止したあと）
	//
	public void loadGimmickProcessCompleted () {
		// The path is the save directory, prefix and slot number followed by the data suffix; no
		// separator is added between the parts.
		string dataPath = savedDataPath (Define.saved_index) + Define.fname_suffix_data;
		// isBackToLoading is always cleared here. A rebuild also needs worldToRebuild, which only
		// this controller's stop sets.
		bool backFromPlay = Define.isBackToLoading && worldToRebuild != null;
		Define.isBackToLoading = false;
		if (backFromPlay) {
			StartCoroutine (createWorld (worldToRebuild.gimmickset_data_list, true));
		} else if (Define.saved_index >= 1 && Define.saved_index <= 3 && File.Exists (dataPath)) {
			WorldData world = JsonUtility.FromJson<WorldData> (File.ReadAllText (dataPath));
			cameraOrbit.setCameraFromWriteToEdit ();
			StartCoroutine (createWorld (world.gimmickset_data_list, true));
		} else {
			changeToWrite ();
		}
	}

	private void changeToWrite () {
		state = STATE.WRITE;
		touchController.touchEnable ();
		cameraOrbit.setCameraFromEditToWrite ();
		uiScript.updateDisplayUI ();
	}

	//
	// 再生
	//
	public void play () {
		if (state != STATE.EDIT || isCountingDown) {
			return;
		}
		hideSelectorIfAppear ();
		blinkStopAll ();
		foreach (GimmickSet gs in gimmickSets) {
			gs.hideDispHitAreas ();
		}
		state = STATE.CAMERA_AUTO;
		allowFF = false;
		playTime = 0f;
		cameraOrbit.setCameraFromEditToPlay ();
		foreach (GimmickSet gs in gimmickSets) {
			gs.playStart ();
		}
		// The played-games counter is read, incremented and saved at once.
		PlayerPrefs.SetInt (Define.prefKeyHowManyGames, PlayerPrefs.GetInt (Define.prefKeyHowManyGames, 0) + 1);
		PlayerPrefs.Save ();
		uiScript.updateDisplayUI ();
	}

	/// <summary>
	/// 再生をやめる。動いたギミックは捨て、ローディングのあと同じワールドを作り直す。
	/// </summary>
	public void stop () {
		// stop neither rebuilds nor changes state itself. It records the world and sets
		// isBackToLoading, and the rebuild happens when loadGimmickProcessCompleted next runs.
		Time.timeScale = 1.0f;
		mySound.changePicth (1.0f);
		Define.isBackToLoading = true;
		// The world must be captured before destroyGimmickSets, which empties the list
		// getWorldData reads.
		worldToRebuild = getWorldData ();
		destroyGimmickSets ();
		cameraOrbit.setCameraFromPlayToEdit ();
	}

	// ローディング画面を出さずに再生から EDIT に戻る
	public void edit () {
		if (state != STATE.CAMERA_AUTO && state != STATE.CAMERA_MANUAL) {
			return;
		}
		Time.timeScale = 1.0f;
		mySound.changePicth (1.0f);
		WorldData world = getWorldData ();
		destroyGimmickSets ();
		cameraOrbit.setCameraFromPlayToEdit ();
		// Unlike stop, edit rebuilds at once, in quick mode.
		StartCoroutine (createWorld (world.gimmickset_data_list, true));
	}

	/// <summary>
	/// Neither camera switch checks the current state.
	/// </summary>
	public void changeAuto () {
		state = STATE.CAMERA_AUTO;
		cameraOrbit.setCameraFromManualToAuto ();
		uiScript.updateDisplayUI ();
	}

	public void changeManual () {
		state = STATE.CAMERA_MANUAL;
		cameraOrbit.setCameraFromAutoToManual ();
		uiScript.updateDisplayUI ();
	}

	private void destroyGimmickSets () {
		foreach (GimmickSet gs in gimmickSets) {
			Destroy (gs.gameObject);
		}
		gimmickSets.Clear ();
	}

	//
	// 全部消す
	//
	public void trash () {
		if (state != STATE.EDIT || isCountingDown) {
			return;
		}
		hideSelectorIfAppear ();
		StartCoroutine (trashAsync ());
	}

	private IEnumerator trashAsync () {
		// 見えている削除ボタンで数えてから消す
		isCountingDown = true;
		blinkStopAll ();
		// The countdown shows 3, 2 and 1, each held for countDownTime seconds before deletion
		// starts; 0 then restores the sprite.
		for (int count = 3; count > 0; count--) {
			uiScript.updateBombSprite (count);
			mySound.playSE (mySound.se_countDown);
			yield return new WaitForSeconds (Define.countDownTime);
		}
		isCountingDown = false;
		uiScript.updateBombSprite (0);
		state = STATE.DELETING;
		uiScript.updateDisplayUI ();

		// 最後に置いたものから 1 つずつ消す
		for (int i = gimmickSets.Count - 1; i >= 0; i--) {
			Destroy (gimmickSets [i].gameObject);
			mySound.playSE (mySound.se_killGimmick);
			for (int j = 0; j < Define.killGimmickAnimationFrame; j++) {
				yield return null;
			}
		}
		gimmickSets.Clear ();
		changeToWrite ();
	}

	//
	// 保存
	//
	public void saveWorld (int index) {
		StartCoroutine (saveWorldAsync (index));
	}

	private IEnumerator saveWorldAsync (int index) {
		string path = savedDataPath (index);
		// The data file is written before the frame ends, so it exists even if the thumbnail step
		// fails.
		File.WriteAllText (path + Define.fname_suffix_data, JsonUtility.ToJson (getWorldData ()));

		// 画面の真ん中を切り取ってサムネイルにする
		yield return new WaitForEndOfFrame ();
		int size = Screen.width / 2;
		Texture2D tex = new Texture2D (size, size);
		// The thumbnail is a centred square half the screen wide. For 1080 by 1920 that is 540
		// pixels, read from (270, 690).
		tex.ReadPixels (new Rect ((Screen.width - size) / 2, (Screen.height - size) / 2, size, size), 0, 0);
		tex.Apply ();
		File.WriteAllBytes (path + Define.fname_suffix_img, tex.EncodeToPNG ());
		Destroy (tex);

		Define.saved_index = index;
		uiScript.OnSaved (index);
	}

	private static string savedDataPath (int index) {
		return Define.path_save_data_dir + Define.fname_prefix_data + index;
	}

	public WorldData getWorldData () {
		WorldData world = new WorldData ();
		foreach (GimmickSet gs in gimmickSets) {
			// Coordinates are rounded to whole cells, and the flag keeps the intersection pass
			// marker that createWorld pairs on.
			world.gimmickset_data_list.Add (new GimmickSetData (gs.type, Mathf.RoundToInt (gs.x), Mathf.RoundToInt (gs.z), gs.dir, gs.isFirstCurveClockwise, gs.length, gs.gsname));
		}
		return world;
	}
}
