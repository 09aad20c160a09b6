/*
 * Creates the ad client for the Appodeal wrapper, always returning the Android implementation.
 */
using AppodealAds.Unity.Android;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity
{
    class AppodealAdsClientFactory
    {
        internal static IAppodealAdsClient GetAppodealAdsClient()
        {
            return new AndroidAppodealClient();
        }
    }
}
