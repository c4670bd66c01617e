/*
 * Drives the in-game NGUI interface. Awake makes sure the "mySound" and "PreloadGimmick" objects
 * exist and picks the Japanese or English widget subtree; Start then finds those objects, adapts
 * the layout and starts the loading sequence. The loading panel is hidden only after two tracks
 * have both finished, each marked by its own flag: the gimmick preload coroutine, and the ad, tip
 * or timeout wait. Button handlers forward to a GameController that is looked up lazily by object
 * name, and they play effects through MySound. updateDisplayUI shows and hides widgets for each
 * controller state, while Update polls the Android back key, the zoom buttons that are held down
 * and the joystick drag every frame.
 */
using UnityEngine;
using System.Collections;
using Valrelio.EduApp30;
using System;
using System.Collections.Generic;
using System.IO;

public class UIScript : MonoBehaviour {

    public GameObject BasicPanel;
    public GameObject LoadingPanel;
    public GameObject MenuPanel;
    /// <summary>
    /// Slides the menu in and out; actionMenuClose2 reads this tweener's transform position to tell
    /// whether the menu has finished closing.
    /// </summary>
    public UITweener MenuPanelTweener;
    public GameObject SavePanel;
    public GameObject SaveDonePanel;

    private bool dispLoadingPanel = false;
    /// <summary>
    /// Set by AdmobInterstitialLoaded. While it is true, WaitTimeOut no longer completes the ad
    /// track, so completion waits for the Failed or Closed callback. hideLoadingPanel clears it
    /// again.
    /// </summary>
    private bool isLoadAdmob = false;
    /// <summary>
    /// Together with loadGimmickProcessCompleted, this gates hideLoadingPanel, which acts only when
    /// both are true. loadingStart resets both at the start of every loading round.
    /// </summary>
    private bool loadAdmobProcessCompleted = false;
    private bool loadGimmickProcessCompleted = false;
    /// <summary>
    /// Declaration order matters: tryShowTips draws Random.Range(1, 4), which gives the integers 1
    /// to 3, and so picks only the three members after RANDOM.
    /// </summary>
    private enum TIPS_TYPE { RANDOM, HOW_TO_ADD_TRICKS, CAN_BUY_TRICKS, CAN_BUY_NOADS }

    private PreloadGimmick preloadGimmick;
    private MySound mySound;
    /// <summary>
    /// Stays true until the first completed hideLoadingPanel. While it is true, tips are suppressed
    /// in loadingStart; when it flips, the tutorial check runs once.
    /// </summary>
    private bool isFirstLoad = true;
    private GameController _gameController;
    /// <summary>
    /// Looked up by object name on first use and cached afterwards. Unity's == treats a destroyed
    /// object as null, so the lookup runs again if the cached component is gone.
    /// </summary>
    private GameController gameController {
        get {
            if (_gameController == null) {
                _gameController = GameObject.Find("GameController").GetComponent<GameController>();
            }
            return _gameController;
        }
    }

    /// <summary>
    /// Joystick offset scaled to -1..1 per axis; a local knob offset of x = 20 gives 20 / 40 = 0.5.
    /// </summary>
    public Vector2 joyStickOrbitVec;
    /// <summary>
    /// Clamp in joyStickOrbit's local units, applied separately to x and y, so the knob moves
    /// within a square rather than a circle.
    /// </summary>
    private const float joyStickMoveLimit = 40f;
    public Camera nguiCamera;
    public GameObject joyStickOrbit;
    private bool isDragJoystickOrbit = false;
    [SerializeField]
    private bl_CameraOrbit1 CameraOrbit;
    private bool isPressZoomIn = false;
    private bool isPressZoomOut = false;

    /// <summary>
    /// Overwritten in Awake. Used as the child name that selects the language subtree under the
    /// menu, save, save-done and loading panels.
    /// </summary>
    public string JA_OR_EN = "EN";
    /// <summary>
    /// Equals JA_OR_EN after Awake; it prefixes every BasicPanel path that depends on language.
    /// </summary>
    private string BASE_NAME = string.Empty;

    public GameObject btn_start;
    public UILabel label1;
    public UILabel label2;
    public Light light;

    /// <summary>
    /// idList and iconList are read by the same index in createSelectMenuInner, so iconList needs
    /// at least as many entries as idList.
    /// </summary>
    public SelectableData selectableData;
    public GameObject selectBtnPrefab;

