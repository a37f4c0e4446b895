namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for receiving default purchase events initiated from native ads.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback invoked when a purchase has been completed. The developer is the
        /// receiver of this callback and is expected to finish the purchase by calling
        /// FinishPurchase based on its own business logic.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// A callback used to ask the developer if a particular product is allowed to be
        /// purchased.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key used for verifying a consumable purchase's signature.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
