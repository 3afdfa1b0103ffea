/*
 * Keeps one AdMob interstitial loaded across scenes and shows it at most once per 420 seconds of
 * play, unless the ads preference is 1.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class ads : MonoBehaviour {

	static InterstitialAd mInterstitialAd;
	
	/// <summary>
	/// Counts up each frame until it passes 420, then stops; showing an ad resets it to 0.
	/// </summary>
	static float time;	

	void Start () 
	{
		DontDestroyOnLoad(this);
		
		mInterstitialAd = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request = new AdRequest.Builder ().Build (); 
		mInterstitialAd.LoadAd (request);
	}
	
	void Update()
	{
		if(time <= 420)
		{
			time += Time.deltaTime;
		}
	}
	
	public static bool ExistInterstitial()
	{
		if(mInterstitialAd.IsLoaded())
		{
			return true;
		}
		
		return false;
	}
	
	public static void RequestInterstitial()
	{
		// Replaces the current ad with a new load request; ShowInterstitial never requests one
		// itself.
		mInterstitialAd = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request = new AdRequest.Builder ().Build (); 
		mInterstitialAd.LoadAd (request);
	}
	
	public static void ShowInterstitial()
	{
		if(mInterstitialAd.IsLoaded())
		{
			if(time >= 420)
			{
				if (PlayerPrefs.GetInt("ads") != 1)
				{
						mInterstitialAd.Show();
						time = 0;
				}
			}
			
		}
	}
}
