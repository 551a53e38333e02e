namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// Platform client for a banner view. Create the view before LoadAd, since the ad unit ID and
    /// size are supplied only at creation.
    /// </summary>
    public interface IBannerClient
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
        /// Places the banner at a preset screen anchor.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Places the banner at explicit x and y screen coordinates instead of a preset anchor.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Shows the banner ad.
        void ShowBannerView();

        // Hides the banner ad.
        void HideBannerView();

        // Destroys the banner ad.
        void DestroyBannerView();
        #endregion
    }
}