    // Use this for initialization
    void Awake () {
        // Instantiate names its copy "mySound(Clone)", so the name is reset here. Start and later
        // frames look the object up by the exact name "mySound".
        if (GameObject.Find("mySound") == null) {
            var obj = Instantiate(Resources.Load("mySound"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
            obj.name = "mySound";
        }
        if (GameObject.Find("PreloadGimmick") == null) {
            var obj = Instantiate(Resources.Load("PreloadGimmick"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
            obj.name = "PreloadGimmick";
        }

        // savedDataImages must be chosen here, before any loadSavedDataImage call indexes into it.
        if (MyUtility.isJP()) {
            JA_OR_EN = "JA";
            savedDataImages = savedDataImages_JA;
        } else {
            savedDataImages = savedDataImages_EN;
        }
        BASE_NAME = JA_OR_EN;
    }

    // Use this for initialization
    void Start () {
        // On screens taller than 16:9, both the JA and EN trees are moved and scaled, because each
        // exists in the hierarchy even though only one is activated.
        if (MyUtility.IsLongerThan16to9()) {
            MenuPanel.transform.Find("Center/JA/btn_menu_close").localPosition = new Vector3(240, 180, 0);
            MenuPanel.transform.Find("Center/EN/btn_menu_close").localPosition = new Vector3(240, 180, 0);

            BasicPanel.transform.Find("JA/CrossKey/arrowUp").localPosition = new Vector3(0, 536, 0);
            BasicPanel.transform.Find("EN/CrossKey/arrowUp").localPosition = new Vector3(0, 536, 0);

            BasicPanel.transform.Find("JA/Selector/Container/SelectScrollView/Grid").localScale = Vector3.one * 0.82f;
            // The grid's x position is scaled by the same 0.82 as its size so it stays aligned;
            // for example x = -300 becomes -246.
            Vector3 vec = BasicPanel.transform.Find("JA/Selector/Container/SelectScrollView/Grid").localPosition;
            BasicPanel.transform.Find("JA/Selector/Container/SelectScrollView/Grid").localPosition = new Vector3(vec.x * 0.82f, vec.y, vec.z);
            BasicPanel.transform.Find("JA/Selector/Container/CloseBtn").localPosition = new Vector3(250, 200, 0);
            BasicPanel.transform.Find("EN/Selector/Container/SelectScrollView/Grid").localScale = Vector3.one * 0.82f;
            vec = BasicPanel.transform.Find("EN/Selector/Container/SelectScrollView/Grid").localPosition;
            BasicPanel.transform.Find("EN/Selector/Container/SelectScrollView/Grid").localPosition = new Vector3(vec.x * 0.82f, vec.y, vec.z);
            BasicPanel.transform.Find("EN/Selector/Container/CloseBtn").localPosition = new Vector3(250, 200, 0);

            SavePanel.transform.Find("JA/Center").localScale = Vector3.one * 0.82f;
            SavePanel.transform.Find("EN/Center").localScale = Vector3.one * 0.82f;

            LoadingPanel.transform.localScale = Vector3.one * 0.82f;
        }

        // These lookups depend on Awake having already created the objects under these names.
        mySound = GameObject.Find("mySound").GetComponent<MySound>();
        preloadGimmick = GameObject.Find("PreloadGimmick").GetComponent<PreloadGimmick>();

        // Only the chosen language subtree is activated here; the other one is left as it was
        // authored.
        NGUITools.SetActive (BasicPanel.transform.Find(BASE_NAME).gameObject, true);
        NGUITools.SetActive (MenuPanel.transform.Find("Center/" + JA_OR_EN).gameObject, true);
        NGUITools.SetActive (SavePanel.transform.Find(JA_OR_EN).gameObject, true);
        NGUITools.SetActive (SaveDonePanel.transform.Find(JA_OR_EN).gameObject, true);

        GameObject gameUI = BasicPanel.transform.Find (BASE_NAME).gameObject;

        // iPhone広告便宜
        if (PlayerPrefs.GetInt (Purchaser.kProductIDNoadsPack, 0) != Define.prefValueUnlockInt && PlayerPrefs.GetInt (Purchaser.kProductIDComboPack, 0) != Define.prefValueUnlockInt) {
            // Unless the no-ads or combo pack is unlocked, the bottom bar is lifted by a banner
            // height converted from screen pixels to NGUI units: base × ScreenScale × manualHeight
            // / Screen.height. For example, 65 × 1 × 1334 / 2668 = 32.5, which the casts below
            // truncate to 32.
            float height = 65f;
            int manualHeight = GameObject.Find ("GameUI").GetComponent<UIRoot> ().manualHeight;
            if (MyUtility.IsTablet()) {
                height = 110f * MyUtility.ScreenScale() * manualHeight / Screen.height;
            } else if (MyUtility.IsIphoneX()) {
                height = 109f * MyUtility.ScreenScale() * manualHeight / Screen.height;
            } else {
                height = 65f * MyUtility.ScreenScale() * manualHeight / Screen.height;
            }
            BasicPanel.transform.Find ("JA/Bottom").GetComponent<UIWidget>().bottomAnchor.absolute = (int)height;
            BasicPanel.transform.Find ("EN/Bottom").GetComponent<UIWidget>().bottomAnchor.absolute = (int)height;
        }

        // The ForTest group appears only after TitleScript.tapCount reaches 10 or more; otherwise
        // it is hidden explicitly.
        if (TitleScript.tapCount >= 10) {
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/ForTest").gameObject, true);
        } else {
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/ForTest").gameObject, false);
        }

		// Called last because loadingStart uses mySound and preloadGimmick, which are assigned
		// just above.
		loadingStart ();
    }

    // Update is called once per frame
    void Update () {
        if (Application.platform == RuntimePlatform.Android) {
            // The back key acts by priority: an open selector is closed first, a running camera
            // state is stopped, and in every other case the game returns to the title.
            if (Input.GetKeyDown(KeyCode.Escape)) {
                if (BasicPanel.transform.Find (BASE_NAME + "/Selector").gameObject.activeSelf) {
                    gameController.hideSelectorIfAppear ();
                } else if (gameController.state == GameController.STATE.CAMERA_AUTO || gameController.state == GameController.STATE.CAMERA_MANUAL) {
                    actionStop ();
                } else {
                    actionHome ();
                }
            }
        }

        // Zoom is applied once per frame while the button is held, so the zoom rate and the sound
        // calls scale with frame rate. A negative argument zooms in and a positive one zooms out.
        if (isPressZoomIn) {
            CameraOrbit.ZoomIn (-1.5f);
            mySound.playSEBtnZoomIn ();
        }
        if (isPressZoomOut) {
            CameraOrbit.ZoomIn (1.5f);
            mySound.playSEBtnZoomOut ();
        }
        // The mouse position goes through the NGUI camera into world space, then into the joystick
        // base's local space, and is clamped per axis. For example, local (60, -20) clamps to (40,
        // -20), giving vec (1, -0.5), so each frame Horizontal drops by 1 and Vertical drops by
        // 0.5.
        if (isDragJoystickOrbit) {
            Vector3 p = nguiCamera.ScreenToWorldPoint (Input.mousePosition);
            Vector3 pos = joyStickOrbit.transform.InverseTransformPoint (p);
            pos = new Vector3 (Mathf.Clamp (pos.x, -joyStickMoveLimit, joyStickMoveLimit), Mathf.Clamp (pos.y, -joyStickMoveLimit, joyStickMoveLimit), 0f);
            joyStickOrbit.transform.Find ("Joystick").localPosition = pos;
            joyStickOrbitVec = pos / joyStickMoveLimit;
            CameraOrbit.Horizontal -= joyStickOrbitVec.x;
            CameraOrbit.Vertical += joyStickOrbitVec.y;
        }
    }

    /// <summary>
    /// Each case sets the whole widget set, so the result does not depend on the previous state;
    /// states without a case leave every widget unchanged. "drag_finger" sits directly under
    /// BasicPanel and is shared by both languages.
    /// </summary>
    public void updateDisplayUI() {
        switch (gameController.state) {
        case GameController.STATE.WRITE:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraAutoSlider").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, true);
            // Shows undo and fix but disables both; they are enabled later through further
            // updateWriteDisplayUI calls.
            updateWriteDisplayUI (false, false, true);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
            break;
        case GameController.STATE.DELETING:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraAutoSlider").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
			break;
        case GameController.STATE.CREATE:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraAutoSlider").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
            break;
        case GameController.STATE.EDIT:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraAutoSlider").gameObject, false);
			NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
            // Entering EDIT restarts the arrow animations on all four cross-key arrows.
            crossKeyAnimation ();
            break;
        case GameController.STATE.CAMERA_AUTO:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, true);
            // The fast-forward button appears when the controller allows it or when
            // TitleScript.tapFFCount is 7 or more. The two camera states differ only in whether
            // CrossKey is visible.
            if (gameController.allowFF || TitleScript.tapFFCount >= 7) {
                NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, true);
            } else {
                NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            }
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
            break;
        case GameController.STATE.CAMERA_MANUAL:
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_menu").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_play").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_stop").gameObject, true);
            if (gameController.allowFF || TitleScript.tapFFCount >= 7) {
                NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, true);
            } else {
                NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/btn_ff").gameObject, false);
            }
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/CrossKey").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/CemeraController").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find ("drag_finger").gameObject, false);
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// When isDisplay is false, both buttons are hidden and the enable flags are ignored. Enabling
    /// works on the inner "btn" child, not on the container that is shown.
    /// </summary>
    public void updateWriteDisplayUI(bool undoEnabled, bool fixEnabled, bool isDisplay) {
        if (isDisplay) {
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, true);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, true);
            if (undoEnabled) {
                BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo/btn").GetComponent<UIButton> ().isEnabled = true;
            } else {
                BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo/btn").GetComponent<UIButton> ().isEnabled = false;
            }
            if (fixEnabled) {
                BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix/btn").GetComponent<UIButton> ().isEnabled = true;
            } else {
                BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix/btn").GetComponent<UIButton> ().isEnabled = false;
            }
        } else {
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_undo").gameObject, false);
            NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_fix").gameObject, false);
        }
    }

    /// <summary>
    /// The screen point is mapped into the finger's parent space, so it lines up whatever the
    /// parent's position or scale.
    /// </summary>
    public void updateWriteFinger(bool isDisplay, Vector2 screenPos) {
        GameObject dragFinger = BasicPanel.transform.Find ("drag_finger").gameObject;
        if (isDisplay) {
            NGUITools.SetActive (dragFinger, true);
            Vector3 p = nguiCamera.ScreenToWorldPoint (screenPos);
            Vector3 localPos = dragFinger.transform.parent.InverseTransformPoint (p);
            dragFinger.transform.localPosition = localPos;
        } else {
            NGUITools.SetActive (dragFinger, false);
        }
    }

    /// <summary>
    /// A positive count picks a numbered sprite, so 3 gives "bomb_3"; zero or a negative count
    /// gives "bomb" in Japanese and "bomb_en" otherwise. The atlas must contain each name that can
    /// be produced.
    /// </summary>
    public void updateBombSprite(int count) {
        if (count > 0) {
            BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash/Fig").GetComponent<UISprite> ().spriteName = "bomb_" + count;
        } else {
            BasicPanel.transform.Find (BASE_NAME + "/Bottom/btn_trash/Fig").GetComponent<UISprite> ().spriteName = "bomb" + (MyUtility.isJP() ? string.Empty : "_en");
        }
    }

    public void crossKeyAnimation() {
        BasicPanel.transform.Find (BASE_NAME + "/CrossKey/arrowRight").GetComponent<CrossKeyArrow> ().startAnimation ();
        BasicPanel.transform.Find (BASE_NAME + "/CrossKey/arrowDown").GetComponent<CrossKeyArrow> ().startAnimation ();
        BasicPanel.transform.Find (BASE_NAME + "/CrossKey/arrowLeft").GetComponent<CrossKeyArrow> ().startAnimation ();
        BasicPanel.transform.Find (BASE_NAME + "/CrossKey/arrowUp").GetComponent<CrossKeyArrow> ().startAnimation ();
    }

    public void actionMenu() {
        // Saving is offered only from the EDIT state.
        if (gameController.state == GameController.STATE.EDIT) {
            MenuPanel.transform.FindChild ("Center/" + JA_OR_EN + "/btn_save").GetComponent<UIButton> ().isEnabled = true;
        } else {
            MenuPanel.transform.FindChild ("Center/" + JA_OR_EN + "/btn_save").GetComponent<UIButton> ().isEnabled = false;
        }
        // The panel is activated before its tween is played so that the tween can run.
        NGUITools.SetActive (MenuPanel, true);
        MenuPanelTweener.duration = 0.3f;
        MenuPanelTweener.Play (true);
        mySound.playSE (mySound.se_common_btn);
    }

    public void actionMenuClose() {
        MenuPanelTweener.duration = 0.3f;
        MenuPanelTweener.Play (false);
        mySound.playSE (mySound.se_common_btn);
    }

    public void actionMenuClose2() {
        // Acts only once the panel is below y = -100, which is its closed position; a call while
        // the menu is open or opening does nothing.
        if (MenuPanelTweener.transform.localPosition.y < -100f) {
            NGUITools.SetActive (MenuPanel, false);
        }
    }

    public void actionSave() {
        // Thumbnails are loaded first. The panel swap runs 0.2 s later through Invoke, which
        // resolves the method by name, so "_actionSave" must match the method.
        loadSavedDataImages ();
        mySound.playSE (mySound.se_common_btn);
        Invoke ("_actionSave", 0.2f);
    }

    private void _actionSave () {
        NGUITools.SetActive (MenuPanel, false);
        NGUITools.SetActive (SavePanel, true);
        // The "Front" overlay starts hidden; Save shows it while a save is in progress.
        NGUITools.SetActive (SavePanel.transform.Find ("Front").gameObject, false);
    }
    public UITexture[] savedDataImages_JA;
    public UITexture[] savedDataImages_EN;
    private UITexture[] savedDataImages;
    /// <summary>
    /// Owned here with one slot per save file (slot index minus one). loadSavedDataImage destroys
    /// the previous texture before replacing it.
    /// </summary>
    private Texture2D[] savedDataTextures = new Texture2D[3];

    public void actionSaveCancel() {
        mySound.playSE (mySound.se_common_btn);
        // A zero-duration backward play snaps the menu to its closed pose, so the next actionMenu
        // slides in from there.
        MenuPanelTweener.duration = 0f;
        MenuPanelTweener.Play (false);
        NGUITools.SetActive (MenuPanel, false);
        NGUITools.SetActive (SavePanel, false);
        NGUITools.SetActive (SaveDonePanel, false);
    }

    public void actionHome() {
        mySound.playSE (mySound.se_common_btn);
        Application.LoadLevel ("Title");
    }

    public void actionTrash() {
        hideExplain2();
        gameController.trash();
    }


    public void actionPlay() {
        hideExplain2 ();
        gameController.play ();
        // Zero-duration backward plays snap the camera lever to its auto side and the edit lever
        // to off, matching the state that play() starts in.
        UITweener cameraModeLever = BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode/AM/Lever").GetComponent<UITweener> ();
        cameraModeLever.duration = 0f;
        cameraModeLever.Play (false);
        UITweener editModeLever = BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode/OFFON/Lever").GetComponent<UITweener> ();
        editModeLever.duration = 0f;
        editModeLever.Play (false);
        // Random.Range with int arguments excludes the upper bound, so any BGM index from 0 to
        // Length - 1 can be picked.
        mySound.playBGM (mySound.bgm_Plays[UnityEngine.Random.Range(0, mySound.bgm_Plays.Length)]);
        mySound.playSE(mySound.se_common_btn);
    }

    public void actionStop() {
        gameController.stop ();
        // Stopping reruns the whole loading round, including a possible ad or tip.
        loadingStart ();
        mySound.playSE (mySound.se_common_btn);
    }

    public void actionCameraMode() {
        // The arrows animate only when switching into manual mode, because that is when the cross
        // key becomes visible.
        bool isAutoCamera = actionCameraMode2 ();
        if (!isAutoCamera) {
            crossKeyAnimation ();
        }
        mySound.playSE (mySound.se_common_btn);
    }

    // 車カメラのCameraMode切り替え
    public bool actionCameraMode2() {
        // Any state other than CAMERA_AUTO toggles to auto. The lever plays forward for manual and
        // backward for auto, and the new mode is returned.
        bool isAutoCamera = gameController.state == GameController.STATE.CAMERA_AUTO;
        isAutoCamera = !isAutoCamera;

        UITweener tw = BasicPanel.transform.Find (BASE_NAME + "/Bottom/CameraMode/AM/Lever").GetComponent<UITweener> ();
        tw.duration = 0.1f;
        tw.Play (!isAutoCamera);
        if (isAutoCamera) {
            gameController.changeAuto();
        } else {
            gameController.changeManual();
        }
        mySound.playSE (mySound.se_common_btn);

        return isAutoCamera;
    }

    public void actionEditMode() {
        // Only entry into EDIT calls the controller. When the state is already EDIT, the lever
        // animates back to off and nothing else happens.
        bool isEditMode = gameController.state == GameController.STATE.EDIT;
        isEditMode = !isEditMode;

        UITweener tw = BasicPanel.transform.Find (BASE_NAME + "/Bottom/EditMode/OFFON/Lever").GetComponent<UITweener> ();
        tw.duration = 0.1f;
        tw.Play (isEditMode);
        if (isEditMode) {
            gameController.edit();
        }
        mySound.playSE (mySound.se_common_btn);
    }

    public void actionSpeed() {
        
    }

    /// <summary>
    /// These press and release pairs only set flags, and Update reads those flags every frame.
    /// </summary>
    public void pressZoomIn() {
        isPressZoomIn = true;
    }

    public void releaseZoomIn() {
        isPressZoomIn = false;    
    }

    public void pressZoomOut() {
        isPressZoomOut = true;
    }

    public void releaseZoomOut() {
        isPressZoomOut = false;    
    }

    public void pressJoystickOrbit() {
        isDragJoystickOrbit = true;
    }

    public void releaseJoystickOrbit() {
        // Releasing recentres the knob and zeroes the vector, so the orbit stops on the next
        // frame.
        isDragJoystickOrbit = false;
        joyStickOrbit.transform.Find ("Joystick").localPosition = Vector3.zero;
        joyStickOrbitVec = Vector2.zero;
    }

    public void actionUndo() {
        mySound.playSE (mySound.se_common_btn);
        // SendMessage looks up the receiving method by name on the object found as
        // "TouchController".
        GameObject.Find ("TouchController").SendMessage ("doUndo");
    }

    public void actionFix() {
        GameObject.Find ("TouchController").SendMessage ("doFix");
    }

    public void plus1() {
        // Steps the shadow bias by 0.1, clamped to 0..2, and shows the value; minus1 mirrors this.
        light.shadowBias = Mathf.Min (2f, light.shadowBias + 0.1f);
        label1.text = "" + light.shadowBias;
    }

    public void minus1() {
        light.shadowBias = Mathf.Max (0f, light.shadowBias - 0.1f);
        label1.text = "" + light.shadowBias;
    }

    public void plus2() {
        // Doubles or halves the orbit camera's near clip plane within 0.001..100, so 0.3 becomes
        // 0.6 or 0.15.
        CameraOrbit.GetComponent<Camera> ().nearClipPlane = Mathf.Min (100f, CameraOrbit.GetComponent<Camera> ().nearClipPlane * 2f);
        label2.text = "" + CameraOrbit.GetComponent<Camera> ().nearClipPlane;
    }

    public void minus2() {
        CameraOrbit.GetComponent<Camera> ().nearClipPlane = Mathf.Max (0.001f, CameraOrbit.GetComponent<Camera> ().nearClipPlane / 2f);
        label2.text = "" + CameraOrbit.GetComponent<Camera> ().nearClipPlane;
    }

	/// <summary>
	/// Starts a loading round. Both completion flags are reset, the BGM stops and the panel is
	/// shown, then one of three paths is chosen for the ad track. The gimmick preload starts on
	/// every path.
	/// </summary>
	public void loadingStart() {
        loadAdmobProcessCompleted = false;
        loadGimmickProcessCompleted = false;

        mySound.stopBGM ();
		NGUITools.SetActive (LoadingPanel, true);
        dispLoadingPanel = true;

        // With the no-ads or combo pack unlocked, the shortest path always runs: a 1-second wait.
        if (PlayerPrefs.GetInt (Purchaser.kProductIDNoadsPack, 0) == Define.prefValueUnlockInt 
            || PlayerPrefs.GetInt (Purchaser.kProductIDComboPack, 0) == Define.prefValueUnlockInt) {
            skipAd ();
        } else {
            int howManyGames = PlayerPrefs.GetInt (Define.prefKeyHowManyGames, 0);
            // After more than dispAdCount games, an ad is due when no date has been stored or when
            // at least dispAdInterval seconds have passed. Otherwise a random tip may be shown,
            // but never on the first load.
            if (howManyGames > Define.dispAdCount) {
                string lastInterstitialDate = PlayerPrefs.GetString (Define.prefKeyLastInterstitialDate, string.Empty);
                MyDebug.Log ("lastInterstitialDate:" + lastInterstitialDate);
                if (lastInterstitialDate == string.Empty) {
                    callAd ();
                } else {
                    DateTime dt;
                    // If parsing fails, dt keeps DateTime.MinValue, so the elapsed time is huge
                    // and both thresholds below are passed.
                    DateTime.TryParseExact (lastInterstitialDate, Define.dateFormat, null, System.Globalization.DateTimeStyles.None, out dt);
                    if ((DateTime.UtcNow - dt).TotalSeconds >= Define.dispAdInterval) {
                        if ((DateTime.UtcNow - dt).TotalSeconds >= Define.howManyCallAdmobInterstitialResetSec) {
                            // After a long enough gap, the call counter restarts from zero before
                            // callAd increments it.
                            Define.howManyCallAdmobInterstitial = 0;
                        }
                        callAd ();
                    } else {
                        if (isFirstLoad) {
                            skipAd ();
                        } else {
                            if (!tryShowTips (TIPS_TYPE.RANDOM)) {
                                skipAd ();
                            }
                        }
                    }
                }
            } else if (!isFirstLoad && howManyGames == 1) {
                tryShowTips (TIPS_TYPE.HOW_TO_ADD_TRICKS);
            } else if (!isFirstLoad && howManyGames == 2) {
                tryShowTips (TIPS_TYPE.CAN_BUY_NOADS);
            } else if (!isFirstLoad && howManyGames == 4) {
                tryShowTips (TIPS_TYPE.CAN_BUY_TRICKS);
            } else {
                skipAd ();
            }
        }

        // The coroutine is started by its string name, so the name must match loadGimmickPre.
        StartCoroutine ("loadGimmickPre");
    }

    // ギミック読み込み
    private IEnumerator loadGimmickPre() {
        // Waits for the preload coroutine, marks the gimmick track done and notifies the
        // controller. hideLoadingPanel then hides the panel only if the ad track has also
        // finished.
        yield return StartCoroutine (preloadGimmick.loadGimmickPrefabsAsync ());
        loadGimmickProcessCompleted = true;
        gameController.loadGimmickProcessCompleted ();
        hideLoadingPanel ();
    }

    // 広告
    private void callAd() {
        // The purchase check is repeated here, so a direct call still takes the skip path when a
        // pack is unlocked.
        if (PlayerPrefs.GetInt (Purchaser.kProductIDNoadsPack, 0) == Define.prefValueUnlockInt 
            || PlayerPrefs.GetInt (Purchaser.kProductIDComboPack, 0) == Define.prefValueUnlockInt) {
            skipAd ();
            return;
        }

        MyDebug.Log("callAd");
        NGUITools.SetActive (LoadingPanel.transform.FindChild ("Text").gameObject, true);

        // デバッグ用
        Define.howManyCallAdmobInterstitial++;
        MyUtility.PostAnalyticsEvent ("ad", "admob_inter", "admob_inter" + Define.howManyCallAdmobInterstitial);

        // The 8-second timeout starts before the splash is kicked. If AdmobInterstitialLoaded sets
        // isLoadAdmob before the timeout ends, completion is left to the Failed or Closed
        // callbacks.
        StartCoroutine (WaitTimeOut(8f));
        // The timestamp is stored in UTC in Define.dateFormat, the same format that loadingStart
        // parses back.
        PlayerPrefs.SetString (Define.prefKeyLastInterstitialDate, DateTime.UtcNow.ToString (Define.dateFormat));
        PlayerPrefs.Save ();
        MyDebug.Log("callAd2");
        MyUtility.KickSplash ();
    }

    private void skipAd() {
        MyDebug.Log("skipAd");
        NGUITools.SetActive (LoadingPanel.transform.FindChild ("Text").gameObject, true);
        // Even with no ad, the panel stays up for at least 1 second, or until the preload finishes
        // if that takes longer.
        StartCoroutine (WaitTimeOut(1f));
    }

    /// <summary>
    /// RANDOM respects dispTipsInterval and returns false when a tip was shown too recently; the
    /// fixed types are always shown. The tip date is written before showing, and true means the
    /// tips timer now owns the end of the ad track.
    /// </summary>
    private bool tryShowTips(TIPS_TYPE tips_type) {
        MyDebug.Log("tryShowTips:" + PlayerPrefs.GetInt (Define.prefKeyHowManyGames, 0));
        if (tips_type == TIPS_TYPE.RANDOM) {
            string lastTipsDate = PlayerPrefs.GetString (Define.prefKeyLastTipsDate, string.Empty);
            MyDebug.Log ("lastTipsDate:" + lastTipsDate);
            if (lastTipsDate != string.Empty) {
                DateTime dt;
                DateTime.TryParseExact (lastTipsDate, Define.dateFormat, null, System.Globalization.DateTimeStyles.None, out dt);
                if ((DateTime.UtcNow - dt).TotalSeconds < Define.dispTipsInterval) {
                    return false;
                }
            }
        }
        PlayerPrefs.SetString (Define.prefKeyLastTipsDate, DateTime.UtcNow.ToString (Define.dateFormat));
        PlayerPrefs.Save ();
        NGUITools.SetActive (LoadingPanel.transform.FindChild ("TextSimple").gameObject, true);
        if (tips_type == TIPS_TYPE.RANDOM) {
            // Once the trick pack is unlocked, a random tip always becomes the no-ads tip.
            if (PlayerPrefs.GetInt (Purchaser.kProductIDTrickPack, 0) == Define.prefValueUnlockInt) {
                showTips (TIPS_TYPE.CAN_BUY_NOADS);
            } else {
                showTips((TIPS_TYPE)UnityEngine.Random.Range (1, 4));
            }
        } else {
            showTips (tips_type);
        }
        return true;
    }

    /// <summary>
    /// Starts a chain of label updates one second apart, from "Loading." to "Loading....". The last
    /// step starts a 1-second WaitTimeOut, so a tip stays up for about 4 seconds.
    /// </summary>
    private void showTips(TIPS_TYPE tips_type) {
        MyDebug.Log("showTips:" + tips_type);
        LoadingPanel.transform.FindChild ("TextSimple/Text").GetComponent<UILabel> ().text = "Loading.";
        switch (tips_type) {
        case TIPS_TYPE.HOW_TO_ADD_TRICKS:
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips1").gameObject, true);  
            break;
        case TIPS_TYPE.CAN_BUY_TRICKS:
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips2").gameObject, true);
            break;
        case TIPS_TYPE.CAN_BUY_NOADS:
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips3").gameObject, true);
            break;
        }
        Invoke ("tipsCount2", 1f);
    }

    private void tipsCount2() {
        LoadingPanel.transform.FindChild ("TextSimple/Text").GetComponent<UILabel> ().text = "Loading..";
        Invoke ("tipsCount3", 1f);
    }

    private void tipsCount3() {
        LoadingPanel.transform.FindChild ("TextSimple/Text").GetComponent<UILabel> ().text = "Loading...";
        Invoke ("tipsCount4", 1f);
    }

    private void tipsCount4() {
        LoadingPanel.transform.FindChild ("TextSimple/Text").GetComponent<UILabel> ().text = "Loading....";
        StartCoroutine (WaitTimeOut(1f));
    }

    /// <summary>
    /// WaitForSeconds uses scaled time. After the wait, the ad track is completed unless an
    /// interstitial has reported that it loaded.
    /// </summary>
    private IEnumerator WaitTimeOut(float waitTime) {
		yield return new WaitForSeconds(waitTime);
        if (!isLoadAdmob) {
            MyDebug.Log ("WaitTimeOut");
            loadAdmobProcessCompleted = true;
            hideLoadingPanel ();
        }
    }

    public void AdmobInterstitialLoaded()
    {
        MyDebug.Log("GameUI AdmobInterstitialLoaded");
        isLoadAdmob = true;
    }

    /// <summary>
    /// A failed or closed interstitial completes the ad track directly, whatever the timeout is
    /// doing.
    /// </summary>
    public void AdmobInterstitialFailed()
    {
        MyDebug.Log("GameUI AdmobInterstitialFailed");
        loadAdmobProcessCompleted = true;
        hideLoadingPanel ();
    }

    public void AdmobInterstitialClosed()
    {
        MyDebug.Log("GameUI AdmobInterstitialClosed");
        loadAdmobProcessCompleted = true;
        hideLoadingPanel ();
    }

    /// <summary>
    /// Both tracks call this, and it acts only once both flags are true. Every tip child and the
    /// label text are reset so the next round starts clean.
    /// </summary>
    private void hideLoadingPanel () {
        if (loadAdmobProcessCompleted && loadGimmickProcessCompleted) {
            NGUITools.SetActive (LoadingPanel, false);
            NGUITools.SetActive (LoadingPanel.transform.FindChild ("Text").gameObject, false);
            NGUITools.SetActive (LoadingPanel.transform.FindChild ("TextSimple").gameObject, false);
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips1").gameObject, false);
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips2").gameObject, false);
            NGUITools.SetActive (LoadingPanel.transform.FindChild (JA_OR_EN + "/Tips3").gameObject, false);
            LoadingPanel.transform.FindChild ("TextSimple/Text").GetComponent<UILabel> ().text = "Loading.";
            dispLoadingPanel = false;
            mySound.playBGM (mySound.bgm_Title);
            isLoadAdmob = false;

            if (isFirstLoad) {
                int howManyTutorials = PlayerPrefs.GetInt (Define.prefKeyHowManyExplain, 0);
                // On the first load, the tutorial hint appears while the stored count is at or
                // below dispExplainCount.
                if (howManyTutorials <= Define.dispExplainCount) {
                    showExplain1 ();
                }
                isFirstLoad = false;
            }
        }
    }

	public void showSelector() {
        hideExplain2 ();
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector").gameObject, true);
        // The selector is activated and its container slides forward; selectorAnimationFinished
        // fills it once the slide ends.
        TweenPosition tween = BasicPanel.transform.Find (BASE_NAME + "/Selector/Container").GetComponent<TweenPosition> ();
		tween.Play (true);
    }

	public void hideSelector() {
        // The contents are hidden before the container slides back, so the slide runs empty.
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/SelectScrollView").gameObject, false);
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/CloseBtn").gameObject, false);
        TweenPosition tween = BasicPanel.transform.Find (BASE_NAME + "/Selector/Container").GetComponent<TweenPosition> ();
		tween.Play (false);

        gameController.blinkStopAll ();
    }

	public void selectorAnimationFinished() {
        TweenPosition tween = BasicPanel.transform.Find (BASE_NAME + "/Selector/Container").GetComponent<TweenPosition> ();
		// A y below -160 means the container has slid out, so the selector is deactivated. Any
		// other position means it has opened, so the buttons are rebuilt.
		if (tween.value.y < -160) {
			NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/SelectScrollView").gameObject, false);
			NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector").gameObject, false);
		} else {
            createSelectMenuInner();
        }
    }

    public void createSelectMenuInner () {

        // The scroll view is kept inactive while it is rebuilt and reactivated once it is laid
        // out.
        UIScrollView svc = BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/SelectScrollView").GetComponent<UIScrollView> ();
        NGUITools.SetActive (svc.gameObject, false);

        Transform trans = svc.transform.Find ("Grid");
        if (trans.childCount > 0) {
            // Children are copied to an array first, because unparenting each one changes
            // childCount and the child indices during the loop.
            GameObject[] objList = new GameObject[trans.childCount];
            for (int i = 0; i < trans.childCount; i++) {
                objList [i] = trans.GetChild (i).gameObject;
            }
            for (int i = 0; i < objList.Length; i++) {
                // Each child is detached before being destroyed, since Unity does not destroy it
                // immediately, and so it is kept out of the Reposition below.
                objList [i].transform.parent = null;
                NGUITools.Destroy (objList [i]);
            }
        }

        for (int i = 0; i < selectableData.idList.Count; i++) {
            GameObject selectBtn = NGUITools.AddChild (svc.transform.Find ("Grid").gameObject, selectBtnPrefab);
            selectBtn.GetComponent<SelectBtn> ().uiscript = this;
            selectBtn.GetComponent<SelectBtn> ().id = selectableData.idList [i];
            selectBtn.GetComponent<SelectBtn> ().icon = selectableData.iconList [i];
            selectBtn.GetComponent<SelectBtn> ().setSelected (selectableData.currentId);
        }

        svc.transform.Find ("Grid").GetComponent<UIGrid> ().Reposition ();

        UIWidget widget = svc.transform.Find ("Draggable").GetComponent<UIWidget> ();
        const int BTN_WIDTH = 96;
        // The width is fixed at six 96-unit buttons plus 18 × 9 of spacing, which gives 576 + 162
        // = 738.
        widget.width = BTN_WIDTH * 6 + 18 * 9;
        // Rows are rounded up by integer division: 13 ids give (12 / 6) + 1 = 3 rows, or 288
        // units. With 0 ids, -1 / 6 truncates to 0, so one 96-unit row is still reserved.
        widget.height = 96 * (((selectableData.idList.Count - 1) / 6) + 1);
        widget.transform.localPosition = new Vector3 (-369f, 157f, 0f);
        widget.GetComponent<BoxCollider> ().size = new Vector3 (widget.width, widget.height, 0f);
        // The offset centre makes the box span x from 0 to width and y from -height to 0, measured
        // from the widget's origin.
        widget.GetComponent<BoxCollider> ().center = new Vector3 (widget.width * 0.5f, widget.height * (-0.5f), 0f);

        NGUITools.SetActive (svc.gameObject, true);
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/CloseBtn").gameObject, true);

        // The scroll position is reset after reactivation, so a rebuilt list starts from its
        // origin.
        svc.ResetPosition ();
    }

    public void selectBtn(string id) {
        MyDebug.Log (id);
        mySound.playSE (mySound.se_common_btn);
        // currentIcon is set to the id itself. After the controller reselects, every grid button
        // refreshes its highlight against the new currentId.
        selectableData.currentId = id;
        selectableData.currentIcon = id;
        gameController.reselectGimmickSet (selectableData);

        UIScrollView svc = BasicPanel.transform.Find (BASE_NAME + "/Selector/Container/SelectScrollView").GetComponent<UIScrollView> ();
        Transform trans = svc.transform.Find ("Grid");
        for (int i = 0; i < trans.childCount; i++) {
            trans.GetChild (i).GetComponent<SelectBtn> ().setSelected (selectableData.currentId);
        }
    }

	public void showExplain1() {
        // The show is delayed by Invoke; a hide called during the delay does not cancel the
        // pending show.
        Invoke ("_showExplain1", 1.0f);
    }

    private void _showExplain1() {
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/Explain1").gameObject, true);
    }

    public void hideExplain1() {
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/Explain1").gameObject, false);
    }

    public void showExplain2() {
        // Switching to the second hint hides the first one immediately and shows the second after
        // 1.5 seconds.
        hideExplain1 ();
        Invoke ("_showExplain2", 1.5f);
    }

    private void _showExplain2() {
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/Explain2").gameObject, true);
    }

    public void hideExplain2() {
        NGUITools.SetActive (BasicPanel.transform.Find (BASE_NAME + "/Bottom/Explain2").gameObject, false);
    }

    public void pressFF() {
        // Time.timeScale also speeds up Invoke delays and WaitForSeconds, so pending UI timers run
        // six times faster while this is held.
        Time.timeScale = 6.0f;
        mySound.changePicth (1.5f);
    }

    public void releaseFF() {
        Time.timeScale = 1.0f;
        mySound.changePicth (1.0f);
    }

    /// <summary>
    /// The slot is chosen by the button's object name. Any other name still shows the overlay and
    /// plays the sound, but nothing is saved.
    /// </summary>
    public void Save(GameObject btn) {
        NGUITools.SetActive (SavePanel.transform.Find ("Front").gameObject, true);
        mySound.playSE (mySound.se_common_btn);
        if (btn.name == "Save1") {
            gameController.saveWorld (1);
        } else if (btn.name == "Save2") {
            gameController.saveWorld (2);
        } else if (btn.name == "Save3") {
            gameController.saveWorld (3);
        }
    }

    public void OnSaved(int index) {
        StartCoroutine (_OnSaved(index));
    }
        
    /// <summary>
    /// The thumbnail is refreshed first, then after 0.5 seconds the overlay and save panel close
    /// and the done panel opens.
    /// </summary>
    private IEnumerator _OnSaved(int index) {
        loadSavedDataImage (index);
        yield return new WaitForSeconds(0.5f);
        NGUITools.SetActive (SavePanel.transform.Find ("Front").gameObject, false);
        NGUITools.SetActive (SavePanel, false);
        NGUITools.SetActive (SaveDonePanel, true);
    }

    private void loadSavedDataImages() {
        // Slots are numbered 1 to 3, matching Save and the three texture slots.
        for (int i = 0; i < 3; i++) {
            loadSavedDataImage (i + 1);
        }
    }

    public void loadSavedDataImage (int index) {
        // The index is 1-based and must be 1 to 3, because it is used as index minus one in both
        // arrays. A missing file leaves the current thumbnail unchanged.
        string path = Define.path_save_data_dir + Define.fname_prefix_data + index + Define.fname_suffix_img;
        if (System.IO.File.Exists (path)) {
            UITexture tex = savedDataImages [index - 1];
            byte[] bytes = System.IO.File.ReadAllBytes (path);
            Texture2D sourceTexture = new Texture2D (0, 0);
            // LoadImage resizes the 0×0 texture to the image's size, so width and height are read
            // after it.
            sourceTexture.LoadImage (bytes);

            int width = sourceTexture.width;
            int height = sourceTexture.height;

            // The previous texture for this slot is destroyed before being replaced, so repeated
            // loads don't pile up textures.
            Destroy (savedDataTextures [index - 1]);
            savedDataTextures [index - 1] = sourceTexture;
            tex.mainTexture = sourceTexture;
            tex.SetDimensions (width, height); 
        }
    }
}
