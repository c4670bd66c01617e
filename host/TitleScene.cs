// The "Title" scene: the objects TitleScript and LineScript find, with the fields the scene sets.
using System;
using System.Collections.Generic;
using UnityEngine;
using Valrelio.EduApp30;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// The two "-{L}_AddGimmick" entries become JA_AddGimmick and EN_AddGimmick, which
		/// BuildTitle looks up directly under BookPanel2.
		/// </summary>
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
Orbit Camera : Camera bl_CameraOrbit1
BookDetailCameraTarget";

		/// <summary>
		/// Each pack id gets a menu button under PackMenu and its own detail panel under
		/// AddPackPanel.
		/// </summary>
		static readonly string[] packs = { "combopack", "trickpack", "noadspack" };
		/// <summary>
		/// These labels are created as children of each menu button.
		/// </summary>
		static readonly string[] packMenuLabels = { "txt_Title", "txt_img_Tricks", "txt_img_Noads", "txt_img_Noads_illust", "txt_Detail", "txt_Price", "txt_Discount" };
		/// <summary>
		/// These labels are created as children of each detail panel, beside its PurchaseBtn.
		/// </summary>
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
			title.BookDetailOrbitCameraGO = SceneTree.Obj("Orbit Camera");
			title.BookDetailOrbitCameraTarget = SceneTree.Obj("BookDetailCameraTarget");
			// The book-detail camera is built switched off.
			title.BookDetailOrbitCameraGO.GetComponent<Camera>().enabled = false;
			SceneTree.Get<bl_CameraOrbit1>("Orbit Camera").Target = SceneTree.Obj("BookDetailCameraTarget").transform;
			// The stage is placed 1000 units along z. The target is parented with
			// worldPositionStays false, so it keeps its local position and moves with the stage.
			SceneTree.Obj("BookDetailStage").transform.position = new Vector3(0f, 0f, 1000f);
			SceneTree.Obj("BookDetailCameraTarget").transform.SetParent(SceneTree.Obj("BookDetailStage").transform, false);

			// メニューは下から出てくる
			TweenPosition menu = SceneTree.Get<TweenPosition>(p + "MenuPanel/Center");
			// The menu rises from 1400 below the centre. When it finishes, TitleScript's
			// actionMenuClose2 is called.
			Slide(menu, new Vector3(0f, -1400f, 0f), Vector3.zero, title, "actionMenuClose2");
			title.MenuPanelTweener = menu;
			foreach (string l in langs)
			{
				// Each language's four switch knobs slide 60 units left when played.
				for (int i = 1; i <= 4; i++) Slide(SceneTree.Get<TweenPosition>(p + "MenuPanel/Center/" + l + "/switch" + i + "/switch"), Vector3.zero, new Vector3(-60f, 0f, 0f), null, null);
			}

			title.savedDataImages_JA = Slots(p + "LoadPanel/JA/Center/Save");
			title.savedDataImages_EN = Slots(p + "LoadPanel/EN/Center/Save");

			// 図鑑の種類ボタン
			foreach (string l in langs)
			{
				Transform grid = SceneTree.Obj(p + "BookPanel/" + l + "/Menu/Grid").transform;
				// One BookBtn is made per GimmickSet.TYPE value, named after that value and placed
				// under the language's Menu/Grid, which is passed to Build as the parent.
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

				// The leading "-" keeps it out of the name, so each detail object is "PackDetail_"
				// followed by the pack id.
				GameObject detail = SceneTree.Build("-PackDetail_" + pack + " : AddPackDetailButton UIButton\n  PurchaseBtn : UIButton\n    Text : UILabel", panel)[0];
				foreach (string label in packDetailLabels) SceneTree.Build(label + " : UILabel", detail.transform);
				detail.GetComponent<AddPackDetailButton>().addpack_id = pack;
				detail.GetComponent<AddPackDetailButton>().titleScript = title;
			}

			LineScript line = SceneTree.Get<LineScript>(p + "Line");
			line.LinePanel = SceneTree.Obj(p + "Line/LinePanel");
			line.btnLineGO = SceneTree.Obj(p + "Line/btn_line");
			// The tweener is the TweenPosition that the outline put on LinePanel itself.
			line.LinePanelTweener = line.LinePanel.GetComponent<TweenPosition>();
		}

	}
}
