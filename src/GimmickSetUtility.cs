/*
 * Answers queries over the gimmick set tables held by GimmickSetDefine.Instance: which sets are
 * usable, which straight lengths exist, and which prefab resource paths to load. Straight sets are
 * looked up in gimmickSetDictionary, where row length-1 holds the gimmick names for a straight of
 * that length. Other types are named from gsname plus an orientation suffix. Each path is the
 * prefab prefix, then the type prefix, then the name, and getAllGimmickPrefabPaths walks every
 * type to collect each distinct path once.
 */
using UnityEngine;
using System.Collections.Generic;


public class GimmickSetUtility
{
    /// <summary>
    /// Inclusive range of straight lengths tried when collecting every prefab path.
    /// </summary>
    public const int STRAIGHT_LENGTH_MIN = 1;
    public const int STRAIGHT_LENGTH_MAX = 16;

    //-------------------
    // シングルトンなインスタンスを取得する.
    //-------------------
    private static GimmickSetUtility _singleInstance = new GimmickSetUtility();
    /// <summary>
    /// A single shared instance, created when the type is initialised.
    /// </summary>
    public static GimmickSetUtility Instance
    {
        get
        {
            return _singleInstance;
        }
    }

    private string jsonText;
    

    // コンストラクタ.
    public GimmickSetUtility()
    {
    }

    //-------------------
    // gimmick setから、ギミック名を生成する.
    //-------------------
    public string getGSID(GimmickSet.TYPE type, string gsname)
    {
        return GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[(int)type] + gsname;
    }

    //-------------------
    // ギミックの全てのデータのうち、使用可能なデータを返す
    //-------------------
    public List<GimmickSetDefine.GimmickSetParam> getUsableStraightGimmickSets(int length)
    {
        var resultParams = new List<GimmickSetDefine.GimmickSetParam>();
        foreach( var pair in GimmickSetDefine.Instance.gimmickSetDictionary ) {
            List<List<string>> matrix = pair.Value;
            // The empty branch skips sets that lack a complete row for this length. For length 3,
            // the matrix needs at least 3 rows, and row 2 must be non-null with exactly 3 names.
            // length must be at least 1, since 0 would index row -1.
            if( matrix == null || matrix.Count < length || matrix[length-1] == null || matrix[length-1].Count != length ) {
            }
            else {
                // Parameterから探す.
                var param = GimmickSetDefine.Instance.usableGimmickSetParams.Find(d => d.type == GimmickSet.TYPE.STRAIGHT && d.gsname == pair.Key);
                if( param != null ) {
                    resultParams.Add(param);
                }
            }
        }
        return resultParams;
    }

    // ギミックの有効な長さのリストを返す.
    public List<int> getUsableLengthForStrightGimmickSet(string gsname)
    {
        var lengths = new List<int>();
        try {
            // An unknown gsname throws KeyNotFoundException, which is caught below so the result
            // is simply empty.
            List<List<string>> matrix = GimmickSetDefine.Instance.gimmickSetDictionary[gsname];
            if( matrix == null ) {
                return lengths;
            }
            for( int i = 0; i < matrix.Count; i++ ) {
                if( matrix[i] != null ) {
                    // Row index i stands for length i+1, so rows [null, a, b] give [2, 3]. Row
                    // contents are not checked here, unlike in getUsableStraightGimmickSets.
                    lengths.Add(i+1);
                }
            }
        }
        catch( KeyNotFoundException ) {
            return lengths;
        }
        return lengths;
    }

    // ギミックの全てのデータのうち、使用可能なデータを返す
    public List<GimmickSetDefine.GimmickSetParam> getUsableGimmickSets(GimmickSet.TYPE type, bool includeUnlock)
    {
        // true includes sets that are still locked; false reads only usableGimmickSetParams.
        if( includeUnlock ) {
            return GimmickSetDefine.Instance.gimmickSetParams.FindAll(d => d.type == type);
        }
        return GimmickSetDefine.Instance.usableGimmickSetParams.FindAll(d => d.type == type);
    }

    //-------------------
    // 対応するギミックのプレハブへのパスを返す.
    //-------------------
    public List<string> getGimmickPrefabPaths(string gsname, int length)
    {
        List<string> gimmickNames = _getStraightGimmickNames( gsname, length );
        List<string> gimmickPrefabPaths = new List<string>();
        // Empty names stay as empty entries, so the result keeps the row's count and order; an
        // invalid gsname or length gives an empty list.
        for( int i = 0; i < gimmickNames.Count; i++ ) {
            if( gimmickNames[i] != string.Empty ) {
                gimmickPrefabPaths.Add(GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[(int)GimmickSet.TYPE.STRAIGHT] + gimmickNames[i]);
            }
            else {
                gimmickPrefabPaths.Add(string.Empty);
            }
        }
        return gimmickPrefabPaths;
    }
    
    public string getGimmickPrefabPath(GimmickSet.TYPE type, string gsname, bool isFirstCurveClockwise)
    {
        // The orientation suffix from _getGimmickName decides which of the set's two prefabs is
        // meant.
        string gimmickName = _getGimmickName( type, gsname, isFirstCurveClockwise );
        return GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[(int)type] + gimmickName;
    }

