/*
 * Holds the game's shared definitions: the DIRECTION numbering of a grid cell, a FROMTO pair of
 * those directions, and the Define class of constants and static settings. Define supplies
 * PlayerPrefs key names, save-file name parts, ad and rating thresholds, and the value that marks
 * a purchased pack. Other classes read these directly, and its static fields are writable state
 * shared by the whole app.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// Edges of a grid cell, then its centre and corners. TOP..LEFT are 0..3 clockwise: MyQuad does
/// arithmetic on these numbers, and saved worlds store them.
/// </summary>
public enum DIRECTION
{
	TOP,
	RIGHT,
	BOTTOM,
	LEFT,
	CENTER,
	TR,
	RB,
	BL,
	LT
}

/// <summary>
/// Pairs a start and an end DIRECTION; the constructor sets them in that order.
/// </summary>
public struct FROMTO
{
	public DIRECTION from;
	public DIRECTION to;

	public FROMTO( DIRECTION d1, DIRECTION d2 )
	{
		from = d1;
		to = d2;
	}
};



public class Define {

	public enum APP_TYPE {
		FREE =  0,
		PAYMENT =  1,
		LITE = 2,
	}
	/// <summary>
	/// Static and writable, so the app type can be changed at run time; it starts as FREE.
	/// </summary>
	public static Define.APP_TYPE app_type = Define.APP_TYPE.FREE;

	public static bool 		isBackToLoading = false;
	public static int		howManyCallAdmobInterstitial = 0;
	public const int		dispRatingCount = 3;
	public const int		dispAdCount = 5;
	public const int		dispAdInterval = 125;		// 126-1
	public const int		dispTipsInterval = 43200;

	public const int howManyCallAdmobInterstitialResetSec = 3600;

	// 保存データ日付文字列のフォーマット
	public static string dateFormat = "yyyyMMddHHmmss";
	
	// prefs data
	public const string		prefKeySound = "prefKeySound";
	public const string 	prefKeySE = "prefKeySE";

	public const string 	prefKeyShadow = "prefKeyShadow";		// オブジェクトの影描画設定
	public const string 	prefKeyStageSizeSmall = "prefKeyStageSizeSmall";		// ステージの縮小率
	public const string 	prefKeyUsableGimmickSets = "prefKeyUsableGimmickSets";	// 使用アタッチメントリスト

	public const string 	prefKeyLagacyUser = "prefKeyLagacyUser";		// データ保持バージョンによるユーザ

	public const string 	prefKeyHowManyGames = "prefKeyHowManyGames";		// ゲームスタート回数
	public const string 	prefKeyPleaseNever = "prefKeyPleaseNever";		// Twitterの”絶対に無くなるのを許さない”を押下済み

	public const string 	prefKeyLastPleaseDate = "prefKeyLastPleaseDate";		// Pleaseバナーを最後に表示した日付
	public const string 	prefKeyLastUpdateInfoDate = "prefKeyLastUpdateInfoDate";		// アップデート情報を最後に表示した日付
	public const string 	prefKeyLastInterstitialDate = "prefKeyLastInterstitialDate";		// アドモブインタースティシャルを最後に表示した日付
	public const string prefKeyLastTipsDate = "prefKeyLastTipsDate";	// Tipsを最後に表示した日

	public const string prefKeyHowManyExplain = "prefKeyHowManyExplain";		// 説明を表示した回数
	public const int 	dispExplainCount = 5;		// 説明を表示する回数

	public const float QUAD_SCALE_FACTOR = 10.0f;	// クワッドオブジェクトの基本拡大率

	/// <summary>
	/// Each read checks for the SaveData folder under Application.persistentDataPath and creates it
	/// if absent, so callers can write straight into the returned path, which ends with a slash so
	/// a file name can be appended.
	/// </summary>
	public static string path_save_data_dir
	{
		get
		{
			string path = Application.persistentDataPath + "/" + "SaveData" + "/";
			if( !Directory.Exists( path ) )
			{
				Directory.CreateDirectory( path );
			}
			return path;
		}
	}
	
	public static int createGimmickAnimationFrame = 2;
	public static int killGimmickAnimationFrame = 2;

	public const string fname_prefix_data = "savedata";
	public const string fname_suffix_data = ".data";
	public const string fname_suffix_img = ".png";

	public const float FF_UNLOCK_SEC = 20f;
	public static float countDownTime = 0.6f;

	public static int saved_index = 0;


	/// <summary>
	/// AddPackMenuButton treats a product as bought only when PlayerPrefs holds exactly this number
	/// under the product id; any other value, including the default 0, counts as not bought.
	/// </summary>
	public static int prefValueUnlockInt = 3856;

}
