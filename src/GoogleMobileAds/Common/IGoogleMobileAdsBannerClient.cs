using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A mobile ads banner client interface.
    /// </summary>   
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create a bannerview
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the banner view with the specified ad.
        /// </summary>
        void LoadAd(AdRequest request);
        
        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>        
        void DestroyBannerView();

    }
}
