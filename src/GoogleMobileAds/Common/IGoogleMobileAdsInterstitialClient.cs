using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the Google Mobile Ads Plugin for use with interstitials.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad. Only one may exist at any time.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Makes request to load an ad to the existing interstitial.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether the interstitial is loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
