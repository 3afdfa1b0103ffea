using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
   /// <summary>
   /// A mobile ads interstitial client interface.
   /// </summary>
   internal interface IGoogleMobileAdsInterstitialClient
   {
       /// <summary>
       /// Create an interstitial ad
       /// </summary>
       void CreateInterstitialAd(string adUnitId);

       /// <summary>
       /// Loads the interstitial with an ad request.
       /// </summary>
       void LoadAd(AdRequest request);

       /// <summary>
       /// Returns true if the interstitial ad has loaded.
       /// </summary>
       bool IsLoaded();

       /// <summary>
       /// Displays the interstitial ad on the screen.
       /// </summary>
       void ShowInterstitial();

       /// <summary>
       /// Destroys the interstitial.
       /// </summary>
       void DestroyInterstitial();
   }
}
