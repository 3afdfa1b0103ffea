namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A listener interface for ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Received when an ad is successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Received when an ad failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Received when an ad opened a fullscreen user experience.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Received when an ad closed a fullscreen user experience and is about to
        /// return to the application.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Received when an ad closed a fullscreen user experience and returned to
        /// the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Received when an ad caused the user to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
