/// <summary>
/// ギミックセット定義。
/// </summary>
public partial class GimmickSetDefine
{
	/// <summary>
	/// Each entry ends with a slash, so it can be joined directly to a name to form a prefixed id
	/// of the same shape as the ids in HIDDEN_GS_GSIDS, such as "Goal/Goal11".
	/// </summary>
	public static string[] GIMMICKSET_TYPE_PREFIXS 	= new string[] {"Start/" , "Straight/", "Curve/", "Crank/", "Uturn/", "Inter/", "Goal/"};
	public static string[] FIRST_GSNAMES_START 		= new string[] {"StartObj", "StartObj2", "StartObj3"};
	public static string[] FIRST_GSNAMES_GOAL  		= new string[] {"Goal1" , "Goal2", "Goal3"};
	public static string[] FIRST_GSNAMES_STRAIGHT 	= new string[] {"Domino", "BallOnRail"};
	public static string[] FIRST_GSNAMES_CURVE  	= new string[] {"Domino_curve" , "BallOnRailCurve"};
	public static string[] FIRST_GSNAMES_CRANK 	  	= new string[] {"Domino_Crank", "BallCrank"};
	public static string[] FIRST_GSNAMES_UTURN 	  	= new string[] {"Domino_Uturn0", "BallOnRailUturn"};
	public static string[] FIRST_GSNAMES_INTER	 	= new string[] {"Domino_inter" , "BallInter"};
	public static string[] HIDDEN_GS_KEYWORDS 		= new string[] {"びっくりばこ" , "サッカーボール"};
	public static string[] HIDDEN_GS_ALT_KEYWORDS 	= new string[] {"びっくり箱" , "さっかーぼーる"};
	public static string[] HIDDEN_GS_GSIDS 			= new string[] {"Goal/Goal11" , "Goal/Goal12"};

	/// <summary>
	/// Created eagerly when the class is first used, and handed out by Instance, so every caller
	/// shares the same gimmickSetParams and usableGimmickSetParams lists.
	/// </summary>
	static GimmickSetDefine _singleInstance = new GimmickSetDefine();
	public static GimmickSetDefine Instance
	{
		get {return _singleInstance;}
	}

	/// <summary>
	/// Setting for UsableGimmickSetParams.
	/// </summary>
	public void setUsableGimmickSetParams()
	{
		// The saved value is a comma-separated list of gsids, for example
		// "Start/StartObj,Goal/Goal11".
		string savedUsersGS = UnityEngine.PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets, string.Empty);

		if (savedUsersGS == string.Empty) 
		{
			// With no saved list, usableGimmickSetParams is left exactly as it was, not cleared.
			return;
		}

		string[] savedUsersGSARY = savedUsersGS.Split(',');

		// The list is rebuilt from scratch, so calling this again after the saved string changes
		// replaces the earlier result.
		this.usableGimmickSetParams	= new System.Collections.Generic.List<GimmickSetParam>();

