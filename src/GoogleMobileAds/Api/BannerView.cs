/*
 * Wraps one banner ad in a client of its own, made with each BannerView, so the constructor can
 * set the banner up on it before LoadAd and Show pass their calls through.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad; every call goes through its client.
    /// </summary>
    public class BannerView
    {
        private readonly IGoogleMobileAdsBannerClient client = new GoogleMobileAdsClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }
    }
}
