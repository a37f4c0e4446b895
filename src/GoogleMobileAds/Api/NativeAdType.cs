namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the native ad type to be loaded by an ad loader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Represents the template-based, fixed-appearance type for native ads.
        /// </summary>
        CustomTemplate
    }
}