		// If either of the two purchase keys holds the unlock value, every non-hidden set becomes
		// usable, and a hidden set is added only when its gsid appears in the saved list; the
		// result follows the order of gimmickSetParams.
		if (UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDComboPack , 0) == Define.prefValueUnlockInt
			|| UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDTrickPack , 0) == Define.prefValueUnlockInt)
		{
			// 全ギミックアリ
			foreach (GimmickSetParam param in this.gimmickSetParams)
			{
				if (param.hidden) {

					foreach (string savedGSKey in savedUsersGSARY)
					{
						if (savedGSKey == param.gsid)
						{
							this.usableGimmickSetParams.Add(param);
							break;
						}
					}
				}
				else{
					this.usableGimmickSetParams.Add(param);
				}
			}
		}
		else {
			// Without a purchase, only the saved ids count, in saved order; an id with no match in
			// gimmickSetParams is skipped, and an id saved twice is added twice.
			foreach (string gsid in savedUsersGSARY) 
			{
				GimmickSetParam param = this.gimmickSetParams.Find(gs => gs.gsid == gsid);

				if(param != null) {
					this.usableGimmickSetParams.Add(param);
				}
			}
		}
	}

	/// <summary>
	/// Ises the unlock gimmick set.
	/// </summary>
	/// <returns><c>true</c>, if unlock gimmick set was ised, <c>false</c> otherwise.</returns>
	/// <param name="gsid">Gsid.</param>
	public bool isUnlockGimmickSet(string gsid)
	{
		// Compares against the usable list built by setUsableGimmickSetParams, so the answer only
		// changes after that list is rebuilt.
		foreach (GimmickSetParam param in  this.usableGimmickSetParams)
		{
			if (param.gsid == gsid) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Adds the usable gimmick set.
	/// </summary>
	/// <param name="gsid">Gsid.</param>
	public void addUsableGimmickSet(string gsid)
	{
		string savedUsersGS = UnityEngine.PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets
			, string.Empty);
		
		if (savedUsersGS == string.Empty) 
		{
			// When nothing has been saved yet, the id is not stored and nothing changes.
			return;
		}

		// An id already in the list is not stored again.
		if (System.Array.IndexOf(savedUsersGS.Split(','), gsid) >= 0)
		{
			return;
		}

		// Appending keeps the comma-separated format that setUsableGimmickSetParams splits on.
		savedUsersGS += "," + gsid;

		UnityEngine.PlayerPrefs.SetString(Define.prefKeyUsableGimmickSets , savedUsersGS);
		UnityEngine.PlayerPrefs.Save();

		// Rebuilds usableGimmickSetParams so the new id takes effect at once.
		this.setUsableGimmickSetParams();
	}

	/// <summary>
	/// Gets the param from  UsableGimmickSetParams by gsid.
	/// </summary>
	/// <returns>The gimmick set parametr.</returns>
	/// <param name="gsid">Gsid.</param>
	public GimmickSetParam getGimmickSetParam(string gsid)
	{
		// Searches only the usable list, so a set that exists but is still locked returns null.
		return this.usableGimmickSetParams.Find(gs => gs.gsid == gsid);
	}

	/// <summary>
	/// Gets the next usable gimmick set.
	/// </summary>
	/// <returns>The next usable gimmick set.</returns>
	public string getNextUsableGimmickSet()
	{
		// 全ギミックアリ
		if (UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDComboPack , 0) == Define.prefValueUnlockInt
			|| UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDTrickPack , 0) == Define.prefValueUnlockInt)
		{
			// With everything unlocked there is nothing left to unlock, so null is returned.
			return null;
		}

		string gsid = null;

		// Picks the first non-hidden set in gimmickSetParams order that is not yet usable, and
		// returns null when all of them are usable.
		foreach (GimmickSetParam param in this.gimmickSetParams)
		{
			if (param.hidden == false && ((this.usableGimmickSetParams.Contains(param) == false))) {

				gsid = param.gsid;
				break;
			}
		}

		return gsid;
	}

	/// <summary>
	/// 指定したタイプの未解放ギミックセットキーを取得。
	/// </summary>
	/// <returns>未解放ギミックセットキー</returns>
	public string getNextUsableGimmickSet(GimmickSet.TYPE type)
	{
		// 全ギミックアリ
		if (UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDComboPack , 0) == Define.prefValueUnlockInt
			|| UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDTrickPack , 0) == Define.prefValueUnlockInt)
		{
			return null;
		}
		string gsid = null;
		
		// Same search as the overload without a type, limited to sets of the given type; it
		// returns null when every non-hidden set of that type is usable.
		System.Collections.Generic.List<GimmickSetParam> paramsOfType = this.gimmickSetParams.FindAll(gs => gs.type == type);
		
		foreach (GimmickSetParam param in paramsOfType)
		{
			if (param.hidden == false && ((this.usableGimmickSetParams.Contains(param) == false))) {
				
				gsid = param.gsid;
				break;
			}
		}
		
		return gsid;
	}

	/// <summary>
	/// Gets the lock gimmick set count.
	/// </summary>
	/// <returns>The lock gimmick set count.</returns>
	public int getLockGimmickSetCount()
	{
		// 全ギミックアリ
		if (UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDComboPack , 0) == Define.prefValueUnlockInt
			|| UnityEngine.PlayerPrefs.GetInt(Valrelio.EduApp30.Purchaser.kProductIDTrickPack , 0) == Define.prefValueUnlockInt)
		{
			return 0;
		}

		// Hidden sets are left out of both counts, so unlocking one never changes the result.
		int allCount = 0;

		foreach (GimmickSetParam param in gimmickSetParams) 
		{
			if (param.hidden == false) {
				allCount++;
			}
		}

		int unLockCount= 0;

		foreach (GimmickSetParam param in usableGimmickSetParams) 
		{
			if (param.hidden == false) {
				unLockCount += 1;
			}
		}

		// For example, 12 non-hidden sets of which 5 are usable gives 7 locked.
		return allCount - unLockCount;
	}
}
