namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender supplies an enum which is used for providing the gender of the user to AdMob.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Requests ads with an unknown gender.
        /// </summary>
        Unknown,
        /// <summary>
        /// Requests ads with a male gender.
        /// </summary>
        Male,
        /// <summary>
        /// Requests ads with a female gender.
        /// </summary>
        Female
    }
}
