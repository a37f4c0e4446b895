namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface representing a purchase made via a native ad click. The developer is expected
    /// to present the purchase flow to the user when this interface is given to them via
    /// ICustomInAppPurchaseProcessor.ProcessInAppPurchase. Once the purchase flow is completed, the
    /// developer must call RecordResolution with the result.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// SKU string for the item being purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// The user has completed the purchase process with the given result.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
