/*
 * Describes one gimmick set: an id made from its type's prefix and its name, display texts in two
 * languages, and camera placement values. The two constructors differ only in whether the camera
 * position is given, and equality compares the id alone.
 */
using UnityEngine;

public partial class GimmickSetDefine
{
    public class GimmickSetParam
    {
        public string gsid;
        public GimmickSet.TYPE type;
        public string gsname;
        public string name;
        public string desc;
        public Vector3 camPos;
        public float camDist;
        public int camLength;
        public float camHorizontal;
        public float camVertical;
        public string name_en;
        public string desc_en;
        /// <summary>
        /// Neither constructor sets this, so it stays false unless it is assigned later.
        /// </summary>
        public bool hidden;

        public GimmickSetParam(GimmickSet.TYPE type, string gsname, string name, string desc, float camD=50, int camL=-1, float camH=-45, float camV=55, string name_en="", string desc_en="")
        {
            // The enum value indexes the prefix array, so each TYPE value must be a valid index
            // there; the id is that type's prefix followed by gsname, the same string getGSID
            // builds.
            this.gsid = GIMMICKSET_TYPE_PREFIXS[(int)type] + gsname;
            this.type = type;
            this.gsname = gsname;
            this.name = name;
            this.desc = desc;
            // Without an explicit position, the camera point is the world origin.
            this.camPos = Vector3.zero;
            this.camDist = camD;
            this.camLength = camL;
            this.camHorizontal = camH;
            this.camVertical = camV;
            this.name_en = name_en;
            this.desc_en = desc_en;
        }

        public GimmickSetParam(GimmickSet.TYPE type, string gsname, string name, string desc, Vector3 camP, float camD=50, int camL=-1, float camH=-45, float camV=55, string name_en="", string desc_en="")
        {
            this.gsid = GIMMICKSET_TYPE_PREFIXS[(int)type] + gsname;
            this.type = type;
            this.gsname = gsname;
            this.name = name;
            this.desc = desc;
            this.camPos = camP;
            this.camDist = camD;
            this.camLength = camL;
            this.camHorizontal = camH;
            this.camVertical = camV;
            this.name_en = name_en;
            this.desc_en = desc_en;
        }

        /// <summary>
        /// Names, texts and camera values are ignored, so two params with the same type prefix and
        /// gsname are equal; an object of a different runtime type is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( obj == null ) return false;
            if( this.GetType() != obj.GetType() ) return false;
            return gsid == ((GimmickSetParam)obj).gsid;
        }
    }
}
