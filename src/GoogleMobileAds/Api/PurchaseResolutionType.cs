namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The resulting status of a custom InApp purchase initiated by a native ad click.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was completed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase was invalid.
        /// </summary>
        InvalidProduct
    }
}
