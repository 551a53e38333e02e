namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform client behind the ad loader. Load results arrive through the two events, not from
    /// LoadAd.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Raised when an ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a Custom Template native ad has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Requests ads from Google AdMob.
        void LoadAd(AdRequest request);
    }
}
