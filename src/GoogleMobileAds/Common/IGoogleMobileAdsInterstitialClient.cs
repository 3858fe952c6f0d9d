namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The contract that Google Mobile Ads interstitial clients must obey.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(Api.AdRequest request);

        /// <summary>
        /// Determines whether an ad is loaded .
        /// </summary>
        /// <returns>If the ad is loaded, <c>true</c> otherwise, <c>false</c>.</returns>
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
