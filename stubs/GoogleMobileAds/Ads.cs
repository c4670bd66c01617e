// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api). No ad network is reached and
// nothing is shown. Every load succeeds at once (OnAdLoaded); showing a loaded rewarded video
// raises OnAdOpening, OnAdStarted, OnAdRewarded ("reward", 1) and OnAdClosed, and an interstitial
// OnAdOpening and OnAdClosed; after a show the ad is no longer loaded. A banner only logs. Events
// are raised synchronously inside the call, and each call says what it does in the log.
// AdsStandIn.Reset (not part of the plugin) gives a fresh RewardBasedVideoAd.Instance.
using System;

namespace GoogleMobileAds.Api
{
	using Debug = UnityEngine.Debug;

	public static class AdsStandIn
	{
		/// <summary>Drops the rewarded video singleton (its handlers and loaded state); the lead calls it from Engine.Reset.</summary>
		public static void Reset()
		{
			RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
		}
	}

	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
			Debug.Log("[ads] initialized (app " + appId + ")");
		}
	}

	public class AdRequest
	{
		AdRequest() { }

		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; internal set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; internal set; }
		public double Amount { get; internal set; }
	}

	public class AdSize
	{
		readonly string name;
		AdSize(string name) { this.name = name; }
		public static readonly AdSize SmartBanner = new AdSize("smart banner");
		public override string ToString() => name;
	}

	public enum AdPosition { Top, Bottom }

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();

		bool loaded;

		internal RewardBasedVideoAd() { }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		// A load never fails and no ad leaves the app, so these two are never raised.
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
		public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Debug.Log("[ads] rewarded video loaded (unit " + adUnitId + ")");
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded)
			{
				Debug.Log("[ads] rewarded video not loaded; Show does nothing");
				return;
			}
			loaded = false;
			Debug.Log("[ads] rewarded video shown, rewarded and closed");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		bool destroyed;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		// A load never fails, so this is never raised.
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }

		public void LoadAd(AdRequest request)
		{
			if (destroyed)
			{
				Debug.Log("[ads] interstitial destroyed; LoadAd does nothing");
				return;
			}
			Debug.Log("[ads] interstitial loaded (unit " + adUnitId + ")");
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded)
			{
				Debug.Log("[ads] interstitial not loaded; Show does nothing");
				return;
			}
			loaded = false;
			Debug.Log("[ads] interstitial shown and closed");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			Debug.Log("[ads] interstitial destroyed");
			destroyed = true;
			loaded = false;
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Debug.Log("[ads] banner made (" + size + ", " + position + ", unit " + adUnitId + ")");
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("[ads] banner loaded (unit " + adUnitId + "); nothing is drawn");
		}

		public void Destroy()
		{
			Debug.Log("[ads] banner destroyed (unit " + adUnitId + ")");
		}
	}
}
