namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Display the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Display the ad at the bottom of the screen.
        /// </summary>
        Bottom

    }
}
