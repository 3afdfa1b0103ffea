// Stand-in for the ad SDK (GoogleMobileAds): an interstitial that loads at once and says when it is shown; no ad network is reached.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	/// <summary>Named by the banner client interface in src.</summary>
	public class AdSize { }

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) => loaded = request != null;
		public bool IsLoaded() => loaded;

		/// <summary>Shows the loaded ad once; another must be loaded before the next.</summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Print("ad: interstitial shown");
		}
	}
}
