// Stand-in for the ad network's plugin (not the real one): what a platform client does.
namespace AppodealAds.Unity.Common
{
    public interface IAppodealAdsClient
    {
        bool show(int adTypes);
        void setRewardedVideoCallbacks(IRewardedVideoAdListener listener);
    }
}
