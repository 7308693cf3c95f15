namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface defining listeners for banner and interstitial ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// One call for each stage in the life of a banner or interstitial ad.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
