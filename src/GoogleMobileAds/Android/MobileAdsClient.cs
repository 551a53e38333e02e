/*
 * Android side of the common mobile ads client, kept as one shared instance whose Initialize calls
 * the Java MobileAds.initialize through Unity's JNI bridge.
 */
using UnityEngine;

namespace GoogleMobileAds.Android
{
    public class MobileAdsClient : GoogleMobileAds.Common.IMobileAdsClient
    {
        private static MobileAdsClient instance = new MobileAdsClient();

        /// <summary>
        /// With the constructor private, the static Instance property is the only way to get this
        /// client.
        /// </summary>
        private MobileAdsClient() { }

        public static MobileAdsClient Instance { get { return instance; } }

        public void Initialize(string appId)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // MobileAds.initialize is given the running Unity activity, read from UnityPlayer's
            // static currentActivity field, along with appId.
            AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass mobileAdsClass = new AndroidJavaClass("com.google.android.gms.ads.MobileAds");
            mobileAdsClass.CallStatic("initialize", activity, appId);
        }
    }
}
