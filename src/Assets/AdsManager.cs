/*
 * Forwards ad calls from scene objects to the persistent AdsIds instance through its own per-scene
 * static Instance, and holds no ad state itself.
 */
using UnityEngine;

namespace Assets
{
    public class AdsManager : MonoBehaviour
    {
        public static AdsManager Instance;

        void Start()
        {
            // Assigned in Start, so it stays unset until this object's first frame.
            Instance = this;
        }

        public void ShowUnityAd()
        {
            AdsIds.Instance.ShowUnityAd();
        }

        public void ShowAdmobInterstritial()
        {
            AdsIds.Instance.ShowAdmobInterstitial();
        }

        public void PauseAndExitNoButtonAds()
        {
            AdsIds.Instance.PauseButtonAndExitNoButtonAd();
        }

        public void LevelCompleteAndFailedAds()
        {
            AdsIds.Instance.LevelCompleteAndFailedAds();
        }
    }
}
