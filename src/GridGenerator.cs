/*
 * Models a path of cells on an integer grid. GridPoint stores a cell's x and z, and setFromTo
 * records from its neighbours in the path the side the ball enters and leaves by; isStraight,
 * isCross and isNeighbour then test those values. MyQuad is the scene object for one cell:
 * setMaterial, setMaterialIntersection2, setPrevMaterial and resetTouchMaterial only choose a
 * target child, and Update later activates just that child and remembers the previous one. Its
 * static helpers derive entry and exit sides from neighbouring quads' coordinates and classify the
 * stored FROMTO from its enum values.
 */
using UnityEngine;

// Quadleや座標をまとめたクラス
public class GridPoint 
{
    public int x = 0;
    public int z = 0;
    /// <summary>
    /// Set by setFromTo; Equals ignores it.
    /// </summary>
    public FROMTO fromto;            // ボールが通る辺
    
    public GridPoint(int x, int z) 
    {
        this.x = x;
        this.z = z;
    }
    
    public override string ToString()
    {
        return "(" + this.x + "," + this.z + ")";
    }
    
    public override bool Equals(object obj) 
    {
        if (obj == null || this.GetType() != obj.GetType())
            return false;
            
        // Only the coordinates count, so the same cell with different entry and exit sides is
        // equal.
        return (this.x == ((GridPoint)obj).x && this.z == ((GridPoint)obj).z);
    }
    
    public void setFromTo(GridPoint prev, GridPoint next) 
    {
        // from方向を調べる
        if( prev == null ) {
            this.fromto.from = DIRECTION.CENTER;
        }
        else if( this.x - prev.x >= 1 ) {
            this.fromto.from = DIRECTION.LEFT;
        }else if( this.x - prev.x <= -1 ) {
            this.fromto.from = DIRECTION.RIGHT;
        }else if( this.z - prev.z >= 1 ) {
            this.fromto.from = DIRECTION.BOTTOM;
        }else if( this.z - prev.z <= -1 ) {
            this.fromto.from = DIRECTION.TOP;
        }
        
        // to方向を調べる
        if( next == null ) {
            this.fromto.to = DIRECTION.CENTER;
        }
        else if( next.x - this.x >= 1 ) {
            this.fromto.to = DIRECTION.RIGHT;
        }
        else if( next.x - this.x <= -1 ) {
            this.fromto.to = DIRECTION.LEFT;
        }
        else if( next.z - this.z >= 1 ) {
            this.fromto.to = DIRECTION.TOP;
        }
        else if( next.z - this.z <= -1 ) {
            this.fromto.to = DIRECTION.BOTTOM;
        }
    }
    
    /// <summary>
    /// Only opposite pairs of sides count; CENTER ends and turns return false.
    /// </summary>
    public bool isStraight()
    {
        if( this.fromto.from == DIRECTION.LEFT && this.fromto.to == DIRECTION.RIGHT ) { return true; }
        if( this.fromto.from == DIRECTION.RIGHT && this.fromto.to == DIRECTION.LEFT ) { return true; }
        if( this.fromto.from == DIRECTION.TOP && this.fromto.to == DIRECTION.BOTTOM ) { return true; }
        if( this.fromto.from == DIRECTION.BOTTOM && this.fromto.to == DIRECTION.TOP ) { return true; }
        return false;
    }
    
