/*
 * Shows an interstitial from level 4's camera, buys a SKU with the store's answer set per case,
 * and checks that only credited cases finish the purchase and log the success message.
 */
using GoogleMobileAds;
using Xunit;

public class AdsTests : GameTest
{
	[Theory]
	[InlineData(true, "android.test.purchased", true)]
	[InlineData(true, "android.test.canceled", false)]
	[InlineData(false, "android.test.purchased", false)]
	public void PurchaseInsideTheShownInterstitial(bool paid, string sku, bool credited)
	{
		Load(4);
		GoogleMobileAdsDemoScript ads = Find<GoogleMobileAdsDemoScript>("cam");
		ads.RequestInterstitial();
		ads.ShowInterstitial();
		GoogleMobileAdsDemoScript.OutputMessage = null;
		GoogleMobileAdsClient.Paid = paid;
		Purchase purchase = GoogleMobileAdsClient.Buy(sku);
		// Reset at once so later tests meet the default unpaid answer.
		GoogleMobileAdsClient.Paid = false;
		Assert.Equal(credited, purchase != null && purchase.Finished);
		Assert.Equal(credited ? "Purchase Succeeded! Credit user here." : null, GoogleMobileAdsDemoScript.OutputMessage);
	}
}
