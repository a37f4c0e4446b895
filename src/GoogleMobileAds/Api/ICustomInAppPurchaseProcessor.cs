namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for receiving custom purchase events initiated from native ads.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback invoked when a purchase is initiated through a native ad. No automatic
        /// purchase flow is executed in this case. It is the developer's responsibility to
        /// complete the purchase flow as appropriate for that product.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
