// The host's part of the engine: the "Title" and "Game" scenes and the prefabs the game loads,
// built as plain objects with the components and field values that the scene files would give
// them. Art is missing: every piece of contraption is a blank placeholder (see Pieces.cs).
using System;
using System.Collections.Generic;
using UnityEngine;
using Valrelio.EduApp30;

namespace Host
{
	public static class Scenes
	{
		public const int GridLayer = 11;
		public const int TapAreaLayer = 12;
		static readonly string[] langs = { "JA", "EN" };

		/// <summary>Registers both scenes and every prefab; then Engine.LoadSceneNow("Title") starts the game.</summary>
		public static void Register()
		{
			Engine.BuildingPrefabs = true;
			try { RegisterPrefabs(); }
			finally { Engine.BuildingPrefabs = false; }
			Engine.RegisterScene("Title", BuildTitle);
			Engine.RegisterScene("Game", BuildGame);
		}

		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static GameObject Prefab(string name) => prefabs[name];

		static GameObject NewPrefab(string name, string outline)
		{
			GameObject go = SceneTree.Build(outline)[0];
			prefabs[name] = go;
			return go;
		}

		static AudioClip Clip(string name) => new AudioClip { name = name };

		static void RegisterPrefabs()
		{
			GameObject sound = NewPrefab("mySound", "mySound : AudioSource MySound");
			MySound ms = sound.GetComponent<MySound>();
			foreach (System.Reflection.FieldInfo f in typeof(MySound).GetFields())
			{
				if (f.FieldType == typeof(AudioClip)) f.SetValue(ms, Clip(f.Name));
			}
			ms.bgm_Plays = new[] { Clip("bgm_Play1"), Clip("bgm_Play2"), Clip("bgm_Play3") };
			Engine.RegisterResource("mySound", sound);
			Engine.RegisterResource("Purchaser", NewPrefab("Purchaser", "Purchaser : Purchaser"));
			Engine.RegisterResource("SetupAds", NewPrefab("SetupAds", "SetupAds : SetupAds"));
			Engine.RegisterResource("RewardVideoAdManager", NewPrefab("RewardVideoAdManager", "RewardVideoAdManager : RewardVideoAdManager"));
			Engine.RegisterResource("PreloadGimmick", NewPrefab("PreloadGimmick", "PreloadGimmick : PreloadGimmick"));
			Engine.RegisterResource("RewardFX", NewPrefab("RewardFX", "RewardFX : ParticleSystem"));

			// 当たり判定表示（GimmickSet.setDispTapArea が 0..6 を選ぶ）
			GameObject hitArea = NewPrefab("HitArea", @"
HitArea : dispHitArea
  area0 : MeshRenderer
  area1 : MeshRenderer
  area2 : MeshRenderer
  area3 : MeshRenderer
  area4 : MeshRenderer
  area5 : MeshRenderer
  area6 : MeshRenderer");
			GameObject[] areas = new GameObject[7];
			for (int i = 0; i < areas.Length; i++) areas[i] = hitArea.transform.Find("area" + i).gameObject;
			hitArea.GetComponent<dispHitArea>().hitAreaGOs = areas;

			GameObject gimmickSet = NewPrefab("GimmickSet", @"
GimmickSet : GimmickSet
  TapArea
    TapAreaInner : BoxCollider layer=" + TapAreaLayer + @"
  dispHitAreas");
			GimmickSet gs = gimmickSet.GetComponent<GimmickSet>();
			gs.dispHitAreas = gimmickSet.transform.Find("dispHitAreas").gameObject;
			gs.dispHitAreaPrefab = hitArea;

			GameObject quad = NewPrefab("Quad", @"
Quad : MyQuad BoxCollider layer=" + GridLayer + @"
  -connect_Center
  -curve_TopRight
  -curve_RightBottom
  -curve_BottomLeft
  -curve_LeftTop
  -connect_TopCenter
  -connect_RightCenter
  -connect_BottomCenter
  -connect_LeftCenter
  -straight_LeftRight
  -straight_TopBottom
  -intersection2_1
  -intersection2_2");
			quad.GetComponent<BoxCollider>().size = new Vector3(1f, 0.01f, 1f);
			MyQuad mq = quad.GetComponent<MyQuad>();
			foreach (Transform shape in quad.transform) SceneTree.Set(mq, shape.name, shape.gameObject);

			NewPrefab("SelectBtn", @"
SelectBtn : SelectBtn UIButton
  Gray : UISprite
  New : UISprite
  Red : UISprite");
			NewPrefab("BookGimmickBtn", @"
BookGimmickBtn : BookGimmickBtn UIButton
  Frame : UISprite
    Icon : UISprite");
			NewPrefab("AddGimmickBtn", @"
AddGimmickBtn : AddGimmickBtn UIButton
  Frame : UISprite");

			Pieces.RegisterAll();
		}

		// ---- Title ----

		const string TitleOutline = @"
MyUI : UIRoot TitleScript
  BasicPanel
    Title
      -{L}
        Top
          btn_info : UIWidget
          btn_shop : UIWidget
          btn_valrelio : UIWidget
          -btn_info_badge
        Center
          title
          -RewardBalloon
        Bottom
          valrelio
            circle1
            circle2
    Common
      Bottom : UIWidget
  -MenuPanel
    Center : TweenPosition
      -{L}
        switch1
          switch : TweenPosition
        switch2
          switch : TweenPosition
        switch3
          switch : TweenPosition
        switch4
          switch : TweenPosition
  -LoadPanel
    -{L}
      Center
        Save1 : UITexture
        Save2 : UITexture
        Save3 : UITexture
  -BookPanel
    -{L}
      Title
      Close
      Menu
        Grid
    Scroll View : UIScrollView
      Grid : UIGrid
    -DetailPanel
      DetailFrame : UISprite
        -{L}
        Title : UILabel
        Desc : UILabel
        Icon : UISprite
        Len : UILabel
        Cat : UILabel
  -BookPanel2
    TapArea
    CameraFrame
    -{L}_AddGimmick : TweenScale TweenPosition
  -RewardVideoDialogPanel
    Center
      -{L}
  -AddPackPanel
    BackBtn : UISprite
      Text : UILabel
    RestoreBtn : UISprite
    Title : UILabel
    -PackMenu
  -ConfirmPanel
    {L}
      -LabelSuccess : UILabel
      -LabelFailure : UILabel
      -LabelReboot : UILabel
      -BtnOkToReboot
      -BtnOk
      -BtnReboot
  Line : LineScript
    -LinePanel : TweenPosition
    -btn_line
PleaseListener : PleaseListener
BookDetailStage
BookDetailOrbitCamera : Camera bl_CameraOrbit1
BookDetailCameraTarget";

		static readonly string[] packs = { "combopack", "trickpack", "noadspack" };
		static readonly string[] packMenuLabels = { "txt_Title", "txt_img_Tricks", "txt_img_Noads", "txt_img_Noads_illust", "txt_Detail", "txt_Price", "txt_Discount" };
		static readonly string[] packDetailLabels = { "txt_Title", "txt_Catch", "txt_Description", "txt_img_Noads_illust", "txt_Attention", "txt_Description1", "txt_Description2", "txt_Price", "txt_Discount" };

		static void BuildTitle()
		{
			SceneTree.Build(TitleOutline);
			GameObject ui = SceneTree.Obj("MyUI");
			TitleScript title = ui.GetComponent<TitleScript>();
			string p = "MyUI/";
			title.BasicPanel = SceneTree.Obj(p + "BasicPanel");
			title.MenuPanel = SceneTree.Obj(p + "MenuPanel");
			title.LoadPanel = SceneTree.Obj(p + "LoadPanel");
			title.BookPanel = SceneTree.Obj(p + "BookPanel");
			title.BookPanel2 = SceneTree.Obj(p + "BookPanel2");
			title.AddPackPanel = SceneTree.Obj(p + "AddPackPanel");
			title.ConfirmPanel = SceneTree.Obj(p + "ConfirmPanel");
			title.RewardVideoDialogPanel = SceneTree.Obj(p + "RewardVideoDialogPanel");
			title.AddGimmick_JA = SceneTree.Obj(p + "BookPanel2/JA_AddGimmick");
			title.AddGimmick_EN = SceneTree.Obj(p + "BookPanel2/EN_AddGimmick");
			title.BookGimmickBtnPrefab = Prefab("BookGimmickBtn");
			title.AddGimmickBtnPrefab = Prefab("AddGimmickBtn");
			title.gimmickSetPrefab = Prefab("GimmickSet");
			title.BookDetailOrbitCameraGO = SceneTree.Obj("BookDetailOrbitCamera");
			title.BookDetailOrbitCameraTarget = SceneTree.Obj("BookDetailCameraTarget");
			title.BookDetailOrbitCameraGO.GetComponent<Camera>().enabled = false;
			SceneTree.Get<bl_CameraOrbit1>("BookDetailOrbitCamera").Target = SceneTree.Obj("BookDetailCameraTarget").transform;
			SceneTree.Obj("BookDetailStage").transform.position = new Vector3(0f, 0f, 1000f);
			SceneTree.Obj("BookDetailCameraTarget").transform.SetParent(SceneTree.Obj("BookDetailStage").transform, false);

			// メニューは下から出てくる
			TweenPosition menu = SceneTree.Get<TweenPosition>(p + "MenuPanel/Center");
			Slide(menu, new Vector3(0f, -1400f, 0f), Vector3.zero, title, "actionMenuClose2");
			title.MenuPanelTweener = menu;
			foreach (string l in langs)
			{
				for (int i = 1; i <= 4; i++) Slide(SceneTree.Get<TweenPosition>(p + "MenuPanel/Center/" + l + "/switch" + i + "/switch"), Vector3.zero, new Vector3(-60f, 0f, 0f), null, null);
			}

			title.savedDataImages_JA = Slots(p + "LoadPanel/JA/Center/Save");
			title.savedDataImages_EN = Slots(p + "LoadPanel/EN/Center/Save");

			// 図鑑の種類ボタン
			foreach (string l in langs)
			{
				Transform grid = SceneTree.Obj(p + "BookPanel/" + l + "/Menu/Grid").transform;
				foreach (GimmickSet.TYPE type in Enum.GetValues(typeof(GimmickSet.TYPE)))
				{
					GameObject btn = SceneTree.Build(type + " : BookBtn\n  BtnNormal : UIButton", grid)[0];
					btn.GetComponent<BookBtn>().type = type;
					btn.GetComponent<BookBtn>().titleScript = title;
				}
			}

			// ショップ
			Transform panel = title.AddPackPanel.transform;
			foreach (string pack in packs)
			{
				GameObject item = SceneTree.Build(pack + " : AddPackMenuButton UIButton", panel.Find("PackMenu"))[0];
				foreach (string label in packMenuLabels) SceneTree.Build(label + " : UILabel", item.transform);
				item.GetComponent<AddPackMenuButton>().addpack_id = pack;
				item.GetComponent<AddPackMenuButton>().titleScript = title;

				GameObject detail = SceneTree.Build("-PackDetail_" + pack + " : AddPackDetailButton UIButton\n  PurchaseBtn : UIButton\n    Text : UILabel", panel)[0];
				foreach (string label in packDetailLabels) SceneTree.Build(label + " : UILabel", detail.transform);
				detail.GetComponent<AddPackDetailButton>().addpack_id = pack;
				detail.GetComponent<AddPackDetailButton>().titleScript = title;
			}

			LineScript line = SceneTree.Get<LineScript>(p + "Line");
			line.LinePanel = SceneTree.Obj(p + "Line/LinePanel");
			line.btnLineGO = SceneTree.Obj(p + "Line/btn_line");
			line.LinePanelTweener = line.LinePanel.GetComponent<TweenPosition>();
		}

		static UITexture[] Slots(string prefix)
		{
			return new[] { SceneTree.Get<UITexture>(prefix + "1"), SceneTree.Get<UITexture>(prefix + "2"), SceneTree.Get<UITexture>(prefix + "3") };
		}

		static void Slide(TweenPosition tween, Vector3 from, Vector3 to, MonoBehaviour target, string finished)
		{
			tween.from = from;
			tween.to = to;
			tween.transform.localPosition = from;
			tween.enabled = false;
			if (target != null) tween.onFinished.Add(new EventDelegate(target, finished));
		}

		// ---- Game ----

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
			orbit.transform.position = new Vector3(0f, 233f, 0f);
			orbit.transform.rotation = Quaternion.Euler(90f, 0f, 0f);

			string p = "GameUI/";
			UIScript ui = SceneTree.Get<UIScript>("GameUI");
			Camera uiCamera = SceneTree.Get<Camera>(p + "UICamera");
			uiCamera.orthographic = true;
			uiCamera.orthographicSize = 1f;
			ui.nguiCamera = uiCamera;
			ui.BasicPanel = SceneTree.Obj(p + "BasicPanel");
			ui.LoadingPanel = SceneTree.Obj(p + "LoadingPanel");
			ui.MenuPanel = SceneTree.Obj(p + "MenuPanel");
			ui.SavePanel = SceneTree.Obj(p + "SavePanel");
			ui.SaveDonePanel = SceneTree.Obj(p + "SaveDonePanel");
			ui.joyStickOrbit = SceneTree.Obj(p + "BasicPanel/JoystickOrbit");
			ui.light = gc.sceneLight;
			ui.selectBtnPrefab = Prefab("SelectBtn");
			SceneTree.Set(ui, "CameraOrbit", orbit);
			ui.savedDataImages_JA = Slots(p + "SavePanel/JA/Center/Save");
			ui.savedDataImages_EN = Slots(p + "SavePanel/EN/Center/Save");

			TweenPosition menu = SceneTree.Get<TweenPosition>(p + "MenuPanel/Center");
			Slide(menu, new Vector3(0f, -1400f, 0f), Vector3.zero, ui, "actionMenuClose2");
			ui.MenuPanelTweener = menu;
			foreach (string l in langs)
			{
				string b = p + "BasicPanel/" + l;
				Slide(SceneTree.Get<TweenPosition>(b + "/Selector/Container"), new Vector3(0f, -400f, 0f), Vector3.zero, ui, "selectorAnimationFinished");
				Slide(SceneTree.Get<TweenPosition>(b + "/Bottom/CameraMode/AM/Lever"), Vector3.zero, new Vector3(40f, 0f, 0f), null, null);
				Slide(SceneTree.Get<TweenPosition>(b + "/Bottom/EditMode/OFFON/Lever"), Vector3.zero, new Vector3(40f, 0f, 0f), null, null);
				foreach (string arrow in new[] { "arrowUp", "arrowRight", "arrowDown", "arrowLeft" })
				{
					TweenAlpha alpha = SceneTree.Get<TweenAlpha>(b + "/CrossKey/" + arrow);
					alpha.from = 0f;
					alpha.to = 1f;
					alpha.enabled = false;
					alpha.onFinished.Add(new EventDelegate(alpha.GetComponent<CrossKeyArrow>(), "anime2"));
				}
			}
		}
	}
}
