using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal contract that a platform native express ad implementation fulfils. It manages one
    /// ad view, which CreateNativeExpressAdView builds from an ad unit id, a size and a screen
    /// position. Loading, overlay and leave-app outcomes arrive only through these events.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        #region AdView Callback Handlers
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

        // Creates the native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads the specified ad request.
        void LoadAd(AdRequest request);

        // Shows the ad.
        void ShowNativeExpressAdView();

        // Hides the ad.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
