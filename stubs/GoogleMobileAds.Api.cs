// Stand-in for the Google Mobile Ads SDK (namespace GoogleMobileAds.Api): no network here. An ad
// loads when its ad unit id is not empty; showing a loaded ad prints a line and unloads it, and a
// rewarded one then pays as if watched to the end.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class Reward : EventArgs
	{
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
			{
				Console.WriteLine("Interstitial ad shown: " + adUnitId);
				loaded = false;
			}
		}
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		string loadedId;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loadedId = string.IsNullOrEmpty(adUnitId) ? null : adUnitId;
		}

		public bool IsLoaded()
		{
			return loadedId != null;
		}

		public void Show()
		{
			if (loadedId != null)
			{
				Console.WriteLine("Rewarded video shown: " + loadedId);
				loadedId = null;
				OnAdRewarded?.Invoke(this, new Reward());
			}
		}
	}
}
