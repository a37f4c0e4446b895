using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal contract that a platform banner implementation fulfils. It manages one banner view,
    /// which CreateBannerView builds from an ad unit id, a size and a screen position. Its outcomes
    /// are reported through the events below.
    /// </summary>
    internal interface IBannerClient
    {
        #region BannerView Callback Handlers
        // Callback to be fired when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Callback to be fired when an ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Callback to be fired when the ad opens an overlay.
        event EventHandler<EventArgs> OnAdOpening;

        // Callback to be fired when the user is about to return to the app after tapping on
        // an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Callback to be fired when the user is about to leave the app.
        event EventHandler<EventArgs> OnAdLeavingApplication;
        #endregion

        // Creates the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads the specified ad request.
        void LoadAd(AdRequest request);

        // Shows the ad.
        void ShowBannerView();

        // Hides the ad.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
