// Stand-in for the ad network's plugin (not the real one): shows no ad. Its calls go through the
// client that AppodealAdsClientFactory returns.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public const int REWARDED_VIDEO = 128;

        static IAppodealAdsClient s_client;

        static IAppodealAdsClient GetInstance()
        {
            return s_client ?? (s_client = AppodealAdsClientFactory.GetAppodealAdsClient());
        }

        public static bool show(int adTypes)
        {
            return GetInstance().show(adTypes);
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            GetInstance().setRewardedVideoCallbacks(listener);
        }
    }
}