    public bool isCross( GridPoint other )
    {
        // Judged from each point's from side, both points must run straight on perpendicular axes.
        // LEFT→RIGHT against BOTTOM→TOP is true, while two horizontal runs are false.
        if( this.isStraight() && other.isStraight() ) {
            if( this.fromto.from == DIRECTION.LEFT || this.fromto.from == DIRECTION.RIGHT ) {
                if( other.fromto.from == DIRECTION.TOP || other.fromto.from == DIRECTION.BOTTOM ) {
                    return true;
                }
                else { 
                    return false;
                }
            }
            else if( this.fromto.from == DIRECTION.TOP || this.fromto.from == DIRECTION.BOTTOM ) {
                if( other.fromto.from == DIRECTION.LEFT || other.fromto.from == DIRECTION.RIGHT ) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }
        return false;
    }

    public bool isNeighbour( GridPoint other )
    {
        // Tests orthogonal adjacency only. (3,5) and (3,6) are neighbours and (3,5) and (4,6) are
        // not; a point also counts as its own neighbour, since a difference of 0 passes.
        if( x == other.x ) {
            if( -1 <= z - other.z && z - other.z <= 1 ) {
                return true;
            }
            else {
                return false;
            }
        }
        else if( z == other.z ) {
            if( -1 <= x - other.x && x - other.x <= 1 ) {
                return true;
            }
            else {
                return false;
            }
        }
        else {
            return false;
        }
    }

}

/*
  MyQuad構造

  1: Center
  2: TopRight
  3: RightBottom
  4: BottomLeft
  5: LeftTop
  6: Top-Center
  7: Right-Center
  8: Bottom-Center
  9: Left-Center
 10: LeftRight
 11: TopBottom
*/
public class MyQuad : MonoBehaviour {
    /// <summary>
    /// Each child is one track shape. After a change of target, Update leaves only the targeted
    /// child active, or none when the target is null.
    /// </summary>
    public GameObject connect_Center;
    public GameObject curve_TopRight, curve_RightBottom, curve_BottomLeft, curve_LeftTop;
    public GameObject connect_TopCenter, connect_RightCenter, connect_BottomCenter, connect_LeftCenter;
    public GameObject straight_LeftRight, straight_TopBottom;
    public GameObject intersection2_1, intersection2_2;
    
    public int x = 0;
    public int z = 0;
    
    /// <summary>
    /// currentGO is the child applied by the last change in Update, and prevGO is the one applied
    /// before it.
    /// </summary>
    public GameObject currentGO;
    public GameObject prevGO;
    /// <summary>
    /// This is the pending choice, which Update applies on the next frame, so a change is not
    /// visible at once.
    /// </summary>
    private GameObject targetGO;
    
    public FROMTO fromto1;             // 最初にセットされたFromTo情報
    public FROMTO fromto2;             // upgradeでセットされたFromTo情報
    public FROMTO prevFromTo;          // 交差するquadの場合のみ利用
    /// <summary>
    /// A value above 1 marks a quad used more than once, which makes isStraight and isCurve both
    /// false.
    /// </summary>
    public int fromtoCount;            // stageのbind時にカウント
    
    // Use this for initialization
    void Start () 
    {
        targetGO = null;
    }
    
    // Update is called once per frame
    void Update () {
        // Runs only when the target has changed; prevGO then keeps the old child so
        // setPrevMaterial can restore it.
        if( currentGO != targetGO ) {
            connect_Center.SetActive( targetGO == connect_Center);
            curve_TopRight.SetActive( targetGO == curve_TopRight );
            curve_RightBottom.SetActive( targetGO == curve_RightBottom );
            curve_BottomLeft.SetActive( targetGO == curve_BottomLeft );
            curve_LeftTop.SetActive( targetGO == curve_LeftTop );
            connect_TopCenter.SetActive( targetGO == connect_TopCenter );
            connect_RightCenter.SetActive( targetGO == connect_RightCenter );
            connect_BottomCenter.SetActive( targetGO == connect_BottomCenter );
            connect_LeftCenter.SetActive( targetGO == connect_LeftCenter );
            straight_LeftRight.SetActive( targetGO == straight_LeftRight );
            straight_TopBottom.SetActive( targetGO == straight_TopBottom );
            intersection2_1.SetActive( targetGO == intersection2_1 );
            intersection2_2.SetActive( targetGO == intersection2_2 );

            prevGO = currentGO;
            currentGO = targetGO;
        }
    }

    // 交差点の場合のresetMaterial
    public void resetTouchMaterial()
    {
        // A null target hides every child on the next Update.
        targetGO = null;
    }

    public void setPrevMaterial()
    {
        targetGO = prevGO;
    }
    
