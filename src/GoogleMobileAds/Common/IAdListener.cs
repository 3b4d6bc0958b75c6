namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for handling ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request has successfully loaded an ad.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is about to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad has been closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when the user is about to leave the application after tapping on an ad.
        /// </summary>
        void FireAdLeftApplication();
    }
}
