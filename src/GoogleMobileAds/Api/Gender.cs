namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender targeting attribute for a Mobile App Install AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown, 0, is the default when no gender is set.
        /// </summary>
        Unknown = 0,

        Male = 1,

        Female = 2,
    }
}
