using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the Google Mobile Ads Plugin for use with banners.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner view. Only one may exist at any time.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Makes request to load an ad to the existing banner view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view if hidden.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view if showing.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
