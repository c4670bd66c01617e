using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class RewardVideoAdManager : MonoBehaviour
{
    //-----外部からアクセスする用途------------------
    public bool IsRequesting;
    public bool OnLoaded;
    public bool OnFailed;
    public bool OnClosed;

    public bool IsRewarded;
    //-----外部からアクセスする用途------------------

    //-----内部で使用する用途------------------
    private string targetGSID;
    //-----内部で使用する用途------------------

    //-----報酬------------------
    public string rewardedGSID = string.Empty;
    //-----報酬------------------

    public bool IsLoaded
    {
        get
        {
            return RewardBasedVideoAd.Instance.IsLoaded();
        }
    }

    public RewardBasedVideoAd rewardBasedVideoAd
    {
        get
        {
            return RewardBasedVideoAd.Instance;
        }
    }

    private void Awake()
    {
        DontDestroyOnLoad(this);
        RegistRewardBasedVideoAdHandler();
        ResetFlag();
    }

    public void ResetFlag()
    {
        IsRequesting = false;
        OnLoaded = false;
        OnFailed = false;
        OnClosed = false;

        IsRewarded = false;
        rewardedGSID = string.Empty;
        targetGSID = string.Empty;
    }

    // リクエスト
    public void Request()
    {
        if (IsRequesting)
        {
            MyDebug.Log("すでにRequest中なのでスキップ");
            return;
        }

        ResetFlag();

        IsRequesting = true;
        targetGSID = null;

        string adFullUnitId = string.Empty;
#if UNITY_ANDROID
        adFullUnitId = "ca-app-pub-0000000000000000/0000000000"; //リワードビデオ広告Android共通
#elif UNITY_IPHONE
        adFullUnitId = "ca-app-pub-0000000000000000/1111111111"; //リワードビデオ広告iOS共通
#else
	adFullUnitId = "unexpected_platform";
#endif

        RewardBasedVideoAd rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideoAd.LoadAd(request, adFullUnitId);
    }

    public void Show(string targetGSID)
    {
        if (RewardBasedVideoAd.Instance.IsLoaded())
        {
            this.targetGSID = targetGSID;
            RewardBasedVideoAd.Instance.Show();
        }
    }

    // 各リワードビデオのイベントハンドラを登録する
    private void RegistRewardBasedVideoAdHandler()
    {
        RewardBasedVideoAd rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        rewardBasedVideoAd.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideoAd.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideoAd.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideoAd.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideoAd.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideoAd.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }

    // レスポンス系
    private void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        IsRequesting = false;

        MyDebug.Log("★HandleRewardBasedVideoLoaded event received");

        OnLoaded = true;
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        IsRequesting = false;
        MyDebug.Log("★HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);

        OnFailed = true;
    }

    private void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MyDebug.Log("★HandleRewardBasedVideoOpened event received");
    }

    private void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MyDebug.Log("★HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MyDebug.Log("★HandleRewardBasedVideoClosed event received");

        OnClosed = true;
    }

    private void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MyDebug.Log("★HandleRewardBasedVideoLeftApplication event received");
    }

    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MyDebug.Log("★HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);

        //------- adap報酬設定追加　報酬データを変更する関数を呼び出す----------------------

        // ゲームワールド内で利用できるギミックを設定
        GimmickSetDefine.Instance.addUsableGimmickSet(targetGSID);

        //------- adap報酬設定追加　報酬データを変更する関数を呼び出す----------------------  

        rewardedGSID = targetGSID;
        IsRewarded = true;
    }
}
