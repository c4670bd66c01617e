// The host's part of the engine: the "Title" and "Game" scenes and the prefabs the game loads,
// built as plain objects with the components and field values that the scene files would give
// them. Art is missing: every piece of contraption is a blank placeholder (see Pieces.cs).
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// These layer numbers are given to the collider objects in the prefab outlines.
		/// Commands.Tap raycasts with the mask 1 &lt;&lt; TapAreaLayer.
		/// </summary>
		public const int GridLayer = 11;
		public const int TapAreaLayer = 12;
		/// <summary>
		/// These are the names that {L} expands to in the outlines, and the per-language loops walk
		/// them.
		/// </summary>
		static readonly string[] langs = { "JA", "EN" };

		/// <summary>Registers both scenes and every prefab; then Engine.LoadSceneNow("Title") starts the game.</summary>
		public static void Register()
		{
			// The flag is set only while prefabs are built, and the finally clears it even if
			// building throws. Scenes are registered afterwards, outside it.
			Engine.BuildingPrefabs = true;
			try { RegisterPrefabs(); }
			finally { Engine.BuildingPrefabs = false; }
			Engine.RegisterScene("Title", BuildTitle);
			Engine.RegisterScene("Game", BuildGame);
		}

		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		/// <summary>
		/// An unregistered name throws KeyNotFoundException.
		/// </summary>
		static GameObject Prefab(string name) => prefabs[name];

		static GameObject NewPrefab(string name, string outline)
		{
			// Only the first root of the outline becomes the prefab; registering the same name
			// again replaces the earlier one.
			GameObject go = SceneTree.Build(outline)[0];
			prefabs[name] = go;
			return go;
		}

		/// <summary>
		/// The clip is empty and carries only its name.
		/// </summary>
		static AudioClip Clip(string name) => new AudioClip { name = name };

		static void RegisterPrefabs()
		{
			GameObject sound = NewPrefab("mySound", "mySound : AudioSource MySound");
			MySound ms = sound.GetComponent<MySound>();
			// Every public field of type AudioClip gets a clip named after the field, so sound
			// lookups by field find a non-null clip.
			foreach (System.Reflection.FieldInfo f in typeof(MySound).GetFields())
			{
				if (f.FieldType == typeof(AudioClip)) f.SetValue(ms, Clip(f.Name));
			}
			// The play music is an array rather than a single AudioClip field, so the loop skips
			// it and it is filled here.
			ms.bgm_Plays = new[] { Clip("bgm_Play1"), Clip("bgm_Play2"), Clip("bgm_Play3") };
			Engine.RegisterResource("mySound", sound);
			Engine.RegisterResource("Purchaser", NewPrefab("Purchaser", "Purchaser : Purchaser"));
			Engine.RegisterResource("SetupAds", NewPrefab("SetupAds", "SetupAds : SetupAds"));
			Engine.RegisterResource("RewardVideoAdManager", NewPrefab("RewardVideoAdManager", "RewardVideoAdManager : RewardVideoAdManager"));
			Engine.RegisterResource("PreloadGimmick", NewPrefab("PreloadGimmick", "PreloadGimmick : PreloadGimmick"));
			Engine.RegisterResource("RewardFX", NewPrefab("RewardFX", "RewardFX : ParticleSystem DestroyFx"));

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
			// The array index matches the digit in each child's name, so entry 3 is area3.
			GameObject[] areas = new GameObject[7];
			for (int i = 0; i < areas.Length; i++) areas[i] = hitArea.transform.Find("area" + i).gameObject;
			hitArea.GetComponent<dispHitArea>().hitAreaGOs = areas;

			// TapAreaInner is the collider that Commands.Tap's raycast hits; the tap then climbs
			// to this GimmickSet root.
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
			// This makes the cell collider a flat 1 by 0.01 by 1 box.
			quad.GetComponent<BoxCollider>().size = new Vector3(1f, 0.01f, 1f);
			MyQuad mq = quad.GetComponent<MyQuad>();
			// Each shape child is assigned to the MyQuad member with the same name, such as
			// straight_LeftRight, so child names must match member names.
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

			// Pieces are registered last, after the shared prefabs above exist.
			Pieces.RegisterAll();
		}

		static UITexture[] Slots(string prefix)
		{
			// The slots are the objects named prefix + "1" to "3", in that order.
			return new[] { SceneTree.Get<UITexture>(prefix + "1"), SceneTree.Get<UITexture>(prefix + "2"), SceneTree.Get<UITexture>(prefix + "3") };
		}

		static void Slide(TweenPosition tween, Vector3 from, Vector3 to, MonoBehaviour target, string finished)
		{
			tween.from = from;
			tween.to = to;
			// The object is moved to `from` straight away and the tween is disabled, so nothing
			// moves until the tween is started.
			tween.transform.localPosition = from;
			tween.enabled = false;
			if (target != null) tween.onFinished.Add(new EventDelegate(target, finished));
		}

	}
}
