/*
 * Classifies the screen by its height-to-width ratio, starts a banner and a loading-screen
 * interstitial through the Google Mobile Ads API, and only logs analytics events and requests for
 * OS screens such as the review dialog or the social and app pages. Each ad object is kept in a
 * static field, so a later call destroys the previous one before building the next. Interstitial
 * results reach the object named GameUI by SendMessage.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// 端末と外部サービスの窓口。画面の判定は画面サイズから行う。
/// 広告は広告 SDK に渡し、OS の画面（レビュー、LINE、SNS、他のアプリ）は要求をログに出す。
/// </summary>
public static class MyUtility
{
	const string ADMOB_APP_ID = "ca-app-pub-0000000000000000~0000000000";
	const string ADMOB_BANNER_ID = "ca-app-pub-0000000000000000/2222222222";
	const string ADMOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/3333333333";

	// レビューダイアログを再び出すまでの分数
	const int PLEASE_RATE_INTERVAL_MINUTES = 60 * 24 * 3;

	static BannerView bannerView;
	static InterstitialAd interstitial;

	public static bool isJP()
	{
		return Application.systemLanguage == SystemLanguage.Japanese;
	}

	// 縦長比率（高さ/幅）
	static float aspect()
	{
		// The ratio is below 1 on a landscape screen, which IsTablet would then count as a tablet,
		// so these checks assume portrait.
		return (float)Screen.height / Screen.width;
	}

	/// <summary>16:9 より縦長の画面（iPhone X など）</summary>
	public static bool IsLongerThan16to9()
	{
		// The 0.01 margin keeps an exact 16:9 screen such as 1080×1920 (ratio 1.7778) from
		// counting as longer, while 1125×2436 (ratio 2.165) does count.
		return aspect() > 16f / 9f + 0.01f;
	}

	/// <summary>4:3 に近い画面（iPad など）</summary>
	public static bool IsTablet()
	{
		// 1536×2048 gives 1.333 and counts as a tablet; 750×1334 gives 1.779 and does not.
		return aspect() < 1.5f;
	}

	public static bool IsIphoneX()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer && aspect() > 2f;
	}

	/// <summary>1 ポイントあたりのピクセル数。スマホは幅 375pt、タブレットは幅 768pt を基準にする。</summary>
	public static float ScreenScale()
	{
		// A 1536-pixel-wide tablet gives 1536 / 768 = 2, and a 750-pixel-wide phone gives 750 /
		// 375 = 2, so both draw a point as 2 pixels.
		return Screen.width / (IsTablet() ? 768f : 375f);
	}

	public static int getPleaseRateInterval()
	{
		// The value is 60 × 24 × 3 = 4320 minutes, which is three days.
		return PLEASE_RATE_INTERVAL_MINUTES;
	}

	// LINE は日本語の端末で案内する
	public static bool isLineReady()
	{
		return isJP();
	}

	public static void PostAnalyticsEvent(string category, string action, string label)
	{
		Debug.Log("[analytics] event " + category + " / " + action + " / " + label);
	}

	public static void PostTransitionEvent(string screenName)
	{
		Debug.Log("[analytics] screen " + screenName);
	}

	public static void SetupAds()
	{
		MobileAds.Initialize(ADMOB_APP_ID);
		// Destroying the old banner first keeps a repeated SetupAds call from leaving the previous
		// banner alive next to the new one.
		if (bannerView != null) {
			bannerView.Destroy();
		}
		bannerView = new BannerView(ADMOB_BANNER_ID, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// ローディング後のインタースティシャル。結果は GameUI に AdmobInterstitialLoaded、
	/// そのあと AdmobInterstitialClosed（読み込み失敗なら AdmobInterstitialFailed）で返す。
	/// </summary>
	public static void KickSplash()
	{
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(ADMOB_INTERSTITIAL_ID);
		// Each handler captures this local rather than the static field, so it still acts on the
		// ad it was attached to after a later KickSplash replaces the field.
		InterstitialAd ad = interstitial;
		ad.OnAdLoaded += (sender, args) => {
			SendToGameUI("AdmobInterstitialLoaded");
			// GameUI is told that the ad loaded before Show is called, and the ad is shown only
			// once loading has finished.
			ad.Show();
		};
		ad.OnAdFailedToLoad += (sender, args) => SendToGameUI("AdmobInterstitialFailed");
		ad.OnAdClosed += (sender, args) => SendToGameUI("AdmobInterstitialClosed");
		ad.LoadAd(new AdRequest.Builder().Build());
	}

	static void SendToGameUI(string message)
	{
		// If no active object named GameUI exists, the message is dropped. DontRequireReceiver
		// keeps a missing handler method from raising an error.
		GameObject gameUI = GameObject.Find("GameUI");
		if (gameUI != null) {
			gameUI.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	static void kickNative(string request)
	{
		// The request is only written to the log, and no native screen opens.
		Debug.Log("[native] " + request);
	}

	public static void KickPleaseDialog() { kickNative("review dialog (answers go to PleaseListener)"); }
	public static void KickMoreApps() { kickNative("more apps"); }
	public static void KickUpdateInfo() { kickNative("update info"); }
	public static void KickLineSend() { kickNative("LINE send"); }
	public static void KickLineAddFriend() { kickNative("LINE add friend"); }
	public static void KickCopySentence() { kickNative("copy sentence"); }
	public static void KickTwitterFollow() { kickNative("Twitter follow"); }
	public static void KickFaceBookFollow() { kickNative("Facebook follow"); }
	public static void KickInstagramFollow() { kickNative("Instagram follow"); }
}
