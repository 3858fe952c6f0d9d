namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Base contract for GMA banner clients.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The Ad unit identifier.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="position">The ad position.</param>
        void CreateBannerView(string adUnitId, Api.AdSize adSize, Api.AdPosition position);
        
        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(Api.AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyBannerView();
    }
}
