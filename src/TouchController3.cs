/*
 * Turns presses and drags over a grid of quads into a path of grid cells, checks each extension,
 * repaints the path and hands the finished path to the game controller. Awake builds the quad
 * grid. While a press is active, Update casts a ray from the offset pointer, snaps the hit to a
 * cell, and then either steps back, extends the path along an x-first or z-first staircase, or
 * ignores the move. enablePoints is the shared path: calcFromTo links its points, draw repaints
 * quads from it, OnPress records path lengths in enableIndexHistory, and doUndo truncates back to
 * them. A second finger during a press switches to pinch zoom until release.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchController3 : MonoBehaviour
{
	/// <summary>
	/// Grid indices run from -GRID_X to GRID_X-1 (x from -11 to 10, 22 columns) and from -GRID_Z to
	/// GRID_Z-1 (z from -12 to 11, 24 rows).
	/// </summary>
	public const int GRID_X = 11;
	public const int GRID_Z = 12;
	
	public GameObject stage;
	public GameObject quadPrefab;
	public GameObject dotLine;

	/// <summary>
	/// Ordered path of cells; a cell can appear twice where the path crosses itself.
	/// </summary>
	List<GridPoint> enablePoints;
	/// <summary>
	/// Last path index recorded at each release; doUndo truncates the path to the second-to-last
	/// entry.
	/// </summary>
	List<int> enableIndexHistory;
	/// <summary>
	/// Null after reset until the first hit; afterwards it is set to the final path point.
	/// </summary>
	GridPoint lastGridPoint;
	/// <summary>
	/// Indexed as [x+GRID_X][z+GRID_Z].
	/// </summary>
	MyQuad[][] myQuads;
	List<MyQuad> touchQuads;
	
	private GameController _gameController;
	private GameController gameController{
		get
		{
			if(_gameController == null)
			{
				_gameController = GameObject.Find ("GameController").GetComponent<GameController>();
			}
			return _gameController;
		}
	}
	
	private Camera _orbitCamera;
	private Camera orbitCamera{
		get
		{
			if(_orbitCamera == null)
			{
				_orbitCamera = GameObject.Find ("Orbit Camera").GetComponent<Camera>(); 
			}
			return _orbitCamera;
		}
	}

	private MySound _mySound;
	private MySound mySound{
		get
		{
			if(_mySound == null)
			{
				_mySound = GameObject.Find("mySound").GetComponent<MySound>();
			}
			return _mySound;
		}
	}

	void  Awake ()
	{
		Application.targetFrameRate = 60;
		enablePoints = new List<GridPoint>();
		touchQuads = new List<MyQuad> ();
		enableIndexHistory = new List<int> ();
		
		//Quad作成
		myQuads = new MyQuad[GRID_X * 2][];
		for(int x=-GRID_X; x<GRID_X; x++) 
		{
			myQuads[x+GRID_X] = new MyQuad[GRID_Z * 2];
			 
			for(int z=-GRID_Z; z<GRID_Z; z++) 
			{
				 
				// Cells are 10 world units apart and centred on multiples of 10, which is why hit
				// snapping adds 5 before dividing.
				Vector3 quadPos = new Vector3(x*10, stage.transform.position.y, z*10);
				GameObject quad = Instantiate(quadPrefab, quadPos, Quaternion.identity) as GameObject;
				quad.transform.localScale = Vector3.one*Define.QUAD_SCALE_FACTOR;
				MyQuad myquad = quad.GetComponent<MyQuad> ();
				myquad.x = x;
				myquad.z = z;
				quad.name = "Quad_"+x+"_"+z;
				
				quad.transform.parent = stage.transform;
				 
				myQuads[x+GRID_X][z+GRID_Z] = myquad;
			}
		}
	}
	
	
	
	// Use this for initialization
	void Start ()
	{
	}

	bool isPress;
	Ray ray;
	RaycastHit hit;
	bool isPinch;
	void Update ()
	{
		// Pinch mode lasts until OnPress(false) clears it; no path editing happens while it is
		// set.
		if(isPinch)
		{
			if(Input.touchCount == 2)
			{
				// Store both touches.
				Touch touchZero = Input.GetTouch(0);
				Touch touchOne = Input.GetTouch(1);
				
				// Find the position in the previous frame of each touch.
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
				
				// Find the magnitude of the vector (the distance) between the touches in each frame.
				float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
				
				// Find the difference in the distances between each frame.
				float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

				// The difference is positive when the fingers move closer; it is scaled by 0.9
				// before being passed to the camera orbit.
				deltaMagnitudeDiff *= 0.9f;
				orbitCamera.GetComponent<bl_CameraOrbit1>().SetPinchZoomIn(deltaMagnitudeDiff);


				// Keeps the write marker on the path end while the camera zooms.
				if(enablePoints.Count > 0) 
				{
					Vector2 touchPos = orbitCamera.WorldToScreenPoint(new Vector3 (lastGridPoint.x * 10, 0, lastGridPoint.z * 10));
					gameController.updateWritePosition (true,touchPos);
				}
				else 
				{
					gameController.updateWritePosition (false,Vector2.one * -100.0f);
				}
			}
			
			return;
		}
		
		
		if (isPress) {

			//画面が押されている間に2本指が検出されると3D画面のピンチイン、ピンチアウトになる
			if(Input.touchCount == 2) {
				isPress = false;
				isPinch = true;
				return;
			}

			Vector3 mousePosition = getOffsetMousePosition(); 
			ray = orbitCamera.ScreenPointToRay (mousePosition);
			// Only colliders on layer 11 are hit.
			int layerMask = 1 << 11;//11レイヤーのみ判定する様設定
			if (Physics.Raycast(ray.origin,ray.direction,out hit , Mathf.Infinity  , layerMask)) {
				Vector3 hitPoint = ray.GetPoint (hit.distance);
				
				// Snaps to the nearest cell centre, e.g. x=14.9 gives floor(19.9/10)=1, x=15 gives
				// 2, and x=-5.1 gives floor(-0.01)=-1.
				GridPoint gp = new GridPoint( Mathf.FloorToInt ((hitPoint.x+5)/10) ,Mathf.FloorToInt ((hitPoint.z+5)/10));

				// Moving within the same cell changes nothing.
				if(gp.Equals(lastGridPoint)) return;
				
				if(lastGridPoint == null)
				{
					enablePoints.Add(gp);
				}
				else
				{
					// Stepping back onto the second-to-last path point undoes the last step.
					if(enablePoints.Count >= 2 && gp.Equals(enablePoints[enablePoints.Count-2]))
					{
						rollBack();
					}
					else 
					{
						GridPoint beforePoint = null;
						if(enablePoints.Count > 0) beforePoint = enablePoints[enablePoints.Count-1];
						
						// CalcLine leaves out its start cell and includes its end cell. If the
						// x-first route fails check, the z-first route is tried. If both fail,
						// nothing is added and the path end stays where it was.
						List<GridPoint> cPoints = CalcLine(lastGridPoint, gp);
						
						// Links the new segment to the current path end, so check compares
						// complete directions.
						calcFromTo(beforePoint,cPoints);
						if(check(cPoints))
						{
							enablePoints.AddRange(cPoints);	
							gameController.extendLine();
						}
						else 
						{
							cPoints = CalcLine2(lastGridPoint, gp);
							calcFromTo(beforePoint,cPoints);
							
							if(check(cPoints)) 
							{
								enablePoints.AddRange(cPoints);	
								gameController.extendLine();
							}
						}
					}
				}
				
				// After a rollback this moves the end back; after a rejected move it stays
				// unchanged.
				lastGridPoint = enablePoints[enablePoints.Count-1];
				
				// Relinks the whole path, because additions or a rollback change its last point's
				// links.
				calcFromTo(null,enablePoints);
				draw();

				// IndexOf returns the first occurrence of a cell. The dotted line runs from the
				// path end to gp only when gp is on the path, isNeighbour of the end, and that
				// first occurrence isStraight.
				int index = enablePoints.IndexOf(gp);
				if(index >= 0 && gp.isNeighbour(enablePoints[enablePoints.Count-1]))//一番最後のポイント以外に見当たり、1マス間隔があるかどうか
				{
					GridPoint earlierPoint = enablePoints[index];
					if(earlierPoint != null && earlierPoint.isStraight())
					{
						showDotLine(enablePoints[enablePoints.Count-1],gp);
					}
					else
					{	
						hideDotLine();
					}
				}
				else
				{
					hideDotLine();
				}

				
				if(enablePoints.Count > 0) 
				{
					Vector2 touchPos = orbitCamera.WorldToScreenPoint(new Vector3 (lastGridPoint.x * 10, 0, lastGridPoint.z * 10));
					gameController.updateWritePosition (true,touchPos);
				}
				else 
				{
					gameController.updateWritePosition (false,Vector2.one * -100.0f);
				}
			}
		}
	}
	
	/// <summary>
	/// Sets each point's from and to. For beforePoint P and points [A,B,C], A gets (P,B), B gets
	/// (A,C) and C gets (B,null). A single point gets (beforePoint,null); an empty list is left
	/// alone.
	/// </summary>
	private void calcFromTo(GridPoint beforePoint,List<GridPoint> testPoints)
	{
		if(testPoints.Count >= 2)
		{
			for(int i=0;i<testPoints.Count;i++)
			{
				if(i==0)
					testPoints[i].setFromTo(beforePoint,testPoints[i+1]);
				else if(i==testPoints.Count-1)
					testPoints[i].setFromTo(testPoints[i-1],null);
				else
					testPoints[i].setFromTo(testPoints[i-1],testPoints[i+1]);

			}
		}
		else if(testPoints.Count == 1)
		{
			testPoints[0].setFromTo(beforePoint,null);
		}
	}


	/// <summary>
	/// Walks the existing path followed by the candidate points. A repeated cell passes only if
	/// isCross holds against its first occurrence, and a third visit fails. Returns true when every
	/// point passes.
	/// </summary>
	private bool check(List<GridPoint> testPoints)
	{

		List<GridPoint> allPoints = new List<GridPoint>();
		List<GridPoint> allCrossPoints = new List<GridPoint>();
		List<GridPoint> checkPoints = new List<GridPoint>();

		checkPoints.AddRange(enablePoints);
		checkPoints.AddRange (testPoints);

		for(int i=0;i<checkPoints.Count;i++)
		{
			if(allCrossPoints.Contains (checkPoints[i]))
			{
				return false;
			}
			else if(allPoints.Contains (checkPoints[i]))
			{
				if(checkPoints[checkPoints.IndexOf(checkPoints[i])].isCross(checkPoints[i]))//自分自身と繋がっているか
				{
					allPoints.Add (checkPoints[i]);
					allCrossPoints.Add (checkPoints[i]);
				}
				else
				{
					return false;
				}
			}
			else
				allPoints.Add (checkPoints[i]);
		}

		return true;
	}
	
	/// <summary>
	/// Removes the last point, then keeps removing trailing points whose quad the last draw marked
	/// as a crossing (fromtoCount 2), stopping at the first ordinary one.
	/// </summary>
	private void rollBack()
	{
		enablePoints.RemoveAt(enablePoints.Count-1);
		for(int i=enablePoints.Count-1;i>=0;i--)
		{
			if(getMyQuad (enablePoints[i]).fromtoCount == 2)//交差してるポイントだったらCountをデクリメント
				enablePoints.RemoveAt(i);
			else
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Clears every quad first; the second visit to a quad adds its second direction and marks it
	/// as an intersection.
	/// </summary>
	private void draw() 
	{
		resetQuads();
		List<MyQuad> drawdQuads = new List<MyQuad>();
		for(int i=0; i<enablePoints.Count; i++) 
		{
			MyQuad quad = getMyQuad (enablePoints[i]);
			if(drawdQuads.Contains (quad))
			{
				quad.setFromto2 (enablePoints[i].fromto);
				quad.fromtoCount=2;
				quad.setMaterialIntersection2();
			}
			else 
			{
				quad.fromtoCount=1;
				quad.setMaterial(enablePoints[i].fromto);
			}
			drawdQuads.Add (quad);
		}
	}
	
	/// <summary>
	/// On release, records the end index if the path has grown. The first entry is recorded only
	/// once the path has at least two points. E.g. with history [2] and 5 points it adds 4; with
	/// [4] and 5 points it adds nothing.
	/// </summary>
	private void OnPress(bool isDown)
	{
		if(isDown)
		{
			isPress=true;
		}
		else
		{
			isPress=false;
			isPinch = false;
			hideDotLine();

			if(enableIndexHistory.Count > 0)
			{
				if(enableIndexHistory[enableIndexHistory.Count-1] < enablePoints.Count-1) 
					enableIndexHistory.Add (enablePoints.Count-1);
			}
			else if(enablePoints.Count-1 > 0)
				enableIndexHistory.Add (enablePoints.Count-1);

			// The flags passed are: there is a path, the path has at least two points, and buttons
			// are enabled.
			gameController.updateWriteBtnState(enablePoints.Count > 0,enablePoints.Count >= 2,true);
		}
	}

	private void OnDrag(Vector2 delta)
	{
		// Disables the write buttons while a drag is in progress.
		gameController.updateWriteBtnState(false,false,false);
	}
	
	/// <summary>
	/// Clears the path, history and quad materials; the next hit starts a new path.
	/// </summary>
	private void reset() 
	{
		resetQuads();
		enablePoints =new List<GridPoint>();
		touchQuads = new List<MyQuad>();
		enableIndexHistory = new List<int>();
		lastGridPoint = null;
	}
	
	private void resetQuads() 
	{		
		for(int i=0; i<myQuads.Length; i++) 
		{
			for(int j=0; j<myQuads[i].Length; j++) 
			{
				myQuads[i][j].resetTouchMaterial();
			}
		}
	}
	
	private Vector3 getOffsetMousePosition()
	{
		// Casts from 20 ScreenScale-scaled pixels above the pointer.
		return Input.mousePosition + Vector3.up * MyUtility.ScreenScale() * 20f;
	}
	
	public void touchEnable()
	{
		stage.SetActive (true);
		reset ();

		// Routes unhandled UI input to this object, which makes OnPress and OnDrag reachable.
		UICamera.fallThrough = gameObject;

		gameController.updateWriteBtnState(false,false,true);
	}
	
	public void touchDisable()
	{
		UICamera.fallThrough = null;
		stage.SetActive (false);
	}
	
	/// <summary>
	/// E.g. with history [2,5] and 8 points, prevCount 5 &lt; 7, so indices 6 and 7 are removed and
	/// the history becomes [2]. Otherwise the whole path is reset.
	/// </summary>
	public void doUndo()
	{
		if(enableIndexHistory.Count >= 2)
		{
			int prevCount = enableIndexHistory[enableIndexHistory.Count-2];

			if(prevCount < enablePoints.Count-1)
			{
				enablePoints.RemoveRange(prevCount+1, enablePoints.Count-prevCount-1);
				lastGridPoint = enablePoints[enablePoints.Count-1];
				calcFromTo(null,enablePoints);
				draw();

				enableIndexHistory.RemoveAt(enableIndexHistory.Count-1);
			}
			else 
				reset();
		}
		else 
			reset();

		gameController.updateWriteBtnState(enablePoints.Count > 0,enablePoints.Count >= 2,true);

		if(enablePoints.Count > 0) 
		{
			Vector2 touchPos = orbitCamera.WorldToScreenPoint(new Vector3 (lastGridPoint.x * 10, 0, lastGridPoint.z * 10));
			gameController.updateWritePosition (true,touchPos);
		}
		else 
		{
			gameController.updateWritePosition (false,Vector2.one * -100.0f);
		}
	}
	 
	/// <summary>
	/// Collects one quad for each path point, so a crossing quad appears twice. It passes them to
	/// calcGimmickSet and then clears the path.
	/// </summary>
	public void doFix()
	{
		gameController.updateWritePosition (false,Vector2.one * -100.0f);

		touchQuads = new List<MyQuad>(); 
		for (int i=0;i<enablePoints.Count;i++) {

			MyQuad quad = getMyQuad(enablePoints[i]); 
			touchQuads.Add (quad);
		}

		gameController.calcGimmickSet (touchQuads);
		reset ();
	}
	
	/// <summary>
	/// Builds an x-first staircase, e.g. (0,0) to (2,1) gives (1,0), (2,0), (2,1). The counter caps
	/// the loop at about 1000 steps.
	/// </summary>
	private List<GridPoint> CalcLine(GridPoint p1 , GridPoint p2)
	{
		List<GridPoint> l = new List<GridPoint>();
		 
		int x1 = p1.x;
		int z1 = p1.z;
		int count = 1000;
		while(!(x1 == p2.x && z1 == p2.z))
		{ 

			if(x1 < p2.x)
			{
				x1+=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(x1 > p2.x)
			{
				x1-=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(z1 < p2.z)
			{
				z1+=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(z1 > p2.z)
			{
				z1-=1;
				l.Add(new GridPoint(x1,z1));
			}

			count--;
			if(count < 0) break;
		}
		
		 
		return l;
	
	}
	
	
	/// <summary>
	/// Builds a z-first staircase, e.g. (0,0) to (2,1) gives (0,1), (1,1), (2,1).
	/// </summary>
	private List<GridPoint> CalcLine2(GridPoint p1 , GridPoint p2)
	{
		List<GridPoint> l = new List<GridPoint>();
		
		int x1 = p1.x;
		int z1 = p1.z;
		int count = 1000;
		while(!(x1 == p2.x && z1 == p2.z))
		{ 
			
			if(z1 < p2.z)
			{
				z1+=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(z1 > p2.z)
			{
				z1-=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(x1 < p2.x)
			{
				x1+=1;
				l.Add(new GridPoint(x1,z1));
			}
			else if(x1 > p2.x)
			{
				x1-=1;
				l.Add(new GridPoint(x1,z1));
			}
			
			count--;
			if(count < 0) break;
		}
		
		
		return l;
		
	}

	private MyQuad getMyQuad(GridPoint gp)
	{
		// Shifts cell coordinates to array indices, so cell (-11,-12) maps to [0][0].
		return myQuads[gp.x+GRID_X][gp.z+GRID_Z];
	}

	private void showDotLine(GridPoint gp1,GridPoint gp2)
	{
		dotLine.SetActive(true);
		// Places the line at gp1's centre at height 1.01.
		dotLine.transform.position = new Vector3(gp1.x * 10, 1.01f , gp1.z * 10);
		float angle = 0.0f;
		if(gp2.x > gp1.x && gp2.z == gp1.z)
		{
			angle = 0.0f;
		}
		else if(gp2.x < gp1.x && gp2.z == gp1.z)
		{
			angle = 180f;

		}
		else if(gp2.x == gp1.x && gp2.z > gp1.z)
		{
			angle =  90;

		}
		else if(gp2.x == gp1.x && gp2.z < gp1.z)
		{
			angle =  -90;

		}
		// Rotates about the down axis: 0 toward +x, 180 toward -x, 90 toward +z and -90 toward -z.
		// Any other offset keeps 0.
		dotLine.transform.rotation = Quaternion.AngleAxis(angle, Vector3.down);
	}

	private void hideDotLine()
	{
		dotLine.SetActive(false);
	}
}
