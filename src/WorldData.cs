/*
 * Holds a saved world layout as a list of placed gimmick sets, each a plain serializable record of
 * type, grid x and z, direction, first-curve turn, length and gsname.
 */
using System.Collections.Generic;
using System;

[System.Serializable]
public class WorldData {
    public List<GimmickSetData> gimmickset_data_list;

    /// <summary>
    /// Starts with an empty list so callers can add entries without a null check.
    /// </summary>
    public WorldData()
    {
        gimmickset_data_list = new List<GimmickSetData>();
    }
}

[System.Serializable]
public class GimmickSetData
{
    public GimmickSet.TYPE type;

    public int x;
    public int z;
    public DIRECTION dir;
    public bool is_first_curve_clockwise;
    public int length;
    public string gsname;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_x"></param>
    /// <param name="_z"></param>
    /// <param name="_dir"></param>
    /// <param name="_is_first_curve_clockwise"></param>
    /// <param name="_length"></param>
    /// <param name="_gsname"></param>
    public GimmickSetData(GimmickSet.TYPE _type, int _x, int _z, DIRECTION _dir, bool _is_first_curve_clockwise, int _length, string _gsname)
    {
        type = _type;
        x = _x;
        z = _z;
        dir = _dir;
        is_first_curve_clockwise = _is_first_curve_clockwise;
        length = _length;
        gsname = _gsname;
    }
}
