namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Listener for an in-app purchase initiated by triggering an action within a rich-media ad.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when a purchase has been made within a rich-media ad.
        /// </summary>
        /// <param name="result">Object containing information about the purchase.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Checks to see if the game should proceed with the in-app purchase.  Return false if you
        /// wish to refuse the request or true to proceed.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Key used to verify signature on in-app billing purchase receipts.
        /// </summary>
        string AndroidPublicKey { get; }

    }

    /// <summary>
    /// Represents an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Attempting to purchase twice from a non-consumable SKU will throw a
        /// BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED error.  Call finishPurchase() to complete the
        /// transaction in those cases.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product ID of the target purchase.
        /// </summary>
        string ProductId
        {
            get;
        }

    }
}
