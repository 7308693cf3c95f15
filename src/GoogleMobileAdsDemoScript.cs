using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Requests and shows the game's ads; it sits on the camera "cam" of each game level.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    private const string BannerAdUnitId = "banner-ad-unit";
    private const string InterstitialAdUnitId = "interstitial-ad-unit";
    private static string outputMessage;

    public BannerView bannerView;
    private InterstitialAd interstitial;

    /// <summary>
    /// Keeps the last message and writes it to the log.
    /// </summary>
    public static string OutputMessage
    {
        get
        {
            return outputMessage;
        }
        set
        {
            outputMessage = value;
            Debug.Log(value);
        }
    }

    public void RequestBanner()
    {
        bannerView = new BannerView(BannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest());
    }

    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(InterstitialAdUnitId);
        interstitial.SetInAppPurchaseHandler(new GoogleMobileAdsDemoHandler());
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            Debug.Log("Interstitial is not ready yet");
        }
    }
}
