namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Access to the assets of a loaded custom template ad. Images and texts are looked up by asset
    /// name.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id.
        string GetTemplateId();

        // Gets the image byte array.
        byte[] GetImageByteArray(string key);

        // Gets a list of available asset names.
        List<string> GetAvailableAssetNames();

        // Gets the string of a text asset.
        string GetText(string key);

        // Performs a click on an asset.
        void PerformClick(string assetName);

        // Records a custom impression.
        void RecordImpression();
    }
}
