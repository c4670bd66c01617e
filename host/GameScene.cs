// The "Game" scene: the controller, the touch grid, the orbit camera and the GameUI panels.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// {L} stands for each language name: the paths below read BasicPanel/JA/... and
		/// BasicPanel/EN/..., and they leave out the leading "-".
		/// </summary>
		const string GameOutline = @"
GameController : GameController
TouchController : TouchController3
Stage
-DotLine
Orbit Camera : Camera bl_CameraOrbit1
CameraTarget
Directional Light : Light
GameUI : UIRoot UIScript
  UICamera : Camera
  BasicPanel
    -drag_finger
    JoystickOrbit
      Joystick
    -{L}
      btn_menu
      btn_play
      btn_stop
      btn_ff
      ForTest
      Bottom : UIWidget
        btn_trash
          Fig : UISprite
        EditMode
          OFFON
            Lever : TweenPosition
        CameraMode
          AM
            Lever : TweenPosition
        CameraAutoSlider
        CemeraController
        btn_undo
          btn : UIButton
        btn_fix
          btn : UIButton
        -Explain1
        -Explain2
      CrossKey
        arrowUp : TweenAlpha CrossKeyArrow
        arrowRight : TweenAlpha CrossKeyArrow
        arrowDown : TweenAlpha CrossKeyArrow
        arrowLeft : TweenAlpha CrossKeyArrow
      -Selector
        Container : TweenPosition
          SelectScrollView : UIScrollView
            Grid : UIGrid
            Draggable : UIWidget BoxCollider
          CloseBtn
  -LoadingPanel
    -Text
    -TextSimple
      Text : UILabel
    -{L}
      -Tips1
      -Tips2
      -Tips3
  -MenuPanel
    Center : TweenPosition
      -{L}
        btn_menu_close
        btn_save : UIButton
  -SavePanel
    -{L}
      Center
        Save1 : UITexture
        Save2 : UITexture
        Save3 : UITexture
    -Front
  -SaveDonePanel
    -{L}";

		/// <summary>
		/// BuildGame reads prefabs from the registry, so it works only after RegisterPrefabs has
		/// filled it. Register guarantees this by registering the scene afterwards.
		/// </summary>
		static void BuildGame()
		{
			SceneTree.Build(GameOutline);

			GameController gc = SceneTree.Get<GameController>("GameController");
			gc.gimmickSetPrefab = Prefab("GimmickSet");
			gc.sceneLight = SceneTree.Get<Light>("Directional Light");

			TouchController3 touch = SceneTree.Get<TouchController3>("TouchController");
			touch.stage = SceneTree.Obj("Stage");
			touch.quadPrefab = Prefab("Quad");
			touch.dotLine = SceneTree.Obj("DotLine");

			bl_CameraOrbit1 orbit = SceneTree.Get<bl_CameraOrbit1>("Orbit Camera");
			orbit.Target = SceneTree.Obj("CameraTarget").transform;
			// The camera starts 233 units above the origin, looking straight down.
			orbit.transform.position = new Vector3(0f, 233f, 0f);
			orbit.transform.rotation = Quaternion.Euler(90f, 0f, 0f);

			string p = "GameUI/";
			UIScript ui = SceneTree.Get<UIScript>("GameUI");
			Camera uiCamera = SceneTree.Get<Camera>(p + "UICamera");
			uiCamera.orthographic = true;
			// An orthographic size of 1 makes the view 2 units tall, which the root's scale below
			// maps onto manualHeight pixels. For example, 1280 gives a scale of 2/1280 =
			// 0.0015625.
			uiCamera.orthographicSize = 1f;
			ui.nguiCamera = uiCamera;
			ui.BasicPanel = SceneTree.Obj(p + "BasicPanel");
			ui.LoadingPanel = SceneTree.Obj(p + "LoadingPanel");
			ui.MenuPanel = SceneTree.Obj(p + "MenuPanel");
			ui.SavePanel = SceneTree.Obj(p + "SavePanel");
			ui.SaveDonePanel = SceneTree.Obj(p + "SaveDonePanel");
			// NGUI units are screen pixels: the root scales manualHeight pixels to the camera height 2
			ui.transform.localScale = Vector3.one * (2f / ui.GetComponent<UIRoot>().manualHeight);
			ui.joyStickOrbit = SceneTree.Obj(p + "BasicPanel/JoystickOrbit");
			// This position is in those pixel units, so the joystick sits 250 left and 450 below
			// the panel centre.
			ui.joyStickOrbit.transform.localPosition = new Vector3(-250f, -450f, 0f);
			ui.light = gc.sceneLight;
			ui.selectBtnPrefab = Prefab("SelectBtn");
			// This field is set by its member name instead of a direct assignment.
			SceneTree.Set(ui, "CameraOrbit", orbit);
			// Each language gets its own three save-slot textures, Save1 to Save3.
			ui.savedDataImages_JA = Slots(p + "SavePanel/JA/Center/Save");
			ui.savedDataImages_EN = Slots(p + "SavePanel/EN/Center/Save");

			TweenPosition menu = SceneTree.Get<TweenPosition>(p + "MenuPanel/Center");
			// The menu starts 1400 below the centre and rises to it. When the tween finishes,
			// UIScript's actionMenuClose2 is called.
			Slide(menu, new Vector3(0f, -1400f, 0f), Vector3.zero, ui, "actionMenuClose2");
			ui.MenuPanelTweener = menu;
			foreach (string l in langs)
			{
				string b = p + "BasicPanel/" + l;
				TweenPosition selector = SceneTree.Get<TweenPosition>(b + "/Selector/Container");
				// The selector rises 400 units in 0.3 seconds and then calls
				// selectorAnimationFinished.
				Slide(selector, new Vector3(0f, -400f, 0f), Vector3.zero, ui, "selectorAnimationFinished");
				selector.duration = 0.3f;
				// Both levers slide 40 units right when played, with no finish callback.
				Slide(SceneTree.Get<TweenPosition>(b + "/Bottom/CameraMode/AM/Lever"), Vector3.zero, new Vector3(40f, 0f, 0f), null, null);
				Slide(SceneTree.Get<TweenPosition>(b + "/Bottom/EditMode/OFFON/Lever"), Vector3.zero, new Vector3(40f, 0f, 0f), null, null);
				foreach (string arrow in new[] { "arrowUp", "arrowRight", "arrowDown", "arrowLeft" })
				{
					TweenAlpha alpha = SceneTree.Get<TweenAlpha>(b + "/CrossKey/" + arrow);
					// Each arrow fades from 0 to 1 and waits disabled until started. When the fade
					// finishes, the arrow's own CrossKeyArrow runs anime2.
					alpha.from = 0f;
					alpha.to = 1f;
					alpha.enabled = false;
					alpha.onFinished.Add(new EventDelegate(alpha.GetComponent<CrossKeyArrow>(), "anime2"));
				}
			}
		}
	}
}
