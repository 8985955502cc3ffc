// Stand-ins for the Chartboost and AdMob ad plug-ins, which are ad services and are not rebuilt:
// they only say on the output what they were asked to do.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { HomeScreen }

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) { Engine.Say("ad interstitial " + location); }
		public static void showRewardedVideo(CBLocation location) { Engine.Say("ad rewarded video " + location); }
		public static void showMoreApps(CBLocation location) { Engine.Say("ad more apps " + location); }
	}
}

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder { public AdRequest Build() => new AdRequest(); }
	}

	/// <summary>A banner that fails to load when it has no ad unit id.</summary>
	public class BannerView
	{
		readonly string adUnitId;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(adUnitId)) OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
			else Engine.Say("ad banner shown");
		}

		public void Hide() { Engine.Say("ad banner hidden"); }
	}
}
