// Stand-in for the Google Mobile Ads plugin (the ad service is not rebuilt): a plain stand-in, not
// the real service. Loading an ad loads a blank one and raises OnAdLoaded at once; Show prints that
// the ad shows, then raises OnAdOpening and OnAdClosed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("smart banner");

		private readonly string name;
		private AdSize(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		private readonly string adUnitId;
		private readonly AdSize size;
		private readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log(string.Format("[Ads] banner {0} loaded (blank, {1}, {2})", adUnitId, size, position));
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public void Show()
		{
			Debug.Log("[Ads] banner shows");
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Debug.Log(string.Format("[Ads] interstitial {0} loaded (blank)", adUnitId));
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		/// <summary>Releases the ad: it no longer shows.</summary>
		public void Destroy() { loaded = false; }

		/// <summary>An interstitial shows once; it must be loaded again to show again.</summary>
		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("[Ads] interstitial shows");
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}
	}

	/// <summary>Declared by the game but never created by it.</summary>
	public class RewardBasedVideoAd
	{
		private bool loaded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			Debug.Log(string.Format("[Ads] rewarded video {0} loaded (blank)", adUnitId));
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("[Ads] rewarded video shows");
		}
	}
}