    public void setMaterialIntersection2()
    {
        // The second pass's axis decides the crossing shape: a TOP or BOTTOM entry picks
        // intersection2_2, and any other entry picks intersection2_1.
        if( fromto2.from == DIRECTION.TOP || fromto2.from == DIRECTION.BOTTOM ) {
            targetGO = intersection2_2;
        }
        else {
            targetGO = intersection2_1;
        }
    }
    
    public void setMaterial( FROMTO fromto )
    {
        // Shapes ignore travel direction, so TOP→RIGHT and RIGHT→TOP both use curve_TopRight.
        // Entering and leaving by the same side, or an unknown direction, leaves both the target
        // and fromto1 unchanged.
        bool shapeFound = true;
        switch( fromto.from ) {
        case DIRECTION.CENTER:
            switch( fromto.to ) {
            case DIRECTION.CENTER:  targetGO = connect_Center; break;
            case DIRECTION.TOP:     targetGO = connect_TopCenter; break;
            case DIRECTION.RIGHT:   targetGO = connect_RightCenter; break;
            case DIRECTION.BOTTOM:  targetGO = connect_BottomCenter; break;
            case DIRECTION.LEFT:    targetGO = connect_LeftCenter; break;
            default:                shapeFound = false; break;
            }
            break;
        case DIRECTION.TOP:
            switch( fromto.to ) {
            case DIRECTION.CENTER:  targetGO = connect_TopCenter; break;
            case DIRECTION.TOP:     shapeFound = false; break;
            case DIRECTION.RIGHT:   targetGO = curve_TopRight; break;
            case DIRECTION.BOTTOM:  targetGO = straight_TopBottom; break;
            case DIRECTION.LEFT:    targetGO = curve_LeftTop; break;
            default:                shapeFound = false; break;
            }
            break;
        case DIRECTION.RIGHT:
            switch( fromto.to ) {
            case DIRECTION.CENTER:  targetGO = connect_RightCenter; break;
            case DIRECTION.TOP:     targetGO = curve_TopRight; break;
            case DIRECTION.RIGHT:   shapeFound = false; break;
            case DIRECTION.BOTTOM:  targetGO = curve_RightBottom; break;
            case DIRECTION.LEFT:    targetGO = straight_LeftRight; break;
            default:                shapeFound = false; break;
            }
            break;
        case DIRECTION.BOTTOM:
            switch( fromto.to ) {
            case DIRECTION.CENTER:  targetGO = connect_BottomCenter; break;
            case DIRECTION.TOP:     targetGO = straight_TopBottom; break;
            case DIRECTION.RIGHT:   targetGO = curve_RightBottom; break;
            case DIRECTION.BOTTOM:  shapeFound = false; break;
            case DIRECTION.LEFT:    targetGO = curve_BottomLeft; break;
            default:                shapeFound = false; break;
            }
            break;
        case DIRECTION.LEFT:
            switch( fromto.to ) {
            case DIRECTION.CENTER:  targetGO = connect_LeftCenter; break;
            case DIRECTION.TOP:     targetGO = curve_LeftTop; break;
            case DIRECTION.RIGHT:   targetGO = straight_LeftRight; break;
            case DIRECTION.BOTTOM:  targetGO = curve_BottomLeft; break;
            case DIRECTION.LEFT:    shapeFound = false; break;
            default:                shapeFound = false; break;
            }
            break;
        default:
            shapeFound = false;
            break;
        }
        
        // fromto1 is recorded only for a combination that selected a shape.
        if( shapeFound ) {
            this.fromto1 = fromto;
        }
    }
    
    public void setFromto2( FROMTO fromto )
    {
        // fromto1 is saved before the crossing pass is stored; the visible shape is not changed
        // here.
        this.prevFromTo = this.fromto1;
        this.fromto2 = fromto;
        MyDebug.Log ("FROMTO2:"+fromto2.from+", "+ fromto2.to);
    }
    
