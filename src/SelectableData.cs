/*
 * Holds the id and icon lists offered for a gimmick set, the current id and icon, and the owning
 * GimmickSet; ToString builds a multi-line dump of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectableData 
{
    public List<string> idList;
    public List<string> iconList;
    public string currentId;
    public string currentIcon;
    public GimmickSet selfGimmickSet;
    
    public SelectableData() 
    {
        // The lists start empty rather than null, so ToString can loop at once; currentId and
        // currentIcon start null.
        this.idList = new List<string>();
        this.iconList = new List<string>();
    }
    
    public override string ToString() 
    {
        string str = string.Empty;
        str += "idList: ";
        // Every entry gets a trailing ", ", including the last one.
        for( int i = 0; i < this.idList.Count; i++ ) {
            str += this.idList[i] + ", ";
        }
        str += "\n";
        str += "iconList: ";
        for( int i = 0; i < this.iconList.Count; i++ ) {
            str += this.iconList[i] + ", ";
        }
        str += "\n";
        str += "currentId: " + currentId + "\n";
        str += "currentIcon: " + currentIcon + "\n";
        return str;
    }
}
