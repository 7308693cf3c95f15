// Stand-in for the Google Mobile Ads SDK and the store's in-app billing, which can't be had on this
// machine: one client for both kinds of ad remembers what was created and loaded and logs each ad it
// shows. The billing answers unpaid unless a test's own call sets Paid.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
    public class GoogleMobileAdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// The store's answer to a purchase; only a test sets it.
        /// </summary>
        public static bool Paid;
        private static GoogleMobileAdsClient shownInterstitial;
        private string adUnitId;
        private AdPosition position;
        private bool loaded;
        private IInAppPurchaseListener listener;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            if (loaded)
            {
                Debug.Log("Banner ad " + adUnitId + " shown at " + position);
            }
        }

        public void ShowInterstitial()
        {
            if (loaded)
            {
                loaded = false;
                shownInterstitial = this;
                Debug.Log("Interstitial ad " + adUnitId + " shown");
            }
        }

        void IGoogleMobileAdsInterstitialClient.SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
        {
            this.listener = listener;
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
        }

        public void DestroyInterstitial()
        {
        }

        /// <summary>
        /// The user buys the SKU inside the shown interstitial. Returns the purchase handed to the
        /// listener, or null when it was refused or not paid.
        /// </summary>
        public static Purchase Buy(string sku)
        {
            IInAppPurchaseListener buyer = shownInterstitial == null ? null : shownInterstitial.listener;
            if (buyer == null || !buyer.FireIsValidPurchase(sku))
            {
                Debug.Log("Purchase of " + sku + " refused");
                return null;
            }
            if (!Paid)
            {
                Debug.Log("Purchase of " + sku + " not paid");
                return null;
            }
            Purchase purchase = new Purchase(sku);
            buyer.FireOnInAppPurchaseFinished(purchase);
            return purchase;
        }
    }

    public class Purchase : IInAppPurchaseResult
    {
        public Purchase(string productId)
        {
            ProductId = productId;
        }

        public string ProductId { get; private set; }

        public bool Finished { get; private set; }

        public void FinishPurchase()
        {
            Finished = true;
        }
    }
}
