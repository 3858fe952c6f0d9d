namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender options for Ad Request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender selected.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender selected.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender selected.
        /// </summary>
        Female
    }
}
