namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// Platform client for a native express ad view. Create the view before LoadAd, since the ad
    /// unit ID and size are given only at creation.
    /// </summary>
    public interface INativeExpressAdClient
    {
        #region Methods

        // Raised when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is about to leave application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Places the view at a preset screen anchor.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Places the view at explicit x and y screen coordinates instead of a preset anchor.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Shows the native express ad view.
        void ShowNativeExpressAdView();

        // Hides the native express ad view.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();

        #endregion
    }
}
