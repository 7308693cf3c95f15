using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad; every call goes through its client, and in-app purchases made inside it are
    /// passed on to the handler it was given.
    /// </summary>
    public class InterstitialAd : IInAppPurchaseListener
    {
        private readonly IGoogleMobileAdsInterstitialClient client = new GoogleMobileAdsClient();
        private IInAppPurchaseHandler handler;

        public InterstitialAd(string adUnitId)
        {
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler)
        {
            this.handler = handler;
            client.SetInAppPurchaseParams(this, handler.AndroidPublicKey);
        }

        void IInAppPurchaseListener.FireOnInAppPurchaseFinished(IInAppPurchaseResult result)
        {
            handler.OnInAppPurchaseFinished(result);
        }

        bool IInAppPurchaseListener.FireIsValidPurchase(string sku)
        {
            return handler.IsValidPurchase(sku);
        }
    }
}
