/*
 * Declares one initialization call that takes an app id string.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        #region Methods

        // Initializes.
        void Initialize(string appId);

        #endregion
    }
}
