/*
 * Builds and manages one piece of a grid-based course: a cell at grid coordinates x, z, facing
 * dir, whose gimmick prefabs are placed ten world units per cell. setFields must run first, since
 * it resets the gimmicks list that the later steps append to and index from zero.
 * selectFirstGimmickAsync then instantiates the gimmick prefabs, records the first and last path
 * colliders so neighbouring sets can link to them through connectPrevObject and connectNextObject,
 * and builds the tap area and hit-area markers. A tap goes through tap(), which destroys the
 * current gimmicks and rebuilds them from the chosen id. Update drives the fade blinking of the
 * hit-area markers, switched by blinkStart and blinkStop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GimmickSet : MonoBehaviour {

	/// <summary>
	/// Piece kind. It decides how gimmicks are built (STRAIGHT as a chain of length cells, the rest
	/// as one prefab) and how many cells the tap area covers.
	/// </summary>
	public enum TYPE{
		START,
		STRAIGHT,
		CURVE,
		CRANK,
		UTURN,
		INTER,
		GOAL
	}
    public static string[] NEW_GIMMICK_ICON_NAMES = new string[0];

	// ストレートのギミックセット名。GimmickSetDefine.Layouts の配置表のキーで、GimmickSetDefine.Catalog の STRAIGHT の gsname と一致する。
	public const string
		Domino = "Domino", BallOnRail = "BallOnRail", CarBallMove1 = "CarBallMove1", DiceRolling = "DiceRolling",
		TriangleFall = "TriangleFall", TrianglePush = "TrianglePush", CarStraight = "CarStraight", Pendulum = "Pendulum",
		FallPole = "FallPole", Screw = "Screw", JumpBall2 = "JumpBall2", SemiCircle = "SemiCircle",
		WindingBallStart = "WindingBallStart", Billiard = "Billiard", FunnelBall = "FunnelBall", CarFall = "CarFall",
		HammerBall = "HammerBall", RotationPole = "RotationPole", SpearBloon = "SpearBloon", FanBall = "FanBall",
		SlopeBall = "SlopeBall", Wheel = "Wheel", Xylophone = "Xylophone", DominoBuilding = "DominoBuilding",
		StepsDomino = "StepsDomino", JumpBall = "JumpBall", DominoLarge = "DominoLarge", CapsuleSlopeBall = "CapsuleSlopeBall",
		StepsDominoCar = "StepsDominoCar", BookOnBall = "BookOnBall", MarbleBall = "MarbleBall", DentSlopeBall = "DentSlopeBall",
		LoopBall = "LoopBall", CanStraight = "CanStraight", CandyStraight = "CandyStraight", OfficeChair = "OfficeChair",
		BrainWall = "BrainWall", Catapult = "Catapult", FoldingPlate = "FoldingPlate", FunnelBallCar = "FunnelBallCar",
		SeeSawStraight = "SeeSawStraight", Domino_Train = "Domino_Train", ShipStraight = "ShipStraight";

	public int QuadIdx;
	public float x;
	public float z;
	public GimmickSet.TYPE type = GimmickSet.TYPE.STRAIGHT;
	public DIRECTION dir;
	public bool isFirstCurveClockwise;
	public int length;
	public string gsname;
	public List<GameObject> gimmicks;

	//当たり判定表示用
	public GameObject dispHitAreas;
	public GameObject dispHitAreaPrefab;

	Color blinkMaterialColor = Color.white;
	float alpha = 1.0f;

	// ギミック同士のパスを繋げるための
	public GameObject firstObject;	//たまが一番最初に通るパスコライダ
	public GameObject lastObject;	//たまが一番最後に通るパスコライダ

	public GimmickSet slaveGS;

	private PreloadGimmick preloadGimmick;
	private MySound mySound;
	private string jsonText;

	private bool isBlink;
	private int blinkDirection;

	/// <summary>
	/// The "mySound" object must exist in the scene, because GetComponent is called on the result
	/// of Find. "PreloadGimmick" may be missing, in which case createGimmick loads prefabs from
	/// Resources instead.
	/// </summary>
	private void Awake() {
		GameObject preloadObject = GameObject.Find ("PreloadGimmick");
		if (preloadObject != null) {
			preloadGimmick = preloadObject.GetComponent<PreloadGimmick> ();
		}
		mySound = GameObject.Find ("mySound").GetComponent<MySound> ();
	}

	void Start () {
		
	}
	
	void Update () {
		blink ();
	}

	/// <summary>
	/// Must run before any select call. It replaces gimmicks with an empty list, so the straight
	/// linking loop can assume the pieces it built start at index 0.
	/// </summary>
	public void setFields(GimmickSet.TYPE _type, float _x, float _z, DIRECTION _dir, bool _firstCurveIsClockwise, int _straightLength, string _gsname){
		type = _type;
		x = _x;
		z = _z;
		dir = _dir;
		isFirstCurveClockwise = _firstCurveIsClockwise;
		length = _straightLength;
		gsname = _gsname;
		gimmicks = new List<GameObject> ();
	}

	/// <summary>
	/// When quickly is true, the straight chain is built with no frame delays. Otherwise the pieces
	/// appear one at a time. Tap areas are set up only after the gimmicks exist.
	/// </summary>
	public IEnumerator selectFirstGimmickAsync(bool quickly) {
		if (type == TYPE.STRAIGHT) {
			if (quickly) {
				yield return StartCoroutine(selectStraightGimmickAsync (false));
			} else {
				yield return StartCoroutine(selectStraightGimmickAsync());
			}
		} else {
			selectGimmick ();
		}
		setTapArea ();
		setDispTapArea ();
	}

	/// <summary>
	/// The straight coroutine is started with wait false, so it reaches no yield and runs to
	/// completion inside StartCoroutine. This means firstObject and lastObject are already set when
	/// this method returns.
	/// </summary>
	public void selectTappedGimmick(SelectableData data){
		gsname = data.currentId;
		if (type == TYPE.STRAIGHT) {
			StartCoroutine(selectStraightGimmickAsync (false));
		} else {
			selectGimmick ();
		}
		setTapArea ();
		setDispTapArea ();
	}

	/// <summary>
	/// START and GOAL instances are renamed. playStart relies on the child being named "start" to
	/// find "start/Trigger". Other types keep the prefab's clone name.
	/// </summary>
	public void selectGimmick(){
		string instanceName = string.Empty;
		switch (type) {
		case GimmickSet.TYPE.START:
			instanceName = "start";
			break;
		case GimmickSet.TYPE.GOAL:
			instanceName = "end";
			break;
		default:
			break;
		}
		string gimmickPrefabPath = GimmickSetUtility.Instance.getGimmickPrefabPath (type, gsname, isFirstCurveClockwise);
		GameObject gimmick = createGimmick (gimmickPrefabPath, instanceName);
		gimmicks.Add (gimmick);
		firstObject = gimmick.GetComponent<Gimmick> ().firstObject;
		lastObject = gimmick.GetComponent<Gimmick> ().lastObject;
	}

	/// <summary>
	/// getGimmickPrefabPaths must return at least length entries, because every index below length
	/// is read.
	/// </summary>
	public IEnumerator selectStraightGimmickAsync(bool wait = true) {
		Vector3 pos = Vector3.zero;
		List<string> prefabList = GimmickSetUtility.Instance.getGimmickPrefabPaths (gsname, length);

		int gimmickLength = 0;
		// The cursor starts at the set's own cell, for example x=3, z=2 gives (30, 0, 20). It
		// advances one cell per index in dir.
		for (int i = 0; i < length; i ++) {
			if (i == 0) {
				pos = new Vector3 (x * 10f, 0.0f, z * 10f);
			}
			// An empty entry creates no object, but the cursor still advances, so later prefabs
			// stay on their own cells.
			if (prefabList[i] != string.Empty) {
				string prefabName = prefabList[i];
				GameObject gimmick = createGimmick (prefabName, pos, string.Empty);
				gimmicks.Add (gimmick);
				gimmickLength++;
				// The delay is skipped after the final cell, so the linking below runs right after
				// the last piece is placed.
				if(wait && i < length - 1){
					for(int j = 0; j < Define.createGimmickAnimationFrame; j ++){
						yield return null;
					} 
				}
				
			}
			switch (dir) {
			case DIRECTION.TOP:
				pos += Vector3.forward * 10f;
				break;
			case DIRECTION.BOTTOM:
				pos += Vector3.back * 10f;
				break;
			case DIRECTION.LEFT:
				pos += Vector3.left * 10f;
				break;
			case DIRECTION.RIGHT:
			default:
				pos += Vector3.right * 10f;
				break;
			}
		}

		// gimmickLength counts only the objects actually created. The pieces are chained in both
		// directions through their path colliders. firstObject comes from piece 0, and lastObject
		// from the last piece whose lastObject is non-null.
		for (int i = 0; i < gimmickLength; i ++) {
			if (i == 0) {
				firstObject = gimmicks[i].GetComponent<Gimmick>().firstObject;
			}
			if (gimmicks [i].GetComponent<Gimmick> ().lastObject != null) {
				lastObject = gimmicks[i].GetComponent<Gimmick>().lastObject;
			}
			if (i > 0) {
				gimmicks [i].GetComponent<Gimmick> ().connectPrevObject (gimmicks [i - 1].GetComponent<Gimmick> ().lastObject);
				gimmicks [i - 1].GetComponent<Gimmick> ().connectNextObject (gimmicks [i].GetComponent<Gimmick> ().firstObject);
			}
		}
	}

	GameObject createGimmick(string prefabName, string instanceName){
		Vector3 pos = new Vector3 (x * 10f, 0.0f, z * 10f);
		return createGimmick (prefabName, pos, instanceName);
	}

	/// <summary>
	/// A preloaded prefab is looked up by the same path string that Resources.Load would use.
	/// Instances are parented under this set so they sit in its hierarchy.
	/// </summary>
	GameObject createGimmick(string prefabName, Vector3 pos, string instanceName){
		GameObject prefab = null;
		if (preloadGimmick != null) {
			prefab = preloadGimmick.gimmickPrefabs [prefabName];
		} else {
			prefab = Resources.Load (prefabName) as GameObject;
		}
		// Rotating about Vector3.down by getDeg turns the prefab's local +X onto the travel
		// direction. TOP at 90 degrees maps +X to forward, matching the cursor steps in
		// selectStraightGimmickAsync.
		Quaternion q = Quaternion.AngleAxis (getDeg(dir), Vector3.down);
		GameObject g = Instantiate (prefab, pos, q) as GameObject;
		if (instanceName != null && instanceName.Length > 0) {
			g.name = instanceName;
		}
		g.transform.parent = transform;
		return g;
	}

	/// <summary>
	/// For INTER with isFirstCurveClockwise false, the inner tap area is disabled, and
	/// setDispTapArea likewise draws nothing.
	/// </summary>
	void setTapArea(){
        if (type == TYPE.INTER && !isFirstCurveClockwise)
        {
            transform.Find("TapArea/TapAreaInner").gameObject.SetActive(false);
            return;
        }

		int tapLength = 1;
		if (type == TYPE.STRAIGHT) {
			tapLength = length;
		} else if (type == TYPE.UTURN || type == TYPE.CRANK) {
			tapLength = 2;
		}
		// The strip is tapLength cells long and shifted so that it starts at this cell. For
		// example, length 3 gives scale 30 and offset 10, which spans local x from -5 to 25 and
		// covers cells 0, 10 and 20.
		transform.Find ("TapArea/TapAreaInner").localScale = new Vector3 (tapLength * 10.0f, 1.0f, 10.0f);
		transform.Find ("TapArea/TapAreaInner").localPosition = new Vector3 ((5.0f * (tapLength - 1)), 0.0f, 0.0f);
		float deg = getDeg (dir);
		// Turning pieces rotate their strip an extra 90 degrees toward the side of the first turn.
		// This lays the two tapped cells of UTURN and CRANK along the turn.
		if (type == TYPE.CURVE || type == TYPE.UTURN || type == TYPE.CRANK) {
			if (isFirstCurveClockwise) {
				deg += 90.0f;
			} else {
				deg -= 90.0f;
			}
		}
		transform.Find ("TapArea").rotation = Quaternion.AngleAxis (deg, Vector3.down);

	}

	void setDispTapArea(){

        if (type == TYPE.INTER && !isFirstCurveClockwise)
        {
            return;
        }

		// Markers are built only once. When tap() rebuilds the gimmicks, the existing markers are
		// kept rather than duplicated.
		if (dispHitAreas.transform.childCount > 0) {
			return;
		}
		GameObject go;
		if (type == TYPE.START || type == TYPE.GOAL || type == TYPE.INTER) {
			go = Instantiate(dispHitAreaPrefab);
			go.transform.parent = dispHitAreas.transform;
			go.transform.localPosition = new Vector3 (0.0f, 0.1f, 0.0f);
			go.transform.localRotation = Quaternion.identity;
			go.GetComponent<dispHitArea>().setHitAreaGO(0);
		}
		else if (type == TYPE.STRAIGHT){
			if (length == 1) {
				go = Instantiate(dispHitAreaPrefab);
				go.transform.parent = dispHitAreas.transform;
				go.transform.localPosition = new Vector3 (0.0f, 0.1f, 0.0f);
				go.transform.localRotation = Quaternion.identity;
				go.GetComponent<dispHitArea>().setHitAreaGO(0);
			} else {
				// One marker per cell, 10 units apart. The two ends use index 2, with the last one
				// turned 180 degrees so it mirrors the first, and middle cells use index 1.
				for (int i = 0; i < length; i++) {
					go = Instantiate(dispHitAreaPrefab);
					go.transform.parent = dispHitAreas.transform;
					go.transform.localPosition = new Vector3 (i * 10.0f, 0.1f, 0.0f);
					go.transform.localRotation = Quaternion.identity;
					if (i == 0) {
						go.GetComponent<dispHitArea> ().setHitAreaGO (2);
					} else if (i == length - 1) {
						go.GetComponent<dispHitArea> ().setHitAreaGO (2);
						go.transform.rotation = Quaternion.AngleAxis (180.0f, Vector3.down);
					} else {
						go.GetComponent<dispHitArea> ().setHitAreaGO (1);
					}
				}
			}
			// The parent is rotated rather than each marker, so the per-cell offsets along local X
			// follow dir. START, GOAL and INTER leave the parent's rotation unchanged.
			dispHitAreas.transform.rotation = Quaternion.AngleAxis (getDeg (dir), Vector3.down	);
		}
		else if (type == TYPE.CURVE){
			go = Instantiate(dispHitAreaPrefab);
			go.transform.parent = dispHitAreas.transform;
			go.transform.localPosition = new Vector3 (0.0f, 0.1f, 0.0f);
			go.transform.localRotation = Quaternion.identity;
			go.GetComponent<dispHitArea>().setHitAreaGO(3);
			if (!isFirstCurveClockwise) {
				go.transform.rotation = Quaternion.AngleAxis (90.0f, Vector3.down);
			}
			dispHitAreas.transform.rotation = Quaternion.AngleAxis (getDeg(dir), Vector3.down);
		}
		else if( type == TYPE.UTURN ){
			go = Instantiate(dispHitAreaPrefab);
			go.transform.parent = dispHitAreas.transform;
			go.transform.localPosition = new Vector3 (0.0f, 0.1f, 0.0f);
			go.transform.localRotation = Quaternion.identity;
			// The second marker goes on the side of the turn: z -10 when isFirstCurveClockwise is
			// false, z +10 otherwise. The marker indices swap between the two cells.
			if (!isFirstCurveClockwise) {
				go.GetComponent<dispHitArea>().setHitAreaGO(6);
				go = Instantiate(dispHitAreaPrefab);
				go.transform.parent = dispHitAreas.transform;
				go.transform.localPosition = new Vector3 (0.0f, 0.1f, -10.0f);
				go.transform.localRotation = Quaternion.identity;
				go.GetComponent<dispHitArea>().setHitAreaGO(5);
			} else {
				go.GetComponent<dispHitArea>().setHitAreaGO(5);
				go = Instantiate(dispHitAreaPrefab);
				go.transform.parent = dispHitAreas.transform;
				go.transform.localPosition = new Vector3 (0.0f, 0.1f, 10.0f);
				go.transform.localRotation = Quaternion.identity;
				go.GetComponent<dispHitArea>().setHitAreaGO(6);
			}
			dispHitAreas.transform.rotation = Quaternion.AngleAxis (getDeg(dir), Vector3.down);
		}
		else if( type == TYPE.CRANK ){
			go = Instantiate(dispHitAreaPrefab);
			go.transform.parent = dispHitAreas.transform;
			go.transform.localPosition = new Vector3 (0.0f, 0.1f, 0.0f);
			go.transform.localRotation = Quaternion.identity;
			// Like UTURN, but both cells use the same index, and the second marker is turned 180
			// degrees.
			if (!isFirstCurveClockwise) {
				go.GetComponent<dispHitArea>().setHitAreaGO(6);
				go = Instantiate(dispHitAreaPrefab);
				go.transform.parent = dispHitAreas.transform;
				go.transform.localPosition = new Vector3 (0.0f, 0.1f, -10.0f);
				go.transform.localRotation = Quaternion.identity;
				go.GetComponent<dispHitArea>().setHitAreaGO(6);
				go.transform.rotation = Quaternion.AngleAxis (180.0f, Vector3.down);
			} else {
				go.GetComponent<dispHitArea>().setHitAreaGO(5);
				go = Instantiate(dispHitAreaPrefab);
				go.transform.parent = dispHitAreas.transform;
				go.transform.localPosition = new Vector3 (0.0f, 0.1f, 10.0f);
				go.transform.localRotation = Quaternion.identity;
				go.GetComponent<dispHitArea>().setHitAreaGO(5);
				go.transform.rotation = Quaternion.AngleAxis (180.0f, Vector3.down);
			}
			dispHitAreas.transform.rotation = Quaternion.AngleAxis (getDeg(dir), Vector3.down);
		}
	}

	/// <summary>
	/// Links this set's entry collider back to the previous set's exit. A missing collider or
	/// CameraTargetSender is only logged and the link is skipped.
	/// </summary>
	public void connectPrevObject(GameObject prevLastObject){
		if (firstObject == null) {
			MyDebug.Log("firstObject is null");
			return;
		}
		if (firstObject.GetComponent<CameraTargetSender> () == null) {
			MyDebug.Log("firstObject.GetComponent<CameraTargetSender> () is null");
			return;
		}
		firstObject.GetComponent<CameraTargetSender>().prev = prevLastObject;
	}

	/// <summary>
	/// The counterpart of connectPrevObject, linking this set's exit collider forward to the next
	/// set's entry.
	/// </summary>
	public void connectNextObject(GameObject nextFirstObject){
		if (lastObject == null) {
			MyDebug.Log("lastObject is null");
			return;
		}
		if (lastObject.GetComponent<CameraTargetSender> () == null) {
			MyDebug.Log("lastObject.GetComponent<CameraTargetSender> () is null");
			return;
		}
		lastObject.GetComponent<CameraTargetSender>().next = nextFirstObject;
	}

	/// <summary>
	/// Any value outside the four directions falls back to 0, the same as RIGHT.
	/// </summary>
	float getDeg(DIRECTION direction){
		switch (direction) {
		case DIRECTION.RIGHT:
			return 0.0f;
		case DIRECTION.TOP:
			return 90.0f;
		case DIRECTION.LEFT:
			return 180.0f;
		case DIRECTION.BOTTOM:
			return -90.0f;
		default:
			return 0.0f;
		}
	}

	public void playStart(){
		if (type != TYPE.START) {
			return;
		}
		transform.FindChild ("start/Trigger").SendMessage ("GimmickStart");
	}

	public void showDispHitAreas(){
		dispHitAreas.SetActive (true);
	}

	public void hideDispHitAreas(){
		dispHitAreas.SetActive (false);
	}

	public void blinkStart(){
		isBlink = true;
	}

	public void blinkStop(){
		isBlink = false;
	}

	/// <summary>
	/// Alpha moves at one unit per second between 0 and 1, so one full fade cycle takes about two
	/// seconds. The starting blinkDirection of 0 falls into the fading-out branch.
	/// </summary>
	void blink(){
		if (isBlink) {
			if (blinkDirection > 0) {
				alpha += Time.deltaTime;
				if (alpha >= 1.0f) {
					alpha = 1.0f;
					blinkDirection = -1;
				}
			} else {
				blinkDirection = -1;
				alpha -= Time.deltaTime;
				if (alpha <= 0.0f) {
					alpha = 0.0f;
					blinkDirection = 1;
				}
			}
			// Each frame, every marker's current mesh gets the white base colour with the new
			// alpha. Reading .material gives each renderer its own material instance.
			for (int i = 0; i < dispHitAreas.transform.childCount; i ++) {
				GameObject child = dispHitAreas.transform.GetChild (i).gameObject;
				child.GetComponent<dispHitArea> ().currentGO.GetComponent<MeshRenderer> ().material.color = new Color (blinkMaterialColor.r, blinkMaterialColor.g, blinkMaterialColor.b, alpha);
			}
		} else {
			// Full opacity is restored once after blinking stops. Resetting blinkDirection to 0
			// prevents the recolour from repeating every frame.
			if (blinkDirection != 0) {
				alpha = 1.0f;
				for (int i = 0; i < dispHitAreas.transform.childCount; i ++) {
					GameObject child = dispHitAreas.transform.GetChild (i).gameObject;
					child.GetComponent<dispHitArea> ().currentGO.GetComponent<MeshRenderer> ().material.color = new Color (blinkMaterialColor.r, blinkMaterialColor.g, blinkMaterialColor.b, alpha);
				}
				blinkDirection = 0;
			}
		}
		
	}

	/// <summary>
	/// Restores full opacity at once but leaves isBlink and blinkDirection unchanged, so a set that
	/// is still blinking resumes fading on the next Update.
	/// </summary>
	public void blinkStopImmediately(){
		alpha = 1.0f;
		for (int i = 0; i < dispHitAreas.transform.childCount; i ++) {
			GameObject child = dispHitAreas.transform.GetChild (i).gameObject;
			child.GetComponent<dispHitArea> ().currentGO.GetComponent<MeshRenderer> ().material.color = new Color (blinkMaterialColor.r, blinkMaterialColor.g, blinkMaterialColor.b, alpha);
		}
	}

	public void tapped(){
		GameObject.Find("GameController").GetComponent<GameController>().gimmickSetTapped(this);
	}

	/// <summary>
	/// The old gimmicks are destroyed and the list replaced before rebuilding. The linking loop in
	/// selectStraightGimmickAsync indexes new pieces from zero.
	/// </summary>
	public void tap(SelectableData data){
		MyDebug.Log ("tapped");
		for(int i = 0; i < gimmicks.Count; i ++){
			Destroy(gimmicks[i]);
		}
		gimmicks = new List<GameObject> ();
		selectTappedGimmick (data);
	}

	/// <summary>
	/// Builds the picker's choices. Straights are filtered by their cell count, and the other types
	/// by type. Each id doubles as its icon name. selfGimmickSet lets the picker's result be routed
	/// back to this set.
	/// </summary>
	public SelectableData getSelectableData()
	{
		SelectableData data = new SelectableData();
		List<GimmickSetDefine.GimmickSetParam> gimmickSetList;
		if (type == TYPE.STRAIGHT) {
			gimmickSetList = GimmickSetUtility.Instance.getUsableStraightGimmickSets (length);
		} else {
			gimmickSetList = GimmickSetUtility.Instance.getUsableGimmickSets(type, false);
		}
        foreach(GimmickSetDefine.GimmickSetParam param in gimmickSetList)
		{
			data.idList.Add(param.gsname);
			data.iconList.Add(param.gsname);
		}
		data.currentId = gsname;
		data.currentIcon = gsname;
		data.selfGimmickSet = this;
		return data;
	}

	/// <summary>
	/// Same list as getSelectableData but for a type alone, with no current selection or owning
	/// set.
	/// </summary>
	public static SelectableData getSelectableDataForBook(TYPE type)
	{
		SelectableData data = new SelectableData();
		List<GimmickSetDefine.GimmickSetParam> gimmickSetList = GimmickSetUtility.Instance.getUsableGimmickSets (type, false);
		foreach(GimmickSetDefine.GimmickSetParam param in gimmickSetList)
		{
			data.idList.Add(param.gsname);
			data.iconList.Add(param.gsname);
		}
		return data;
	}

	public static string getGimmickPrefabName(TYPE type, string id)
	{
		return null;
	}
}
