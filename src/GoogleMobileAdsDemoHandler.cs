using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// A handler present for demo purposes that will determine if an InAppPurchase is valid based on
/// whether the purchase sku is a valid defined sku in a fake in app billing scenario.
/// </summary>
public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
    /// <summary>
    /// Only exact, case-sensitive matches count; a null or unlisted sku returns false.
    /// </summary>
    private readonly string[] validSkus = { "android.test.purchased" };

    public string AndroidPublicKey
    {
        get
        {
            return null;
        }
    }

    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        // Every finished purchase is completed here before the message is set.
        result.FinishPurchase();
        GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here.";
    }

    public bool IsValidPurchase(string sku)
    {
        foreach (string validSku in this.validSkus)
        {
            if (sku == validSku) {
                return true;
            }
        }
        return false;
    }
}
