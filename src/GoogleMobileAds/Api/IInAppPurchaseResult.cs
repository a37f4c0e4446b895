namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface representing a completed purchase passed to
    /// IDefaultInAppPurchaseProcessor.ProcessCompletedInAppPurchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// SKU string for the item being purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Marks a purchase as finished. This should be called after the user's purchase has
        /// completed and the correct billing flow has been executed by the developer.
        /// </summary>
        void FinishPurchase();
    }
}
