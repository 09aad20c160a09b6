// Stand-in for the ad network's plugin (not the real one): shows no ad. A rewarded video counts as
// watched, and its listener hears so on a later frame, never inside show(), as the network calls
// back after its video.
using System.Collections;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Android
{
    public class AndroidAppodealClient : IAppodealAdsClient
    {
        IRewardedVideoAdListener m_listener;

        public bool show(int adTypes)
        {
            if (adTypes != Appodeal.REWARDED_VIDEO || m_listener == null) return false;
            GameObject player = new GameObject("Appodeal");
            player.AddComponent<VideoPlayer>().StartCoroutine(Play(m_listener, player));
            return true;
        }

        public void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            m_listener = listener;
        }

        static IEnumerator Play(IRewardedVideoAdListener listener, GameObject player)
        {
            yield return null;
            listener.onRewardedVideoShown();
            listener.onRewardedVideoFinished(1, "reward");
            listener.onRewardedVideoClosed(true);
            Object.Destroy(player);
        }

        class VideoPlayer : MonoBehaviour
        {
        }
    }
}
