namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender values that can go with an ad request.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
