namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request to load an ad, with no targeting.
    /// </summary>
    public class AdRequest
    {
    }
}
