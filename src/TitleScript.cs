/*
 * Runs the title scene. Awake makes sure the shared sound, ads, purchasing and reward-video
 * objects exist, seeds the stored list of usable gimmick sets on first run, and fixes the
 * language. Start then lays out the NGUI panels for that language and the screen shape. Each
 * frame, Update polls the reward-video manager, handles the Android back key, turns the catalogue
 * preview camera from drag and pinch input, and checks a typed code against hidden-set keywords.
 * UI callbacks open the load, settings, catalogue and shop panels. Purchase and restore results
 * come back through callbacks that read flags set when the request was sent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO; // これが必要
using System;
using Valrelio.EduApp30;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Almost every lookup here uses a child path built from JA_OR_EN, so the scene hierarchy must
/// contain matching JA and EN nodes under each panel.
/// </summary>
public class TitleScript : MonoBehaviour
{
	/// <summary>
	/// Seconds without a touch before the catalogue preview camera starts turning on its own again;
	/// OnPress resets resumeTimer to this value and Update counts it down.
	/// </summary>
	private const float RESUME_TIME = 5.0f;
	
	public GameObject BasicPanel;
	public GameObject MenuPanel;
	public GameObject LoadPanel;
	/// <summary>
	/// Slides the settings menu in when played forward and out when played backward;
	/// actionMenuClose2 deactivates the panel only once it has moved below -100 in local y.
	/// </summary>
	public UITweener MenuPanelTweener;

	/// <summary>
	/// Set in Awake from the Bottom path of the active language; Update turns its circle1 and
	/// circle2 children every frame, so both children must exist.
	/// </summary>
	private GameObject valrelioBtn;
	
	//BOOK
	public GameObject BookPanel;
	/// <summary>
	/// Instantiated once per entry of the selected category each time showBook rebuilds the
	/// catalogue grid.
	/// </summary>
	public GameObject BookGimmickBtnPrefab;
	/// <summary>
	/// Added to the end of the grid only when a reward-unlockable set exists for the shown category
	/// and a reward video is loaded.
	/// </summary>
	public GameObject AddGimmickBtnPrefab;
	public GameObject AddGimmick_EN;
	public GameObject AddGimmick_JA;
	/// <summary>
	/// Chosen from the JA or EN variant in Awake; its TweenScale and TweenPosition play the unlock
	/// animation in showBookDetail.
	/// </summary>
	private GameObject AddGimmick;
	public GameObject RewardFX;
	/// <summary>
	/// Holds the effect object created by LoadAsyncFx; actionBookDetailClose destroys it and clears
	/// the reference.
	/// </summary>
	public GameObject Fx;
	public GameObject AddPackPanel;
	/// <summary>
	/// Shared result dialog for purchase success, restore success, failure and the reboot prompt;
	/// each path switches its label and button children on or off.
	/// </summary>
	public GameObject ConfirmPanel;
	/// <summary>
	/// Set just before a buy request and cleared by afterSuccess or OnBuyFailure, so afterSuccess
	/// can tell a fresh purchase from a restore.
	/// </summary>
	private bool isPurchasing = false;
	private bool isRestoring = false;
	/// <summary>
	/// Makes LockToUnLock act only on its first call.
	/// </summary>
	private int callLockToUnLockCount = 0;
	/// <summary>
	/// Shop navigation level: 0 closed, 1 pack list, 2 one pack's detail; actionAddPackMenuCancel
	/// steps back one level using it.
	/// </summary>
	private int shopDepth = 0;

	public GameObject BookPanel2;
	public GameObject BookDetailOrbitCameraGO;
	public GameObject BookDetailOrbitCameraTarget;
	public GameObject gimmickSetPrefab;
	/// <summary>
	/// Preview set built by showBookDetail and destroyed before the next one is built; the second
	/// field is filled only for the INTER category.
	/// </summary>
	public GimmickSet bookDetailGimmickSet;
	public GimmickSet bookDetailGimmickSet2;
	
	private MySound mySound;
	/// <summary>
	/// Name of the language child node used in path lookups; Awake overwrites it with "JA" when
	/// MyUtility.isJP() is true, so the Inspector value only counts otherwise.
	/// </summary>
	public string JA_OR_EN = "EN";
	private bool isJA;

	
	public static int tapCount = 0; // 情報画面を開くテスト用変数
	public static int tapFFCount = 0; // ffモード画面を開くテスト用変数

	/// <summary>
	/// Drag and pinch state for the preview camera: OnPress starts a drag, two touches switch it to
	/// pinch, and OnRelease clears both.
	/// </summary>
	private Vector3 dragStartPos;
	private bool isDragging = false;
	private bool isPinch = false;
	private bool bookCameraRotate = false;
	/// <summary>
	/// Counts down only while the preview camera is enabled and auto-rotation is off; at zero,
	/// Update turns rotation back on.
	/// </summary>
	private float resumeTimer = RESUME_TIME;

	public GameObject RewardVideoDialogPanel;
	/// <summary>
	/// Set by showBook when the reward button is added, and passed to rewardVideoAdManager.Show
	/// when the user agrees to watch.
	/// </summary>
	string targetGSID;

	private RewardVideoAdManager rewardVideoAdManager;

	/// <summary>
	/// Kept so that hideBookDetail and a closed ad with no reward can rebuild the same category
	/// grid.
	/// </summary>
	private GimmickSet.TYPE currentBookType;

	// 報酬動画可能かのチェック用
	private float checkTimer = 0f;


	/// <summary>
	/// Runs before Start; every singleton and language field that Start and the UI callbacks rely
	/// on is prepared here.
	/// </summary>
	private void Awake()
	{
		// set framerate
		Application.targetFrameRate = 60;

		//
		// Initialize()
		//
		if (GameObject.Find("mySound") == null) {
			// Each shared object is created from its Resources prefab only when no object with
			// that name exists, then renamed without Unity's "(Clone)" suffix so later Find calls
			// by name succeed.
			GameObject obj = Instantiate(Resources.Load("mySound"),
			                             new Vector3(0,0,0), Quaternion.identity) as GameObject;
			obj.name = "mySound";
		}
		
		// The ad setup object is skipped when either the no-ads pack or the combo pack is stored
		// as unlocked.
		if (PlayerPrefs.GetInt(Purchaser.kProductIDNoadsPack,  0) == Define.prefValueUnlockInt ||
		    PlayerPrefs.GetInt(Purchaser.kProductIDComboPack,  0) == Define.prefValueUnlockInt) {
		} else {
			if (GameObject.Find("SetupAds") == null) {
				GameObject obj = Instantiate(Resources.Load("SetupAds"),
				                             new Vector3(0,0,0), Quaternion.identity) as GameObject;
				obj.name = "SetupAds";
			}
		}

		//
		// IAPの初期化
		//
		if (GameObject.Find("Purchaser") == null) {
			GameObject obj = Instantiate(Resources.Load("Purchaser"),
			                             new Vector3(0,0,0), Quaternion.identity) as GameObject;
			obj.name = "Purchaser";
		}


		//
		// 動画報酬の初期化
		//
		if (GameObject.Find("RewardVideoAdManager") == null) {
			GameObject obj = Instantiate(Resources.Load("RewardVideoAdManager"),
			                             new Vector3(0,0,0), Quaternion.identity) as GameObject;
			obj.name = "RewardVideoAdManager";
		}
		// Looked up after the creation block, so the field is filled whether the manager was just
		// made or already existed.
		rewardVideoAdManager = GameObject.Find("RewardVideoAdManager").GetComponent<RewardVideoAdManager>();



		
		//
		// Init Title
		//
		if (MyUtility.isJP()) {
			// The load-panel image slots and the unlock animation object follow the language too,
			// and must be chosen before Start or any load-panel action uses them.
			JA_OR_EN = "JA";
			isJA = true;
			savedDataImages = savedDataImages_JA;
			AddGimmick = AddGimmick_JA;
		} else {
			savedDataImages = savedDataImages_EN;
			AddGimmick = AddGimmick_EN;
		}

		// Must come after the language block, because the path includes the final JA_OR_EN value.
		valrelioBtn = transform.FindChild("BasicPanel/Title/"+JA_OR_EN+"/Bottom/valrelio").gameObject;

		//
		// N個以下のユーザーには古いスタイルを提供し続ける
		// 
		if (PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets, string.Empty) == string.Empty) {
			// Runs only when no list is stored yet. It seeds the usable gimmick sets as
			// comma-joined "Category/Name" entries. Users flagged as legacy (the int is 1) get the
			// longer list; all others get the shorter one.
			if (PlayerPrefs.GetInt(Define.prefKeyLagacyUser, 0) == 1) {

				PlayerPrefs.SetString(Define.prefKeyUsableGimmickSets, 
				                      "Start" + "/" + "StartObj" + "," +
									  "Goal" + "/" + "Goal1" + "," +
					                  // Curve
					                  "Curve" + "/" + "Domino_curve" + "," +
				                      "Curve" + "/" + "BallOnRailCurve" + "," +
					                  "Curve" + "/" + "FallBallCurve" + "," +
					                  "Curve" + "/" + "BallTree" + "," +
					                  // Crank
					                  "Crank/" + "Domino_Crank" + "," + 
					                  "Crank/" + "BallCrank" + "," + 
					                  // Uturn
					                  "Uturn/" + "Domino_Uturn0" + "," + 
					                  "Uturn/" + "Domino_Uturn1" + "," + 
					                  "Uturn/" + "Seesaw_Uturn" + "," + 
					                  // Inter
					                  "Inter/" + "Domino_inter" + "," + 
					                  // Straight
					                  "Straight/" + "BallOnRail" + "," +
					                  "Straight/" + "CapsuleSlopeBall" + "," +
					                  "Straight/" + "CarFall" + "," +
					                  "Straight/" + "CarStraight" + "," +
					                  "Straight/" + "DentSlopeBall" + "," +
					                  "Straight/" + "Domino" + "," +
					                  "Straight/" + "DominoLarge" + "," +
					                  "Straight/" + "FunnelBall" + "," +
					                  "Straight/" + "JumpBall" + "," +
					                  "Straight/" + "LoopBall" + "," +
					                  "Straight/" + "MarbleBall" + "," +
					                  "Straight/" + "SlopeBall" + "," +
					                  "Straight/" + "Wheel" + "," +
					                  "Crank/" + "BallOnRailCrank" + "," +
					                  "Uturn/" + "BallOnRailUturn" + "," +
					                  "Straight/StepsDomino" + "," +
					                  "Straight/StepsDominoCar" + "," +
					                  "Crank/" + "SeesawCrank" + "," +
					                  "Inter/" + "BallInter" + "," +
					                  "Straight/" + "BookOnBall" + "," +
					                  "Straight/" + "Xylophone" + "," +
					                  "Uturn/" + "BallSlantUturn" + "," +
					                  // ver.1.5.0
					                  "Goal/" + "Goal2" + "," +
									  "Start/" + "StartObj2" + "," +
					                  "Curve/" + "RotationRailCurve" + "," +
					                  "Inter/" + "TunnelInter" + "," +
					                  // ver.1.5.2
					                  "Start/" + "StartObj3" + "," +
					                  "Goal/" + "Goal3" + "," +
					                  "Straight/" + "Pendulum" + "," +
					                  "Straight/" + "HammerBall" + "," +
					                  // ver.1.5.3
					                  "Uturn/" + "BalanceUturn" + "," +
					                  "Crank/" + "BallWheelCrank" + "," +
					                  "Straight/" + "FallPole" + "," +
					                  "Straight/" + "RotationPole" + "," +
					                  "Straight/" + "Screw" + "," +
					                  "Curve/" + "JumpBallCurve" + "," +
					                  "Straight/" + "JumpBall2" + "," +
					                  "Inter/" + "SeesawInter" + "," +
					                  "Straight/" + "SpearBloon" + "," +
					                  "Start/" + "StepsStart" + "," +
					                  "Curve/" + "PoleRotationCurve" + "," +
					                  "Curve/" + "TurnoverCurve" + "," +
					                  "Straight/" + "SemiCircle" + "," +
					                  "Curve/" + "SeesawCurve" + "," +
					                  "Crank/" + "TriangleCrank" + "," +
					                  "Uturn/" + "DominoBallUturn" + "," +
					                  "Uturn/" + "ConeUturn" + "," +
					                  "Goal/" + "Goal4" + "," +
					                  "Goal/" + "Goal5" + "," +
									  "Goal/" + "Goal6" + "," +
					                  "Straight/" + "FanBall" + "," +
					                  "Straight/" + "WindingBallStart" + "," +
					                  "Straight/" + "CarBallMove1" + "," +
					                  "Inter/" + "BarFall" + "," +
					                  "Uturn/" + "BarFall_Uturn" + "," +
					                  "Inter/" + "CubeBridgeInter" + "," +
					                  "Crank/" + "BallCrank2" + "," +
					                  // ver.1.6.7
					                  "Start/" + "FunnelStart" + "," +
					                  "Start/" + "CubeTowerStart" + "," +
					                  "Start/" + "SeesawStart" + "," +
					      			 "Straight/" + "Billiard" + "," +
					      			 "Crank/" + "BallSlopeCrank" + "," +
					      			 "Curve/" + "CoinCurve" + "," +
					                  // ver.1.8.0
					                  "Crank/" + "BallBoundCrank" + "," +
					                  "Curve/" + "FunnelBallCurve" + "," +
					      			 "Straight/" + "DiceRolling" + "," +
					                  "Inter/BallWarp_Inter" + "," +
					                  "Curve/" + "PlateBarCurve" + "," +
					      			 // ver.1.8.1
					                  "Straight/TriangleFall" + "," +
					                  "Goal/" + "Goal7" + "," +
					      			 // ver.1.8.2
					                  "Straight/" + "TrianglePush"
					                  );
			} else {
				PlayerPrefs.SetString(Define.prefKeyUsableGimmickSets, 
				                      "Start" + "/" + "StartObj" + "," +
									  "Goal" + "/" + "Goal1" + "," +
				                      // Curve
				                      "Curve" + "/" + "Domino_curve" + "," +
				                      "Curve" + "/" + "BallOnRailCurve" + "," +
				                      "Curve" + "/" + "FallBallCurve" + "," +
				                      "Curve" + "/" + "BallTree" + "," +
				                      // Crank
				                      "Crank/" + "Domino_Crank" + "," + 
				                      "Crank/" + "BallCrank" + "," + 
				                      // Uturn
				                      "Uturn/" + "Domino_Uturn0" + "," + 
				                      "Uturn/" + "Domino_Uturn1" + "," + 
				                      "Uturn/" + "Seesaw_Uturn" + "," + 
				                      // Inter
				                      "Inter/" + "Domino_inter" + "," + 
				                      // Straight
				                      "Straight/" + "BallOnRail" + "," +
				                      "Straight/" + "CapsuleSlopeBall" + "," +
				                      "Straight/" + "CarFall" + "," +
				                      "Straight/" + "CarStraight" + "," +
				                      "Straight/" + "DentSlopeBall" + "," +
				                      "Straight/" + "Domino" + "," +
				                      "Straight/" + "DominoLarge" + "," +
				                      "Straight/" + "FunnelBall" + "," +
				                      "Straight/" + "JumpBall" + "," +
				                      "Straight/" + "LoopBall" + "," +
				                      "Straight/" + "MarbleBall" + "," +
				                      "Straight/" + "SlopeBall" + "," +
				                      "Straight/" + "Wheel" + "," +
				                      "Crank/" + "BallOnRailCrank" + "," +
				                      "Uturn/" + "BallOnRailUturn" + "," +
				                      "Straight/StepsDomino" + "," +
				                      "Straight/StepsDominoCar" + "," +
				                      "Crank/" + "SeesawCrank" + "," +
				                      "Inter/" + "BallInter" + "," +
				                      "Uturn/" + "BallSlantUturn" + "," +
				                      // ver.1.5.0
				                      "Goal/" + "Goal2" + "," +
									  "Start/" + "StartObj2" + "," +
				                      "Curve/" + "RotationRailCurve" + "," +
				                      "Inter/" + "TunnelInter" + "," +
				                      // ver.1.5.2
				                      "Start/" + "StartObj3" + "," +
				                      "Goal/" + "Goal3" + "," +
				                      // ver.1.5.3
				                      "Uturn/" + "BalanceUturn" + "," +
				                      "Crank/" + "BallWheelCrank" + "," +
				                      "Curve/" + "JumpBallCurve" + "," +
				                      "Inter/" + "SeesawInter" + "," +
				                      "Start/" + "StepsStart" + "," +
				                      "Curve/" + "PoleRotationCurve" + "," +
				                      "Curve/" + "TurnoverCurve" + "," +
				                      "Curve/" + "SeesawCurve" + "," +
				                      "Crank/" + "TriangleCrank" + "," +
				                      "Uturn/" + "DominoBallUturn" + "," +
				                      "Uturn/" + "ConeUturn" + "," +
				                      "Goal/" + "Goal4" + "," +
				                      "Goal/" + "Goal5" + "," +
									  "Goal/" + "Goal6" + "," +
				                      "Inter/" + "BarFall" + "," +
				                      "Inter/" + "CubeBridgeInter" + "," +
				                      "Crank/" + "BallCrank2" + "," +
				                      // ver.1.6.7
				                      "Start/" + "FunnelStart" + "," +
				                      "Start/" + "CubeTowerStart" + "," +
				      				 "Curve/" + "CoinCurve"
				      				 );
			}
			// Saves at once so the seeded list survives even if the app is closed before
			// PlayerPrefs would otherwise be written.
			PlayerPrefs.Save();
		}
		// Runs on every Awake, whether or not the list was just seeded, so GimmickSetDefine's
		// parameters match the stored list.
		GimmickSetDefine.Instance.setUsableGimmickSetParams();
	}
	

	/// <summary>
	/// Depends on Awake having set the language and created the mySound object.
	/// </summary>
	void Start() {
		MyUtility.PostTransitionEvent("title");
		// テスト
		GimmickSetUtility utility = GimmickSetUtility.Instance;
		utility.test();

		// Cache the MySound script
		mySound = GameObject.Find("mySound").GetComponent<MySound>();
		// Stops any BGM or looping effect that may still be playing when the scene is entered,
		// before the title BGM starts further down.
		mySound.stopBGM ();
		mySound.stopSELoopCreateGimmick ();
		
		// Only the active language's node is switched on in each panel; the other language's nodes
		// are left in their scene state.
		NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/"+JA_OR_EN).gameObject, true);

		NGUITools.SetActive(MenuPanel.transform.FindChild("Center/"+JA_OR_EN).gameObject, true);

		NGUITools.SetActiveSelf(LoadPanel.transform.FindChild(JA_OR_EN).gameObject, true);

		NGUITools.SetActiveSelf(BookPanel.transform.FindChild(JA_OR_EN).gameObject, true);
		NGUITools.SetActiveSelf(BookPanel.transform.FindChild("DetailPanel/DetailFrame/"+JA_OR_EN).gameObject, true);

		NGUITools.SetActiveSelf(RewardVideoDialogPanel.transform.FindChild("Center/"+JA_OR_EN).gameObject, true);

		// Ad-free users get the top button and no bottom ring button; everyone else keeps the
		// bottom button, and the shared bottom bar is raised to leave room below it.
		if (PlayerPrefs.GetInt(Purchaser.kProductIDNoadsPack,  0) == Define.prefValueUnlockInt  ||
		    PlayerPrefs.GetInt(Purchaser.kProductIDComboPack,  0) == Define.prefValueUnlockInt) {
			NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/"+JA_OR_EN+"/Top/btn_valrelio").gameObject, true);
			NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/"+JA_OR_EN+"/Bottom/valrelio").gameObject, false);
		} else {
			// Converts a physical height into NGUI units: base × ScreenScale × manualHeight /
			// Screen.height. For example, with ScreenScale 2, manualHeight 1334 and a
			// 1334-pixel-high screen, the phone case gives 65 × 2 = 130.
			float heightAtBottom = 65;
			int manualHeight =  GameObject.Find("MyUI").GetComponent<UIRoot>().manualHeight;
			if (MyUtility.IsTablet()) {
				heightAtBottom = 110f*MyUtility.ScreenScale()*manualHeight/Screen.height;
			} else if (MyUtility.IsIphoneX()) {
				heightAtBottom = 109f*MyUtility.ScreenScale()*manualHeight/Screen.height;
			} else {
				heightAtBottom = 65f*MyUtility.ScreenScale()*manualHeight/Screen.height;
			}
			
			BasicPanel.transform.Find("Common/Bottom").GetComponent<UIWidget>().bottomAnchor.absolute = (int)heightAtBottom;
			NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/"+JA_OR_EN+"/Top/btn_valrelio").gameObject, false);
			NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/"+JA_OR_EN+"/Bottom/valrelio").gameObject, true);
		}

		//
		// 遊んだ後に開くレビューダイアログのためのカウント処理
		//
		if (PlayerPrefs.GetInt(Define.prefKeyPleaseNever, 0) == 0) {
			// Counts games toward the review prompt only while the user has not chosen to stop it
			// (the flag is still 0).
			int howManyGames = PlayerPrefs.GetInt(Define.prefKeyHowManyGames, 0);
			MyDebug.Log("howManyGames:"+howManyGames);
			if (howManyGames >= Define.dispRatingCount) { // N回以上プレイして、「二度と出ない」にしていなければ、一定間隔でダイアログを出す
				string lastPleaseDateStr = PlayerPrefs.GetString(Define.prefKeyLastPleaseDate, string.Empty);
				MyDebug.Log("lastPleaseDate:"+lastPleaseDateStr);
				// On the first prompt, the current UTC time is stored so that later prompts are
				// spaced from it.
				if (lastPleaseDateStr == string.Empty) { // まだ出したことがない場合は
					PlayerPrefs.SetString(Define.prefKeyLastPleaseDate, System.DateTime.UtcNow.ToString(Define.dateFormat));
					PlayerPrefs.Save();
					MyDebug.Log("KickPleaseDialog");
					MyUtility.KickPleaseDialog(); // 出す
				} else {
					DateTime lastPleaseDate;
					// If parsing fails, lastPleaseDate is left as DateTime.MinValue, so the
					// elapsed time is huge; the dialog then shows and a fresh date is written.
					DateTime.TryParseExact(lastPleaseDateStr, Define.dateFormat, null,
					                       System.Globalization.DateTimeStyles.None, out lastPleaseDate);
					// The interval from MyUtility.getPleaseRateInterval() is in minutes here,
					// because it is compared with TotalMinutes.
					if ((DateTime.UtcNow - lastPleaseDate).TotalMinutes >= MyUtility.getPleaseRateInterval()) {
						PlayerPrefs.SetString(Define.prefKeyLastPleaseDate, System.DateTime.UtcNow.ToString(Define.dateFormat));
						PlayerPrefs.Save();
						MyDebug.Log("KickPleaseDialog");
						MyUtility.KickPleaseDialog(); // 出す
					}
				}
			}
		}

		//
		// book1 画面のパラメータ設定
		//
		float width = Screen.height * 660f/1334f; // iPhone6 のとき
		// The preview viewport is a centred column with the width of a 660:1334 box at full screen
		// height. On a 750×1334 screen this gives width 660 and distX 45, so the rect starts at x
		// 0.06 with width 0.88.
		float distX = ( Screen.width - width ) * 0.5f;
		BookDetailOrbitCameraGO.GetComponent<Camera>().rect = new Rect(distX /  Screen.width, 0.474f,
		                                       width / Screen.width, 0.422f);
		
		mySound.playBGM(mySound.bgm_Title);

		// BookDetail の報酬ありギミックを出す
		if (GimmickSetDefine.Instance.getNextUsableGimmickSet() != null) {
			// The title balloon is shown at once if an ad is ready; otherwise a load is requested,
			// and rewardChecker updates the balloon when OnLoaded is set.
			if (rewardVideoAdManager.IsLoaded) {
				dispHideRewardVideoBalloon();
			} else {
				rewardVideoAdManager.Request();
			}
		}

		// iPad のランチ画面のためのサイズ調整
		if (MyUtility.IsLongerThan16to9()) {
			// Screens longer than 16:9 get fixed scales and anchor offsets; the JA layout also
			// moves btn_info, which the EN branch leaves alone.
			if (MyUtility.isJP()) {
				BasicPanel.transform.FindChild("Title/JA/Top/btn_info").transform.localScale = Vector3.one * 0.92f;
				BasicPanel.transform.Find("Title/JA/Top/btn_info").GetComponent<UIWidget>().topAnchor.absolute = -105;
				BasicPanel.transform.Find("Title/JA/Top/btn_info").GetComponent<UIWidget>().bottomAnchor.absolute = -185;
				BasicPanel.transform.Find("Title/JA/Top/btn_info").GetComponent<UIWidget>().rightAnchor.absolute = -12;
				BasicPanel.transform.Find("Title/JA/Top/btn_info").GetComponent<UIWidget>().leftAnchor.absolute = -92;
				BasicPanel.transform.FindChild("Title/JA/Top/btn_shop").transform.localScale = Vector3.one * 0.92f;
				BasicPanel.transform.Find("Title/JA/Top/btn_shop").GetComponent<UIWidget>().topAnchor.absolute = -191;
				BasicPanel.transform.Find("Title/JA/Top/btn_shop").GetComponent<UIWidget>().bottomAnchor.absolute = -267;
				BasicPanel.transform.Find("Title/JA/Top/btn_shop").GetComponent<UIWidget>().rightAnchor.absolute = -12;
				BasicPanel.transform.Find("Title/JA/Top/btn_shop").GetComponent<UIWidget>().leftAnchor.absolute = -94;
				BasicPanel.transform.FindChild("Title/JA/Top/btn_valrelio").transform.localScale = Vector3.one * 0.92f;
				BasicPanel.transform.Find("Title/JA/Top/btn_valrelio").GetComponent<UIWidget>().topAnchor.absolute = -276;
				BasicPanel.transform.Find("Title/JA/Top/btn_valrelio").GetComponent<UIWidget>().bottomAnchor.absolute = -356;
				BasicPanel.transform.Find("Title/JA/Top/btn_valrelio").GetComponent<UIWidget>().rightAnchor.absolute = -12;
				BasicPanel.transform.Find("Title/JA/Top/btn_valrelio").GetComponent<UIWidget>().leftAnchor.absolute = -92;
			} else {
				BasicPanel.transform.Find("Title/EN/Top/btn_shop").transform.localScale = Vector3.one * 0.92f;
				BasicPanel.transform.Find("Title/EN/Top/btn_shop").GetComponent<UIWidget>().topAnchor.absolute = -102;
				BasicPanel.transform.Find("Title/EN/Top/btn_shop").GetComponent<UIWidget>().bottomAnchor.absolute = -178;
				BasicPanel.transform.Find("Title/EN/Top/btn_shop").GetComponent<UIWidget>().rightAnchor.absolute = -11;
				BasicPanel.transform.Find("Title/EN/Top/btn_shop").GetComponent<UIWidget>().leftAnchor.absolute = -93;
				BasicPanel.transform.Find("Title/EN/Top/btn_valrelio").GetComponent<UIWidget>().topAnchor.absolute = -187;
				BasicPanel.transform.Find("Title/EN/Top/btn_valrelio").GetComponent<UIWidget>().bottomAnchor.absolute = -267;
				BasicPanel.transform.Find("Title/EN/Top/btn_valrelio").GetComponent<UIWidget>().rightAnchor.absolute = -12;
				BasicPanel.transform.Find("Title/EN/Top/btn_valrelio").GetComponent<UIWidget>().leftAnchor.absolute = -92;
			}

			// These scale and position changes are applied to the JA and EN nodes alike, whichever
			// language is active.
			BasicPanel.transform.FindChild("Title/JA/Center/title").transform.localScale = Vector3.one * 0.9f;
			BasicPanel.transform.FindChild("Title/JA/Center/RewardBalloon").transform.localScale = Vector3.one * 0.85f;
			BasicPanel.transform.FindChild("Title/JA/Center/RewardBalloon").localPosition = new Vector3(237, -195f, 0);
			
			BasicPanel.transform.FindChild("Title/EN/Center/RewardBalloon").transform.localScale = Vector3.one * 0.85f;
			BasicPanel.transform.FindChild("Title/EN/Center/RewardBalloon").localPosition = new Vector3(237, -195f, 0);

			LoadPanel.transform.FindChild("JA/Center").transform.localScale = Vector3.one * 0.82f;
			LoadPanel.transform.FindChild("EN/Center").transform.localScale = Vector3.one * 0.82f;
			BookPanel.transform.Find("Scroll View/Grid").localScale = Vector3.one * 0.82f;
			Vector3 gridPos = BookPanel.transform.Find("Scroll View/Grid").localPosition;
			BookPanel.transform.Find("Scroll View/Grid").localPosition = new Vector3(gridPos.x*0.82f, gridPos.y, gridPos.z);
			BookPanel.transform.Find("JA/Menu/Grid").localScale = Vector3.one * 0.82f;
			Vector3 menuPos = BookPanel.transform.Find("JA/Menu/Grid").localPosition;
			BookPanel.transform.Find("JA/Menu/Grid").localPosition = new Vector3(menuPos.x, menuPos.y*0.82f, menuPos.z);
			BookPanel.transform.Find("EN/Menu/Grid").localScale = Vector3.one * 0.82f;
			Vector3 menuPosEN = BookPanel.transform.Find("EN/Menu/Grid").localPosition;
			BookPanel.transform.Find("EN/Menu/Grid").localPosition = new Vector3(menuPosEN.x, menuPosEN.y*0.82f, menuPosEN.z);

			BookPanel.transform.Find("JA/Title").localScale = Vector3.one * 0.92f;
			BookPanel.transform.Find("JA/Title").localPosition = new Vector3(0f, 569f, 0f);
			BookPanel.transform.Find("EN/Title").localScale = Vector3.one * 0.94f;
			BookPanel.transform.Find("EN/Title").localPosition = new Vector3(0f, 560f, 0f);

			BookPanel.transform.Find("DetailPanel/DetailFrame/Desc").GetComponent<UILabel>().width = 420;
			BookPanel.transform.Find("DetailPanel/DetailFrame/Desc").localPosition = new Vector3(-272f, -641f, 0f);
			BookPanel.transform.Find("DetailPanel/DetailFrame/Icon").localPosition = new Vector3(220f, -683f, 0f);
			BookPanel.transform.Find("DetailPanel/DetailFrame/Len").localPosition = new Vector3(-272f, -780f, 0f);
			BookPanel.transform.Find("DetailPanel/DetailFrame/Cat").localPosition = new Vector3(-272f, -814f, 0f);

			BookPanel2.transform.Find("TapArea").localScale = Vector3.one * 0.82f;
			BookPanel2.transform.Find("CameraFrame").localPosition = new Vector3(0f, 220f, 0f);
			BookPanel2.transform.Find("CameraFrame").localScale = Vector3.one * 0.82f;

			// Recomputes the viewport for a 1000:2436 column. On a 1125×2436 screen this gives
			// width 1000 and distX 62.5, so the rect starts near x 0.056 with width near 0.889.
			width = Screen.height * 1000f/2436f; // iPhone X のとき
			distX = ( Screen.width - width ) * 0.5f;
			BookDetailOrbitCameraGO.GetComponent<Camera>().rect = new Rect(distX /  Screen.width, 0.49f,
			                                       width / Screen.width, 0.35f);

			GameObject go = BookPanel.transform.FindChild("DetailPanel").gameObject;
			BookPanel.transform.Find("DetailPanel/DetailFrame").gameObject.GetComponent<UISprite>().topAnchor.absolute = -59;
			BookPanel.transform.Find("DetailPanel/DetailFrame").gameObject.GetComponent<UISprite>().bottomAnchor.absolute = 5;


			AddPackPanel.transform.localScale = Vector3.one * 0.82f;
			ConfirmPanel.transform.localScale = Vector3.one * 0.82f;


			// These use -= and so shift the anchors relative to their values in the scene, not to
			// fixed numbers.
			AddPackPanel.transform.Find("BackBtn").gameObject.GetComponent<UISprite>().topAnchor.absolute -= 25;
			AddPackPanel.transform.Find("BackBtn").gameObject.GetComponent<UISprite>().bottomAnchor.absolute -= 25;

			AddPackPanel.transform.Find("RestoreBtn").gameObject.GetComponent<UISprite>().topAnchor.absolute -= 25;
			AddPackPanel.transform.Find("RestoreBtn").gameObject.GetComponent<UISprite>().bottomAnchor.absolute -= 25;

			AddPackPanel.transform.Find("Title").gameObject.GetComponent<UILabel>().topAnchor.absolute -= 40;
			AddPackPanel.transform.Find("Title").gameObject.GetComponent<UILabel>().bottomAnchor.absolute -= 40;
		}


		// Starts the update-date request by name; the info badge is set only when it completes.
		StartCoroutine("GetUpdateInfoDateAsync");
	}
	

	/// <summary>
	/// Besides input, this polls the ad manager and the on-screen keyboard, so those results are
	/// picked up here rather than through callbacks.
	/// </summary>
	void Update() {

		// Called first, before the early return in pinch handling, so ad state is polled on every
		// frame.
		rewardChecker();

		
		// Back key order: close the line menu if it is open, else close the settings menu if it is
		// active, else quit the app.
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Expandable Menu が開いている時
				LineScript lineScript = transform.GetComponentInChildren<LineScript>();
				if (lineScript != null && lineScript.LinePanel.activeSelf) {
					lineScript.actionLineMenuClose();

				// 右上のメニュー設定パネルが開いているとき、それを閉じる 
				} else if (MenuPanel.activeSelf) {
					actionMenuClose(); 
				} else {
					Application.Quit();
				}
			}
		}
		
		// valrelioBtn comes from the Bottom path; while it is hidden (ad-free users) the rings
		// still rotate but cannot be seen.
		valrelioBtn.transform.Find("circle1").Rotate(Vector3.forward, Time.deltaTime*30f);
		valrelioBtn.transform.Find("circle2").Rotate(Vector3.forward, Time.deltaTime*30f);



		if (isDragging) {
			// dragStartPos is not moved during a drag, so the camera keeps turning every frame by
			// the distance from the press point, like a joystick. A hold half a screen width to
			// the right adds 0.5 × 10 = 5 to Horizontal per frame.
			float dx = (Input.mousePosition - dragStartPos).x / Screen.width;
			float dy = (Input.mousePosition - dragStartPos).y / Screen.height;
			dx *= 10f;
			dy *= 20f;
			BookDetailOrbitCameraGO.GetComponent<bl_CameraOrbit1>().Horizontal += dx;
			BookDetailOrbitCameraGO.GetComponent<bl_CameraOrbit1>().Vertical   -= dy;

			// When a second finger lands, the drag becomes a pinch. The early return skips the
			// rest of this frame, including the keyboard check.
			if (Input.touchCount == 2) {
				isDragging = false;
				isPinch = true;
				return;
			}
		} 
		
		if (isPinch) {
			if (Input.touchCount == 2) {
				Touch firstTouch  = Input.GetTouch(0);
				Touch secondTouch = Input.GetTouch(1);
				Vector2 firstTouch_last = firstTouch.position - firstTouch.deltaPosition;
				Vector2 secondTouch_last = secondTouch.position - secondTouch.deltaPosition;
				float touchMove       = (firstTouch_last - secondTouch_last).magnitude;
				float touchMoveToCome = (firstTouch.position - secondTouch.position).magnitude;
				// Positive when the fingers move closer together. If they were 200 pixels apart
				// last frame and are 180 now, SetPinchZoomIn receives 20 × 0.3 = 6.
				float moveValue = touchMove - touchMoveToCome;
				moveValue *= 0.3f;
				BookDetailOrbitCameraGO.GetComponent<bl_CameraOrbit1>().SetPinchZoomIn( moveValue );
			}
		}

		// While auto-rotation is on, the camera turns by a fixed step each frame; a press turns it
		// off until resumeTimer runs out.
		if (bookCameraRotate) {
			BookDetailOrbitCameraGO.GetComponent<bl_CameraOrbit1>().rotateCameraForBook(0.3f);
		} else {
			if (BookDetailOrbitCameraGO.GetComponent<Camera>().enabled) {
				// カメラ回転を少し時間をおいてから再開する
				if (resumeTimer >= 0) {
					resumeTimer -= Time.deltaTime;
				}
				if (resumeTimer <= 0) {
					bookCameraRotate = true;
				}
			}
		}


		// Polls the keyboard opened by actionInputCode. Each of the two hidden sets has a main and
		// an alternative keyword, matched exactly, and isInputCodeMode is cleared after any
		// finished entry so one input is handled once.
		if (keyboard != null && keyboard.done && isInputCodeMode) {
			string text = keyboard.text;
			if (text != null && text != string.Empty) {
				if (text == GimmickSetDefine.HIDDEN_GS_KEYWORDS[0] || text == GimmickSetDefine.HIDDEN_GS_ALT_KEYWORDS[0]) {
					unlockHiddenGimmikSet(GimmickSetDefine.HIDDEN_GS_GSIDS[0]);
				} else if (text == GimmickSetDefine.HIDDEN_GS_KEYWORDS[1] || text == GimmickSetDefine.HIDDEN_GS_ALT_KEYWORDS[1]) {
					unlockHiddenGimmikSet(GimmickSetDefine.HIDDEN_GS_GSIDS[1]);
				}
			}
			isInputCodeMode = false;
		}
	}

	//
	// Action Methods of Title UI
	//
	
	public void actionMoreApps()	{
		// Plays the click, asks MyUtility to open the more-apps page, and posts a "moreapps"
		// transition event.
		mySound.playSE(mySound.se_common_btn);
		MyUtility.KickMoreApps();
		MyUtility.PostTransitionEvent("moreapps");		
	}
	
	/// <summary>
	/// Preview images are refreshed from disk before the load panel is shown, and the title node is
	/// hidden while the panel is open.
	/// </summary>
	public void actionLoadDataSelector() {
		mySound.playSE(mySound.se_common_btn);
		loadSavedDataImages();
		NGUITools.SetActiveSelf(LoadPanel, true);
		NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title").gameObject, false);
	}
	
	/// <summary>
	/// Reverses actionLoadDataSelector with no sound: hides the load panel and shows the title node
	/// again.
	/// </summary>
	public void actionBackToTitle2() {
		NGUITools.SetActiveSelf(LoadPanel, false);
		NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title").gameObject, true);		
	}
	
	/// <summary>
	/// Slot names Save1 to Save3 map to indices 1 to 3; any other name keeps the previous
	/// Define.saved_index.
	/// </summary>
	public void actionLoad(GameObject slot) {
		mySound.playSE(mySound.se_common_btn);
		if (slot.name == "Save1") {
			Define.saved_index = 1;
		} else if (slot.name == "Save2") {
			Define.saved_index = 2;
		} else if (slot.name == "Save3") {
			Define.saved_index = 3;
		}
		// The slot's preview image file stands for an existing save: if it is missing, tapping the
		// slot does nothing; otherwise the scene changes after 0.2 s.
		string imagePath = Define.path_save_data_dir + Define.fname_prefix_data + Define.saved_index + Define.fname_suffix_img;
		if(File.Exists(imagePath))	{
			Invoke("loadGame", 0.2f);
		}
	}
	
	public void actionNewGame() {
		mySound.playSE(mySound.se_common_btn);
		// Index 0 tells the game scene to start empty instead of loading a slot.
		Define.saved_index = 0;
		Invoke("loadGame", 0.2f);
	}
	
	public void actionContinue() {
	}
	
	/// <summary>
	/// Each switch is snapped to its stored value with a zero-length tween. A stored 1 (the
	/// default) plays backward and a stored 0 plays forward, which matches the toggles below
	/// playing forward when a setting is off.
	/// </summary>
	public void actionMenuOpen() {
		int switchValue = PlayerPrefs.GetInt(Define.prefKeySE, 1);
		UITweener tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch1/switch").GetComponent<UITweener>();
		tweener.duration = 0;
		tweener.Play(switchValue > 0 ? false : true);
		
		switchValue = PlayerPrefs.GetInt(Define.prefKeySound, 1);
		tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch2/switch").GetComponent<UITweener>();
		tweener.duration = 0;
		tweener.Play(switchValue > 0 ? false : true);
		
		switchValue = PlayerPrefs.GetInt(Define.prefKeyShadow, 1);
		tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch3/switch").GetComponent<UITweener>();
		tweener.duration = 0;
		tweener.Play(switchValue > 0 ? false : true);
		
		switchValue = PlayerPrefs.GetInt(Define.prefKeyStageSizeSmall, 1);
		tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch4/switch").GetComponent<UITweener>();
		tweener.duration = 0;
		tweener.Play(switchValue > 0 ? false : true);

		NGUITools.SetActive(MenuPanel, true);
		MenuPanelTweener.Play(true);
		mySound.playSE(mySound.se_common_btn);
	}
	
	/// <summary>
	/// Only starts the slide-out; the panel itself is deactivated later by actionMenuClose2.
	/// </summary>
	public void actionMenuClose() {
		MenuPanelTweener.Play(false);
		mySound.playSE(mySound.se_common_btn);
	}
	
	/// <summary>
	/// The y test keeps this callback from hiding the panel when it fires at the end of the
	/// slide-in, and lets it hide the panel only after the slide-out.
	/// </summary>
	public void actionMenuClose2() {
		if (MenuPanelTweener.transform.localPosition.y < -100f) {
			NGUITools.SetActive(MenuPanel, false);
		}
	}
	
	/// <summary>
	/// The click sound is played only when effects were just turned on, since it would be muted
	/// otherwise.
	/// </summary>
	public void actionMenuSwitchSE() {
		mySound.setIsPlaySE(!mySound.isPlaySE);
		if (mySound.isPlaySE) {
			mySound.playSE(mySound.se_common_btn);
		} else {
		}
		UITweener tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch1/switch").GetComponent<UITweener>();
		tweener.duration = 0.2f;
		tweener.Play(!mySound.isPlaySE);
	}
	
	/// <summary>
	/// Turning music off stops the BGM here; turning it on does not restart it in this method.
	/// </summary>
	public void actionMenuSwitchMusic() {
		mySound.setIsPlayBGM(!mySound.isPlayBGM);
		if (mySound.isPlayBGM) {
		} else {
			mySound.stopBGM();
		}
		mySound.playSE(mySound.se_common_btn);
		UITweener tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch2/switch").GetComponent<UITweener>();
		tweener.duration = 0.2f;
		tweener.Play(!mySound.isPlayBGM);
	}
	
	/// <summary>
	/// Any stored value other than 1 counts as off, so the first toggle from such a value stores 1.
	/// </summary>
	public void actionMenuSwitchShadow() {
		bool isShadowOn = PlayerPrefs.GetInt(Define.prefKeyShadow, 1) == 1 ? true : false;
		isShadowOn = isShadowOn ? false : true;			
		PlayerPrefs.SetInt(Define.prefKeyShadow, isShadowOn ? 1 : 0);
		PlayerPrefs.Save();
		mySound.playSE(mySound.se_common_btn);
		UITweener tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch3/switch").GetComponent<UITweener>();
		tweener.duration = 0.2f;
		tweener.Play(!isShadowOn);
	}
	
	/// <summary>
	/// Same toggle pattern as shadows, with a stored default of 1.
	/// </summary>
	public void actionMenuStageSize() {
		bool isStageSizeSmall = PlayerPrefs.GetInt(Define.prefKeyStageSizeSmall, 1) == 1 ? true : false;
		isStageSizeSmall = isStageSizeSmall ? false : true;			
		PlayerPrefs.SetInt(Define.prefKeyStageSizeSmall, isStageSizeSmall ? 1 : 0);
		PlayerPrefs.Save();
		mySound.playSE(mySound.se_common_btn);
		UITweener tweener = MenuPanel.transform.Find("Center/"+JA_OR_EN+"/switch4/switch").GetComponent<UITweener>();
		tweener.duration = 0.2f;
		tweener.Play(!isStageSizeSmall);
	}

	/// <summary>
	/// Filled by GetUpdateInfoDateAsync on success, and empty until then; SaveUpdateInfoDate stores
	/// it as the last seen date.
	/// </summary>
	string updateInfoDateNumStr = string.Empty;
	/// <summary>
	/// Opening the update info counts as seeing it, so the date is stored and the badge is cleared.
	/// </summary>
	public void actionUpdateInfoOpen() {
		MyUtility.KickUpdateInfo();
		SaveUpdateInfoDate();
	}

	public void dispTestButton() {
		tapCount++;
	}
	public void dispFFButton () {
		tapFFCount++;
	}

	bool isInputCodeMode = false;
	private TouchScreenKeyboard keyboard;
	/// <summary>
	/// Only opens the system keyboard and sets the mode flag; Update reads the text once the
	/// keyboard reports done.
	/// </summary>
	public void actionInputCode() {
		keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, false, "コードを入力");
		isInputCodeMode = true;
	}

	/// <summary>
	/// Increments the stored count of explanations before each game scene load, then loads "Game"
	/// with the legacy Application.LoadLevel.
	/// </summary>
	public void loadGame() {
		int howManyExplain = PlayerPrefs.GetInt(Define.prefKeyHowManyExplain, 0);
		howManyExplain++;
		PlayerPrefs.SetInt(Define.prefKeyHowManyExplain, howManyExplain);
		PlayerPrefs.Save();
		Application.LoadLevel("Game");
	}


	//
	// 図鑑関連
	//
	public void actionBookOpen() {
		// Opens the catalogue on the START tab by selecting that tab button as if it had been
		// tapped, and switches to the catalogue BGM.
		NGUITools.SetActive(BookPanel, true);
		selectBookType(GimmickSet.TYPE.START);
		mySound.playBGM(mySound.bgm_Books);
		MyUtility.PostTransitionEvent("books");
	}
	/// <summary>
	/// Restores the title BGM and rechecks the reward balloon, because an ad may have loaded or
	/// been used while the catalogue was open.
	/// </summary>
	public void actionBookClose() {
		NGUITools.SetActive(BookPanel, false);
		mySound.playSE(mySound.se_common_btn);
		mySound.playBGM(mySound.bgm_Title);
		MyUtility.PostTransitionEvent("title");
		dispHideRewardVideoBalloon();
	}
	
	//
	// 図鑑のタイプボタンがタップされたときに、プログラム上から強制的に押されたようにするためのメソッド
	//
	public void selectBookType(GimmickSet.TYPE type) {
		// Only the active language's menu grid is searched; every button whose type matches gets
		// actionBtnSelect, so duplicate types would all be selected.
		BookBtn[] bookBtns = BookPanel.transform.Find(JA_OR_EN+"/Menu/Grid").GetComponentsInChildren<BookBtn>();
		foreach (BookBtn btn in bookBtns) {
			if (btn.type == type) {
				btn.actionBtnSelect();
			}
		}
	}

	/// <summary>
	/// Repeats the reward-ad check from Start, so a pending ad load is requested again on each
	/// category change before the grid is rebuilt.
	/// </summary>
	public void onBookTypeSelected(GimmickSet.TYPE type) {
		// BookDetail の報酬ありギミックを出す
		if (GimmickSetDefine.Instance.getNextUsableGimmickSet() != null) {
			if (rewardVideoAdManager.IsLoaded) {
				dispHideRewardVideoBalloon();
			} else {
				rewardVideoAdManager.Request();
			}
		}

		mySound.playSE(mySound.se_common_btn);
		showBook(type);
	}

	/// <summary>
	/// Called from hideBookDetail too. Because hideBookDetail deactivates BookPanel2 before it
	/// calls back here, the nested hideBookDetail call does nothing and the recursion stops after
	/// one level.
	/// </summary>
	public void showBook(GimmickSet.TYPE type) {
		currentBookType = type;
		hideBookDetail();
		
		UIScrollView scrollView = BookPanel.transform.Find("Scroll View").GetComponent<UIScrollView>();
		// The scroll view stays inactive while the grid is emptied and refilled, and is switched
		// back on just before its position is reset.
		NGUITools.SetActive(scrollView.gameObject, false);

		Transform grid = scrollView.transform.Find("Grid");
		if (grid.childCount > 0) {
			// Children are copied to an array first, because detaching each one changes the grid's
			// childCount and indices.
			GameObject[] itemObjs = new GameObject[grid.childCount];
			for (int i = 0; i < grid.childCount; i++) {
				itemObjs[i] = grid.GetChild(i).gameObject;
			}
			for (int j = 0; j < itemObjs.Length; j++) {
				// NGUIの仕様を知らないけれど、
				// テスト的に、親無しを作らないと、子も destroyされない時がる。
				itemObjs[j].transform.parent = null;
				// The item is detached from the grid before NGUITools.Destroy, which lets
				// Reposition lay out only the new buttons in this same frame.
				NGUITools.Destroy(itemObjs[j]);
			}
		}
		
		// idList and iconList are read with the same index, so they are expected to have equal
		// length.
		SelectableData sel = GimmickSet.getSelectableDataForBook(type);
		for (int i = 0; i < sel.idList.Count; i++) {
			GameObject btn = NGUITools.AddChild(scrollView.transform.Find("Grid").gameObject,
			                                    BookGimmickBtnPrefab);
			btn.GetComponent<BookGimmickBtn>().titleScript = this;
			btn.GetComponent<BookGimmickBtn>().gsname = sel.idList[i];
			btn.GetComponent<BookGimmickBtn>().icon = sel.iconList[i];
			btn.GetComponent<BookGimmickBtn>().type = type;
		}

		//
		// 報酬ありのギミックがあり＞かつ、その広告がロードされていたら＞本棚にそのボタンを表示
		//
		string nextUsableGimmickSetGSID = GimmickSetDefine.Instance.getNextUsableGimmickSet(type);
		// The reward button requires both a remaining unlockable set in this category and a loaded
		// ad; the target id is kept for actionRewardVideoDialogYes.
		if (nextUsableGimmickSetGSID != null && rewardVideoAdManager.IsLoaded) {
			targetGSID = nextUsableGimmickSetGSID;
			GameObject obj = NGUITools.AddChild(scrollView.transform.Find("Grid").gameObject, AddGimmickBtnPrefab);
			obj.name = "AddGimmickBtn";
			obj.GetComponent<AddGimmickBtn>().titleScript = this;
		}
		
		// Reposition lays out the new children; ResetPosition runs after reactivation so the list
		// starts scrolled to its beginning.
		scrollView.transform.Find("Grid").GetComponent<UIGrid>().Reposition();
		NGUITools.SetActive(scrollView.gameObject, true);
		scrollView.ResetPosition();
	}

	/// <summary>
	/// Normal catalogue taps arrive here, so they play the click sound and skip the unlock
	/// animation.
	/// </summary>
	public void onBookGimmickBtnSelected(GimmickSet.TYPE type, string gsname) {
		showBookDetail(type, gsname, false);
	}

	/// <summary>
	/// givenAnimation is true only for unlock flows. It skips the click sound because the reward
	/// sound plays instead.
	/// </summary>
	private void showBookDetail(GimmickSet.TYPE type, string gsname, bool givenAnimation) {
		if (givenAnimation) {
		} else {
			mySound.playSE(mySound.se_common_btn);
		}
		MyUtility.PostTransitionEvent("books_detail");
		// The old preview sets are destroyed first, so at most one pair exists under
		// BookDetailStage.
		if (bookDetailGimmickSet != null) {
			Destroy(bookDetailGimmickSet.gameObject);
		}
		if (bookDetailGimmickSet2 != null) {
			Destroy(bookDetailGimmickSet2.gameObject);
		}

		GimmickSetDefine.GimmickSetParam setParam = GimmickSetUtility.Instance.getGimmickSetParam(type, gsname);
		List<int> usableLens = GimmickSetUtility.Instance.getUsableLengthForStrightGimmickSet(gsname);

		// The preview is placed at world (0, 0, 1000), away from other content, and is viewed only
		// by the orbit camera.
		int xi = 0; // 0固定
		int zi = 100; // z方向に、100の場所に配置(画面外)に配置
		Vector3 v = new Vector3(xi * 10f, 0, 
		                        zi * 10f);
		GameObject go = Instantiate(gimmickSetPrefab, v, Quaternion.identity) as GameObject;
		GimmickSet gimmickSet = go.GetComponent<GimmickSet>();
		gimmickSet.QuadIdx = 0;
		
		DIRECTION pregimDir = DIRECTION.CENTER;
		bool isStart = true;

		// Straight sets use camLength when it is positive, otherwise the first usable length, so
		// usableLens must not be empty. Crank and U-turn use 2; other types use 1. For example,
		// STRAIGHT with camLength 0 and lengths [2,3] gives len 2.
		int len;
		if (type == GimmickSet.TYPE.STRAIGHT) {
			if (setParam.camLength > 0) {
				len = setParam.camLength;
			} else {
				len = usableLens[0];
			}
		} else {
			len = type == GimmickSet.TYPE.CRANK || type == GimmickSet.TYPE.UTURN ? 2 : 1;
		}

		gimmickSet.setFields(type, xi, zi, pregimDir, isStart, len, gsname);
		
		SelectableData sel = new SelectableData();
		sel.currentId = gsname;
		gimmickSet.selectTappedGimmick(sel);
		
		gimmickSet.transform.parent = GameObject.Find("BookDetailStage").transform;
		bookDetailGimmickSet = gimmickSet;

		
		//
		// とりあえずインターだけ２つ目を目立たないようにデフォルトで追加しておく
		// (今インターのギミックセットは、indexが１つしか無いがもしも複数あったら並べる予定)
		//
		if (type == GimmickSet.TYPE.INTER) {
			// INTER sets get a second copy at the same spot, entering from BOTTOM, not as a start,
			// with length 1.
			GameObject go2 = Instantiate(gimmickSetPrefab, v, Quaternion.identity) as GameObject;
			GimmickSet gimmickSet2 = go2.GetComponent<GimmickSet>();
			gimmickSet2.QuadIdx = 0;
			
			DIRECTION pregimDir2 = DIRECTION.BOTTOM;
			bool isStart2 = false;
			
			int len2 = 1;
			
			gimmickSet2.setFields(type, xi, zi, pregimDir2, isStart2, len2, gsname);
			
			SelectableData sel2 = new SelectableData();
			sel2.currentId = gsname;
			gimmickSet2.selectTappedGimmick(sel2);
			
			gimmickSet2.transform.parent = GameObject.Find("BookDetailStage").transform;
			bookDetailGimmickSet2 = gimmickSet2;
		}


		string desc;
		string lenStr = len.ToString();
		string catStr = string.Empty;
		// For straight sets the length text lists every usable length, so [1,2,3] shows as
		// "1,2,3"; other types show the single len chosen above.
		switch (type) {
			case GimmickSet.TYPE.STRAIGHT:
				lenStr = string.Empty;
				for (int i = 0; i < usableLens.Count; i++) {
					if (i > 0) {
						lenStr += ",";
					}
					lenStr += usableLens[i];
				}
				catStr = isJA ? "ストレート" : "Straight";
				break;
			case GimmickSet.TYPE.CRANK:
				catStr = isJA ? "クランク" : "Crank";
				break;
			case GimmickSet.TYPE.UTURN:
				catStr = isJA ? "Ｕターン" : "U-turn";
				break;
			case GimmickSet.TYPE.START:
				catStr = isJA ? "スタート"  : "Start";
				break;
			case GimmickSet.TYPE.GOAL:
				catStr = isJA ? "ゴール" : "Goal";
				break;
			case GimmickSet.TYPE.CURVE:
				catStr = isJA ? "カーブ" : "Curve";
				break;
			case GimmickSet.TYPE.INTER:
				catStr = isJA ? "インター（交差）" : "Cross";
				break;
			default:
				break;
		}
		
		desc = isJA ? setParam.desc : setParam.desc_en;
		string title = isJA ? setParam.name : setParam.name_en;
		// Falls back to the internal set name when the localized title is empty.
		BookPanel.transform.FindChild("DetailPanel/DetailFrame/Title").GetComponent<UILabel>().text = 
			title != string.Empty ? title : setParam.gsname;
		BookPanel.transform.FindChild("DetailPanel/DetailFrame/Desc").GetComponent<UILabel>().text = desc;
		BookPanel.transform.FindChild("DetailPanel/DetailFrame/Len").GetComponent<UILabel>().text = (isJA ? "おおきさ：" : "Length:") + lenStr;
		BookPanel.transform.FindChild("DetailPanel/DetailFrame/Cat").GetComponent<UILabel>().text = (isJA ? "カテゴリ：" : "Category:") + catStr;
		BookPanel.transform.FindChild("DetailPanel/DetailFrame/Icon").GetComponent<UISprite>().spriteName = setParam.gsname;
		
		BookDetailOrbitCameraGO.GetComponent<bl_CameraOrbit1>().setCameraForBook(
			setParam.camDist, 
			setParam.camHorizontal, 
			setParam.camVertical);
		Vector3 pos = Vector3.zero;
		// The camera target starts at (-5,0,0) plus the set's camPos override. Without one,
		// straight sets move 5 along x per extra length unit, so len 3 gives (5,0,0); crank and
		// U-turn move 5 along z.
		if (setParam.camPos != Vector3.zero) {
			pos = new Vector3(-5, 0, 0) + setParam.camPos;
		} else if (type == GimmickSet.TYPE.STRAIGHT) {
			pos = new Vector3(-5, 0, 0) + new Vector3(5, 0, 0) * (len-1);
		} else if (type == GimmickSet.TYPE.CRANK || type == GimmickSet.TYPE.UTURN) {
			pos = new Vector3(-5, 0, 0) + new Vector3(0, 0, 5);
		} else {
			pos = new Vector3(-5, 0, 0);
		}
		BookDetailOrbitCameraTarget.transform.localPosition = pos;

		//
		// 報酬アニメーション
		//
		if (givenAnimation) {
			// Tweens are reset before playing so that a second unlock replays from the start. The
			// effect loads asynchronously, and the catalogue BGM resumes 3 s after the reward
			// sound.
			NGUITools.SetActive(BookPanel2.transform.FindChild(JA_OR_EN+"_AddGimmick").gameObject, true);

			TweenScale tweenScale = AddGimmick.GetComponent<TweenScale>();
			tweenScale.duration = 0.8f;
			tweenScale.ResetToBeginning();
			tweenScale.Play(true);
			
			TweenPosition tweenPosition = AddGimmick.GetComponent<TweenPosition>();
			tweenPosition.duration = 0.8f;
			tweenPosition.ResetToBeginning();
			tweenPosition.Play(true);

			StartCoroutine("LoadAsyncFx");

			mySound.playSE(mySound.se_videoreward); // 魔法のような音
			Invoke("ResumeBgm", 3.0f);

		} else {
			NGUITools.SetActive(BookPanel2.transform.FindChild(JA_OR_EN+"_AddGimmick").gameObject, false);
		}

		
		// The close buttons of both languages are hidden while the detail is open; hideBookDetail
		// shows them again.
		NGUITools.SetActive(BookPanel.transform.FindChild("DetailPanel").gameObject, true);
		NGUITools.SetActive(BookPanel.transform.FindChild("JA/Close").gameObject, false);
		NGUITools.SetActive(BookPanel.transform.FindChild("EN/Close").gameObject, false);

		// 本のカメラ回り始める
		bookCameraRotate = true;
		// Turning on rotation and the camera together also stops the resumeTimer countdown in
		// Update.
		BookDetailOrbitCameraGO.GetComponent<Camera>().enabled = true;

		NGUITools.SetActive(BookPanel2, true);
	}

	/// <summary>
	/// Yields one frame at a time until the asset is loaded, then creates the effect at y 10000 and
	/// keeps it in Fx for later destruction.
	/// </summary>
	private IEnumerator LoadAsyncFx() {
		ResourceRequest resReq = Resources.LoadAsync<GameObject>("RewardFX");
		while (!resReq.isDone) {
			yield return 0;
		}
		Fx = Instantiate(resReq.asset, new Vector3(0, 10000, 0), transform.rotation) as GameObject;
	}

	/// <summary>
	/// Invoked 3 s after an unlock animation starts, to switch back from the reward sound to the
	/// catalogue BGM.
	/// </summary>
	private void ResumeBgm() {
		mySound.playBGM(mySound.bgm_Books);
	}

	/// <summary>
	/// Also removes any reward effect still in the scene, so it does not carry over to the next
	/// detail view.
	/// </summary>
	public void actionBookDetailClose() {
		hideBookDetail();
		mySound.playSE(mySound.se_common_btn);
		if (Fx != null) {
			Destroy(Fx);
			Fx = null;
		}
	}

	/// <summary>
	/// Acts only while the detail view is active. It stops the camera, restores the close buttons
	/// and rebuilds the grid for currentBookType, which picks up any newly unlocked set.
	/// </summary>
	private void hideBookDetail() {
		if (BookPanel2.activeSelf) {
			bookCameraRotate = false;
			NGUITools.SetActive(BookPanel.transform.FindChild("DetailPanel").gameObject, false);
			NGUITools.SetActive(BookPanel.transform.FindChild("JA/Close").gameObject, true);
			NGUITools.SetActive(BookPanel.transform.FindChild("EN/Close").gameObject, true);
			BookDetailOrbitCameraGO.GetComponent<Camera>().enabled = false;
			NGUITools.SetActive(BookPanel2, false);
			showBook(currentBookType);
		}
	}
	
	/// <summary>
	/// Starts a drag from the current pointer position, stops auto-rotation, and restarts the
	/// resume countdown from RESUME_TIME.
	/// </summary>
	public void OnPress() {
		dragStartPos = Input.mousePosition;
		MyDebug.Log("OnPress");
		isDragging = true;
		bookCameraRotate = false;
		resumeTimer = RESUME_TIME;
	}
	
	/// <summary>
	/// Ends both drag and pinch; auto-rotation returns after the resume countdown reaches zero.
	/// </summary>
	public void OnRelease() {
		dragStartPos = Vector2.zero;
		isDragging = false;
		isPinch = false;
		MyDebug.Log("OnRelease");
	}


	/// <summary>
	/// Does nothing when the set is already unlocked. Otherwise it closes settings, opens the
	/// catalogue on the GOAL tab, records the unlock, and shows the detail using the set's own type
	/// from its parameters.
	/// </summary>
	public void unlockHiddenGimmikSet(string unlockGSID) {
		if (!GimmickSetDefine.Instance.isUnlockGimmickSet(unlockGSID)) {
			NGUITools.SetActive(MenuPanel, false);

			actionBookOpen();
			selectBookType(GimmickSet.TYPE.GOAL);
			GimmickSetDefine.Instance.addUsableGimmickSet(unlockGSID);
			GimmickSetDefine.GimmickSetParam param = GimmickSetDefine.Instance.getGimmickSetParam(unlockGSID);

			showBookDetail(param.type, param.gsname, true);
		}
	}
	
	
	//
	// Actions for Reward Video
	//
	public void actionRewardVideoDialogOpen() {
		// 動画をロードしてから開く
		if (rewardVideoAdManager.IsLoaded) {
			// The dialog opens only when a video is loaded; otherwise the tap does nothing.
			mySound.playSE(mySound.se_common_btn);
			NGUITools.SetActive(RewardVideoDialogPanel, true);
		}
	}
	/// <summary>
	/// Hides the grid's reward button, stops the BGM, and shows the ad for targetGSID. The result
	/// arrives through flags that rewardChecker polls.
	/// </summary>
	public void actionRewardVideoDialogYes() {
		mySound.playSE(mySound.se_common_btn);
		NGUITools.SetActive(RewardVideoDialogPanel, false);
		
		// 動画広告の再生
		mySound.stopBGM();

		UIScrollView scrollView = BookPanel.transform.Find("Scroll View").GetComponent<UIScrollView>();
		NGUITools.SetActive(scrollView.transform.Find("Grid/AddGimmickBtn").gameObject, false);

		rewardVideoAdManager.Show(targetGSID);
	}
	/// <summary>
	/// Declining only closes the dialog; the reward button stays in the grid.
	/// </summary>
	public void actionRewardVideoDialogNo() {
		mySound.playSE(mySound.se_common_btn);
		NGUITools.SetActive(RewardVideoDialogPanel, false);
	}

	/// <summary>
	/// The balloon follows IsLoaded, so calling this after any ad state change keeps it in step.
	/// </summary>
	public void dispHideRewardVideoBalloon() {
		if (rewardVideoAdManager.IsLoaded) {
			NGUITools.SetActive(BasicPanel.transform.Find("Title/"+JA_OR_EN+"/Center/RewardBalloon").gameObject, true);
		} else {
			NGUITools.SetActive(BasicPanel.transform.Find("Title/"+JA_OR_EN+"/Center/RewardBalloon").gameObject, false);
		}
	}

	/// <summary>
	/// Polls every 0.3 s and handles at most one of OnLoaded, OnFailed and OnClosed per poll, in
	/// that order. If OnLoaded and OnClosed are both set, the close is handled on the next poll.
	/// </summary>
	private void rewardChecker() {
		checkTimer -= Time.deltaTime;

		if (checkTimer <= 0) {
			if (rewardVideoAdManager.OnLoaded) {
				dispHideRewardVideoBalloon();
				rewardVideoAdManager.OnLoaded = false;

			} else if (rewardVideoAdManager.OnFailed) {
				dispHideRewardVideoBalloon();
				rewardVideoAdManager.OnFailed = false;

			} else if (rewardVideoAdManager.OnClosed) {
				// After a rewarded close the new set is shown with its animation; otherwise the
				// list is rebuilt and the catalogue music plays.
				if (rewardVideoAdManager.IsRewarded) {
					// The reward path opens the detail of the rewarded set with its animation;
					// closing that detail later rebuilds the grid.
					MyDebug.Log("報酬ありでクローズ rewardedGSID:"+rewardVideoAdManager.rewardedGSID);

					GimmickSetDefine.GimmickSetParam param = GimmickSetDefine.Instance.getGimmickSetParam(rewardVideoAdManager.rewardedGSID);
					showBookDetail(param.type, param.gsname, true);

				} else {
					MyDebug.Log("報酬なしでクローズ");

					showBook(currentBookType);
					mySound.playBGM(mySound.bgm_Books);
				}
				
				// Clears the close and reward state only after the screen has been updated, so the
				// rewarded id is still valid above.
				rewardVideoAdManager.ResetFlag();

			}
			checkTimer = 0.3f;
		}
	}

	//
	// ゲームロード画面で、セーブデータのプレビュー画像を適用する
	//
	private UITexture[] savedDataImages;
	/// <summary>
	/// Awake copies the JA or EN array into savedDataImages; whichever is used needs at least three
	/// entries, one per save slot.
	/// </summary>
	public UITexture[] savedDataImages_JA;
	public UITexture[] savedDataImages_EN;
	/// <summary>
	/// Keeps each slot's loaded texture so it can be destroyed when that slot is reloaded on a
	/// later panel opening.
	/// </summary>
	private Texture2D[] savedDataTextures = new Texture2D[3];
	/// <summary>
	/// Checks slots 1 to 3; a slot with no image file keeps whatever its UITexture showed before.
	/// </summary>
	void loadSavedDataImages() {
		for (int i = 0; i < 3; i++) {
			string imagePath = Define.path_save_data_dir + Define.fname_prefix_data + (i+1) + Define.fname_suffix_img;		
			if(File.Exists(imagePath))	{
				UITexture tex = savedDataImages[i];

				byte[] imageBytes = File.ReadAllBytes (imagePath);         
				// LoadImage resizes the 0×0 texture to the decoded image, so the width and height
				// read next are the image's real size.
				Texture2D texture = new Texture2D(0, 0);
				texture.LoadImage(imageBytes);
				
				int width = texture.width;
				int height = texture.height;
				
				Destroy(savedDataTextures[i]);
				savedDataTextures[i] = texture;
				tex.mainTexture = texture;
				tex.SetDimensions(width, height);				
			}
		}
	}

	/// <summary>
	/// The response body is compared with the stored value (default "20001010123456") as strings,
	/// which follows numeric order only while both have the same number of digits. A failed request
	/// leaves the badge and updateInfoDateNumStr unchanged.
	/// </summary>
	IEnumerator GetUpdateInfoDateAsync() {
		UnityWebRequest www = UnityWebRequest.Get ("http://www.appvendor.example/date_app_update_rube");
		yield return www.Send();//通信開始

		if (www.isError) {
			MyDebug.Log(www.error);
		} else {
			// バージョンを、PlayerPrefsに保存しておいて、アップデート日更より新しい場合だけバッチを表示する
			updateInfoDateNumStr = www.downloadHandler.text;
			string lastUpdateInfoDateNumStr = PlayerPrefs.GetString(Define.prefKeyLastUpdateInfoDate, "20001010123456");
			if (updateInfoDateNumStr.CompareTo(lastUpdateInfoDateNumStr) > 0) {
				// The badge lives under the JA path, so it is set the same way whichever language
				// is active.
				NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/JA/Top/btn_info_badge").gameObject, true);
			} else {
				NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/JA/Top/btn_info_badge").gameObject, false);
			}
		}
		// Disposed on both paths once the body has been read.
		www.Dispose();
	}

	/// <summary>
	/// Does nothing until the update-date request has succeeded, so an early tap does not overwrite
	/// the stored date.
	/// </summary>
	void SaveUpdateInfoDate() {
		if (updateInfoDateNumStr == null || updateInfoDateNumStr == string.Empty) {
			return;
		}
		PlayerPrefs.SetString(Define.prefKeyLastUpdateInfoDate, updateInfoDateNumStr);
		PlayerPrefs.Save();
		NGUITools.SetActiveSelf(BasicPanel.transform.FindChild("Title/JA/Top/btn_info_badge").gameObject, false);
	}

	/////////////////////////////////
	// IAP Implementation
	/////////////////////////////////
	public void OnIAPReady() {
	}

	/// <summary>
	/// Hides the title UI and refreshes every pack button, including inactive ones, so their bought
	/// state is current before the list is shown.
	/// </summary>
	public void actionAddPackMenu() {
		NGUITools.SetActive(BasicPanel, false);
		shopDepth = 1;
		AddPackMenuButton[] addPackMenuButtons = AddPackPanel.GetComponentsInChildren<AddPackMenuButton>(true);
		foreach (AddPackMenuButton addPackMenuButton in addPackMenuButtons) {
			addPackMenuButton.updateDisp();
		}

		AddPackPanel.transform.FindChild("Title").GetComponent<UILabel>().text = MyUtility.isJP() ? "ショップ" : "Shop";
		AddPackPanel.transform.FindChild("BackBtn/Text").GetComponent<UILabel>().text = MyUtility.isJP() ? "もどる" : "Back";
		NGUITools.SetActiveSelf(AddPackPanel, true);
		NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackMenu").gameObject, true);
	}

	/// <summary>
	/// At depth 1 it closes the shop and returns to the title; at depth 2 it hides every pack
	/// detail and returns to the list.
	/// </summary>
	public void actionAddPackMenuCancel() {
		if (shopDepth == 1) {
			NGUITools.SetActiveSelf(AddPackPanel, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackMenu").gameObject, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_combopack").gameObject, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_trickpack").gameObject, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_noadspack").gameObject, false);
			NGUITools.SetActiveSelf(BasicPanel, true);
			shopDepth = 0;
		} else if (shopDepth == 2) {
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackMenu").gameObject, true);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_combopack").gameObject, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_trickpack").gameObject, false);
			NGUITools.SetActiveSelf(AddPackPanel.transform.Find("PackDetail_noadspack").gameObject, false);
			shopDepth = 1;
		}
	}

	/// <summary>
	/// Expects a child named "PackDetail_" plus the id, holding an AddPackDetailButton; this is the
	/// depth that actionAddPackMenuCancel steps back from.
	/// </summary>
	public void showAddPackDetail(string addpack_id) {
		NGUITools.SetActive(AddPackPanel.transform.Find("PackMenu").gameObject, false);
		NGUITools.SetActive(AddPackPanel.transform.Find("PackDetail_"+addpack_id).gameObject, true);
		AddPackPanel.transform.Find("PackDetail_"+addpack_id).GetComponent<AddPackDetailButton>().updateDisp();
		shopDepth = 2;
	}

	private IEnumerator _showAddPackDetail(string addpack_id) {
		yield return new WaitForSeconds(0.2f);
	}


	/// <summary>
	/// The flag is set before the request, so the success or failure callback can tell that a
	/// purchase started it.
	/// </summary>
	public void purchaseAddPack(string addpack_id) {
		isPurchasing = true;
		GameObject.Find("Purchaser").GetComponent<Purchaser>().BuyProductID(addpack_id);
	}

	/// <summary>
	/// Marks the flow as a restore, so afterSuccess shows the restore text and offers a reboot.
	/// </summary>
	public void actionRestoreForIOS() {
		isRestoring = true;
		GameObject.Find("Purchaser").GetComponent<Purchaser>().actionRestorePurchases();		
	}

	/// <summary>
	/// Acts once per scene object. Time.time is seconds since the app started, so a call within the
	/// first 10 s is treated as a restore.
	/// </summary>
	public void LockToUnLock() {
		if (callLockToUnLockCount > 0) {
			// 二度は呼ばない
			return;
		}
		callLockToUnLockCount++;

		// これが呼ばれた時間を計測してみて、アプリ起動直後にオファリングによって呼ばれたら開いているパネルはCONFIRMなので
		if (Time.time < 10f) {
			isRestoring = true;
		}
	}
	
	/// <summary>
	/// Combo pack success goes to afterSuccess with needReboot set.
	/// </summary>
	public void OnBuyComboPackSuccess() {
		afterSuccess(true);
	}

	public void OnBuyNoadsPackSuccess() {
		afterSuccess(true);		
	}

	/// <summary>
	/// The trick pack needs no reboot unless it arrives as part of a restore.
	/// </summary>
	public void OnBuyTrickPackSuccess() {
		afterSuccess(false);		
	}

	/// <summary>
	/// isPurchasing is checked before isRestoring. A restore always forces the reboot button, and
	/// if neither flag is set the dialog is not activated, though its buttons are still set.
	/// </summary>
	public void afterSuccess(bool needReboot) {
		
		if (isPurchasing) {
			NGUITools.SetActive(ConfirmPanel, true);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").gameObject, true);
			ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").GetComponent<UILabel>().text = isJA ? "購入しました" : "Succeeded";
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelFailure").gameObject, false);
			isPurchasing = false;
		} else if (isRestoring) {
			NGUITools.SetActive(ConfirmPanel, true);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").gameObject, true);
			ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").GetComponent<UILabel>().text = isJA ? "購入情報を復元しました" : "Succeeded";
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelFailure").gameObject, false);
			isRestoring = false;
			needReboot = true;
		}

		if (needReboot) {
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOkToReboot").gameObject, true);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOk").gameObject, false);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnReboot").gameObject, false);
		} else {
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOkToReboot").gameObject, false);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOk").gameObject, true);
			NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnReboot").gameObject, false);
		}

		// UI上の購入したかどうかを再描画
		AddPackMenuButton[] addPackMenuButtons = AddPackPanel.GetComponentsInChildren<AddPackMenuButton>(true);
		foreach (AddPackMenuButton addPackMenuButton in addPackMenuButtons) {
			addPackMenuButton.updateDisp();
		}

		AddPackDetailButton[] addPackDetailButtons = AddPackPanel.GetComponentsInChildren<AddPackDetailButton>(true);
		foreach (AddPackDetailButton addPackDetailButton in addPackDetailButtons) {
			addPackDetailButton.updateDisp();
		}	
	}

	
	/// <summary>
	/// Clears both request flags, so the next success is treated as neither a purchase nor a
	/// restore unless a new request sets one.
	/// </summary>
	public void OnBuyFailure() {
		NGUITools.SetActive(ConfirmPanel, true);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelFailure").gameObject, true);
		
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOkToReboot").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOk").gameObject, true);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnReboot").gameObject, false);
		isPurchasing = false;
		isRestoring = false;
		
		AddPackMenuButton[] addPackMenuButtons = AddPackPanel.GetComponentsInChildren<AddPackMenuButton>(true);
		foreach (AddPackMenuButton addPackMenuButton in addPackMenuButtons) {
			addPackMenuButton.updateDisp();
		}
		AddPackDetailButton[] addPackDetailButtons = AddPackPanel.GetComponentsInChildren<AddPackDetailButton>(true);
		foreach (AddPackDetailButton addPackDetailButton in addPackDetailButtons) {
			addPackDetailButton.updateDisp();
		}
	}

	/// <summary>
	/// Hides the dialog and both result labels, leaving the button states for the next result to
	/// set.
	/// </summary>
	public void actionConfirmOK() {
		NGUITools.SetActive(ConfirmPanel, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelFailure").gameObject, false);
	}

	/// <summary>
	/// Swaps the dialog to the reboot message, with BtnReboot as its only visible button.
	/// </summary>
	public void showRebootDialog() {
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelSuccess").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelFailure").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelReboot").gameObject, true);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOkToReboot").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnOk").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnReboot").gameObject, true);
	}

	/// <summary>
	/// Hides the reboot controls and the dialog, then quits so that the purchased state is read
	/// again on the next launch.
	/// </summary>
	public void actionReboot() {
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/LabelReboot").gameObject, false);
		NGUITools.SetActive(ConfirmPanel.transform.Find(JA_OR_EN+"/BtnReboot").gameObject, false);
		NGUITools.SetActive(ConfirmPanel, false);
		Application.Quit();
	}
}