    //-------------------
    // Gimmickのプレハブパスを全て取得する
    //-------------------
    public List<string> getAllGimmickPrefabPaths()
    {
        List<string> resourcePaths = new List<string>();
        // Each index from 0 to n-1 is cast to TYPE, which assumes the enum values run contiguously
        // from zero.
        for( int i = 0; i < System.Enum.GetNames(typeof(GimmickSet.TYPE)).Length; i++ ) {
            GimmickSet.TYPE type = (GimmickSet.TYPE)i;
            List<GimmickSetDefine.GimmickSetParam> gimmickParams = getUsableGimmickSets(type, true);
            foreach( var param in gimmickParams ) {
                // straightの場合：
                if( type == GimmickSet.TYPE.STRAIGHT ) {
                    // Every length from 1 to 16 is tried; a length with no valid row returns an
                    // empty list and adds nothing.
                    for( int length = STRAIGHT_LENGTH_MIN; length <= STRAIGHT_LENGTH_MAX; length++ ) {
                        List<string> paths = getGimmickPrefabPaths( param.gsname, length );
                        foreach( string path in paths ) {
                            // Contains scans the list, so each path is kept once even when sets
                            // share gimmick names.
                            if( path != string.Empty && resourcePaths.Contains(path) == false ) {
                                resourcePaths.Add( path );
                            }
                        }
                    }
                }
                else {
                    string path;
                    // Both orientations are requested; for START and GOAL they give the same path,
                    // which the Contains check keeps once.
                    path = getGimmickPrefabPath( type, param.gsname, true );
                    if( resourcePaths.Contains(path) == false ) {
                        resourcePaths.Add( path );
                    }

                    path = getGimmickPrefabPath( type, param.gsname, false );
                    if( resourcePaths.Contains(path) == false ) {
                        resourcePaths.Add( path );
                    }
                }
            }
        }

        return resourcePaths;
    }
    
    // gimmick名のリストを返す.
    private List<string> _getStraightGimmickNames(string gsname, int length)
    {
        var names = new List<string>();
        
        try {
            List<List<string>> matrix = GimmickSetDefine.Instance.gimmickSetDictionary[gsname];
            // Uses the same completeness test as getUsableStraightGimmickSets, so both agree on
            // which lengths are valid.
            if( matrix == null || matrix.Count < length || matrix[length-1] == null || matrix[length-1].Count != length ) {
                return names;
            }
            
            // Copies the row so callers cannot change the stored matrix through the returned list.
            names = new List<string>(matrix[length - 1]);
            if( names.Count != length ) {
                MyDebug.Log("Error. Return list count is invalid.");
            }
        }
        catch( KeyNotFoundException ) {
            return names;
        }
        
        return names;
    }

    // ギミック名の生成
    private string _getGimmickName(GimmickSet.TYPE type, string gsname, bool isFirstCurveClockwise)
    {
        string curveLr = string.Empty;
        // CURVE with "abc" and true gives "abc_L", and CRANK with false gives "abc_RL"; START,
        // GOAL and any unlisted type return gsname unchanged.
        switch( type ) {
        case GimmickSet.TYPE.START:
        case GimmickSet.TYPE.GOAL:
            break;
        case GimmickSet.TYPE.INTER:
            curveLr = isFirstCurveClockwise ? "_top" : "_bottom";
            break;
        case GimmickSet.TYPE.CURVE:
        case GimmickSet.TYPE.UTURN:
            curveLr = isFirstCurveClockwise ? "_L" : "_R";
            break;
        case GimmickSet.TYPE.CRANK:
            curveLr = isFirstCurveClockwise ? "_LR" : "_RL";
            break;
        }

        return gsname + curveLr;
    }

    // 使用可能なすべてのギミックセットのパラメータから、対象のgsnameのパラメータを取得する.
    public GimmickSetDefine.GimmickSetParam getGimmickSetParam(GimmickSet.TYPE type, string gsname)
    {
        // Searches only usable sets, so a locked or unknown set yields null.
        return GimmickSetDefine.Instance.usableGimmickSetParams.Find(d => d.type == type && d.gsname == gsname);
    }

    // unlock対象のギミックがあるかどうかを返す.
    public bool existUnlockGimmickSet(GimmickSet.TYPE type)
    {
        var allParams = GimmickSetDefine.Instance.gimmickSetParams.FindAll(d => d.type == type);
        var usableParams = GimmickSetDefine.Instance.usableGimmickSetParams.FindAll(d => d.type == type);
        
        // Having more entries of this type in the full list than in the usable list is taken to
        // mean at least one set is still locked.
        if( allParams.Count > usableParams.Count ) {
            return true;
        }
        return false;
    }

    public GimmickSetDefine.GimmickSetParam unlockGimmickSet(GimmickSet.TYPE type)
    {
        return null;
    }

    // テスト用.
    public void test()
    {
    }
}