    // 前のquadから今調べるquadに入る方向を出す
    public static DIRECTION getFromDirection( MyQuad prev, MyQuad now )
    {
        // The x difference is tested first, so a diagonal step returns a corner value: prev (0,0)
        // to now (1,1) gives BL, and to (1,-1) gives LT. With equal x the z difference gives
        // BOTTOM or TOP, and equal coordinates give CENTER.
        if( now.x - prev.x >= 1 ) {
            if( now.z - prev.z >= 1 ) {
                return DIRECTION.BL;
            }
            else if( now.z - prev.z <= -1 ) {
                return DIRECTION.LT;
            }
            else {
                return DIRECTION.LEFT;
            }
        }
        else if( now.x - prev.x <= -1 ) {
            if( now.z - prev.z >= 1 ) {
                return DIRECTION.RB;
            }
            else if( now.z - prev.z <= -1 ) {
                return DIRECTION.TR;
            }
            else {
                return DIRECTION.RIGHT;
            }
        }
        else if( now.z - prev.z >= 1 ) {
            if( now.x - prev.x >= 1 ) {
                return DIRECTION.BL;
            }
            else if( now.x - prev.x <= -1 ) {
                return DIRECTION.RB;
            }
            else {
                return DIRECTION.BOTTOM;
            }
        }
        else if( now.z - prev.z <= -1 ) {
            if( now.x - prev.x >= 1 ) {
                return DIRECTION.LT;
            }
            else if( now.x - prev.x <= -1 ) {
                return DIRECTION.TR;
            }
            else {
                return DIRECTION.TOP;
            }
        }
        else {
            return DIRECTION.CENTER; 
        }
    }
    
    public static DIRECTION getToDirection( MyQuad now, MyQuad next )
    {
        // No corners are returned here. x wins over z, so next (1,1) from now (0,0) gives RIGHT.
        if( next.x - now.x >= 1 ) {
            return DIRECTION.RIGHT; 
        }
        else if( next.x - now.x <= -1 ) {
            return DIRECTION.LEFT;
        }
        else if( next.z - now.z >= 1 ) {
            return DIRECTION.TOP; 
        }
        else if( next.z - now.z <= -1 ) {
            return DIRECTION.BOTTOM; 
        }
        else {
            return DIRECTION.CENTER; 
        }
    }
    
    public static DIRECTION getInverseDirection( DIRECTION dir )
    {
        // CENTER and corner values come back unchanged.
        if( dir == DIRECTION.TOP ) {
            return DIRECTION.BOTTOM; 
        }
        else if( dir == DIRECTION.RIGHT ) {
            return DIRECTION.LEFT;
        }
        else if( dir == DIRECTION.BOTTOM ) {
            return DIRECTION.TOP; 
        }
        else if( dir == DIRECTION.LEFT ) {
            return DIRECTION.RIGHT; 
        }
        return dir;
    }
    
    public static bool isStraight( MyQuad quad )
    {
        // A quad bound more than once is neither straight nor a curve.
        if( quad.fromtoCount > 1 ) {
            return false;
        }

        // 未設定(center)の場合は、isStraightに入りうる
        if( ( ((int)quad.fromto1.to - (int)quad.fromto1.from) % 2 ) == 0 ) {
            return true;
        }
        return false;
    }
    
    public static bool isCurve( MyQuad quad )
    {
        if( quad.fromtoCount > 1 ) {
            return false;
        }

        // This is the exact complement of isStraight's test, so for a quad bound at most once
        // exactly one of the two is true.
        if( ( ((int)quad.fromto1.to - (int)quad.fromto1.from) % 2 ) != 0 ) {
            return true;
        }
        return false;
    }
    
    public static bool isCurveClockwise( MyQuad quad )
    {
        // A difference of -1 or 3 between the enum values counts as counterclockwise. Anything
        // else, including 0 for an unset quad, returns true, and fromtoCount is not checked.
        int tmp = (int)quad.fromto1.to - (int)quad.fromto1.from;
        if( tmp == -1 || tmp == 3 ) {
            return false;
        }
        return true;
    }
}
