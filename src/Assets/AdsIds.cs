/*
 * Keeps one object alive across scenes that sets up saved game state and ad units at launch, then
 * shows AdMob and Unity Ads on request. Awake publishes the object through the static Instance.
 * Start seeds PlayerPrefs defaults, loads the first gameplay scene, initializes AdMob and creates
 * the banner, rewarded video and interstitial units chosen in the inspector. Nearly every load and
 * show path checks the RemoveAds preference, which first launch sets to 0, and skips its work when
 * the value is nonzero. The ad objects are kept in fields so later calls reuse them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

namespace Assets
{
    public class AdsIds : MonoBehaviour
    {
        public string AdmobAppId;
        public string AdmobBannerId;
        public string AdmobInterstitialId;
        public string AdmobRewardedVideoId;

        public bool UseAdmobBannerAtTop;
        public bool UseAdmobBannerAtBottom;
        public bool UseAdmobRewardedVideo;

        private BannerView bannerView;
        private InterstitialAd interstitialAd;
        private RewardBasedVideoAd rewardBasedVideoAd;

        private readonly string ZoneId = "rewardedVideo";

        /// <summary>
        /// Set in Awake to the latest instance; AdsManager reaches the ad methods through it.
        /// </summary>
        public static AdsIds Instance;

        void Awake()
        {
            Instance = this;
            // Start loads another scene, so without this the object and the ads it holds would be
            // destroyed.
            DontDestroyOnLoad(gameObject);
        }
        void Start()
        {
            Time.timeScale = 1;

            // A missing FirstTime key reads as 0, so this block runs once per install and leaves
            // FirstTime at 1.
            if (PlayerPrefs.GetInt("FirstTime",0) == 0)    //it means main is opened for first time
            {                                              //now set data for first time
                PlayerPrefs.SetInt("Tutorial",0);
                PlayerPrefs.SetInt("IntroMission1", 0);
                PlayerPrefs.SetInt("IntroMission2", 0);
                PlayerPrefs.SetInt("Level", 1);
                PlayerPrefs.SetInt("Mission", 1);
                PlayerPrefs.SetInt("UnlockedMission", 1);
                PlayerPrefs.SetInt("LevelM2", 1);
                PlayerPrefs.SetInt("LevelM3", 1);
                PlayerPrefs.SetInt("LevelM4", 1);
                PlayerPrefs.SetInt("LevelM5", 1);
                PlayerPrefs.SetInt("FirstTime",1);
                PlayerPrefs.SetInt("Review", 0);
                PlayerPrefs.SetInt("Sound", 1);
                PlayerPrefs.SetInt("Music",1);
                PlayerPrefs.SetInt("AdTemp",0);
                PlayerPrefs.SetInt("RemoveAds", 0);



            }

            // Checked on every launch, apart from the first-launch block; if either level is
            // missing both are set to 1. Example: CollinLevel 3 and DwayneLevel missing gives 1
            // and 1.
            if(PlayerPrefs.GetInt("CollinLevel",0) == 0 || PlayerPrefs.GetInt("DwayneLevel",0)==0)
            {
                PlayerPrefs.SetInt("CollinLevel", 1);
                PlayerPrefs.SetInt("DwayneLevel", 1);

            }

            // Catches saves at FirstTime 1, including one just written above, resets LevelM3 to
            // LevelM5 to 1 and moves FirstTime to 2, so this also runs once.
            if (PlayerPrefs.GetInt("FirstTime") == 1)
            {
                PlayerPrefs.SetInt("LevelM3", 1);
                PlayerPrefs.SetInt("LevelM4", 1);
                PlayerPrefs.SetInt("LevelM5", 1);
                PlayerPrefs.SetInt("FirstTime", 2);

            }

        if(PlayerPrefs.GetInt("AdTemp",0) == 0)
        {
            PlayerPrefs.SetInt("AdTemp",1);
        }
        // Scene index 1 loads while Tutorial is 0 and index 2 otherwise; the load takes effect on
        // a later frame, so the ad setup below still runs here.
        if(PlayerPrefs.GetInt("Tutorial") == 0)
        {
            SceneManager.LoadScene(1);
        } else
        {
            SceneManager.LoadScene(2);
        }
        // The SDK is initialized with the app id before any ad unit is created.
        MobileAds.Initialize(AdmobAppId);
        // Both banners are stored in the single bannerView field, so with both flags set only the
        // bottom one stays there for HideBanner and ShowBanner.
        if (UseAdmobBannerAtTop)
        {
            InitialzeAdmobSmartBannerAtTop();
        }
        if (UseAdmobBannerAtBottom)
        {
            InitialzeAdmobSmartBannerAtBottom();
        }
        if (UseAdmobRewardedVideo)
        {
            InitializeAdmobRewardedVideo();
        }
           
            InitializeAdmobInterstitial();
            LoadAndRequestInterstitial();
        }
        #region  Admob Ad unit

        /// <summary>
        /// Creates a full-width smart banner at the bottom and requests its first ad; with ads
        /// removed no banner is created.
        /// </summary>
        public void InitialzeAdmobSmartBannerAtBottom()
        {
            if(PlayerPrefs.GetInt("RemoveAds") == 0)
            {

            
            bannerView = new BannerView(AdmobBannerId, AdSize.SmartBanner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
            }
        }
        public void InitialzeAdmobSmartBannerAtTop()
        {
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {

          
            bannerView = new BannerView(AdmobBannerId, AdSize.SmartBanner, AdPosition.Top);
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
            }
        }

        /// <summary>
        /// With ads removed interstitialAd is never assigned.
        /// </summary>
        public void InitializeAdmobInterstitial()
        {
            if(PlayerPrefs.GetInt("RemoveAds")==0)
            {
            interstitialAd = new InterstitialAd(AdmobInterstitialId);
            LoadAndRequestInterstitial();
            }
        }

        /// <summary>
        /// Reuses the interstitial created by InitializeAdmobInterstitial and asks it for a fresh
        /// ad.
        /// </summary>
        public void LoadAndRequestInterstitial()
        {
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {
                AdRequest request = new AdRequest.Builder().Build();
                interstitialAd.LoadAd(request);
            }
        }

        public void InitializeAdmobRewardedVideo()
        {
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {

            
            // The rewarded video uses the plugin's shared singleton; the unit id goes with each
            // load request rather than with the object.
            rewardBasedVideoAd = RewardBasedVideoAd.Instance;
            AdRequest request = new AdRequest.Builder().Build();
            rewardBasedVideoAd.LoadAd(request, AdmobRewardedVideoId);
            }
        }
        
        public void ShowAdmobInterstitial()
        {
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {

           
            // Loading is asynchronous, so a request made here may not have finished by the check
            // just below.
            if (!interstitialAd.IsLoaded())
            {
                LoadAndRequestInterstitial();
            }
            if (interstitialAd.IsLoaded())
            {
                interstitialAd.Show();
                    
            }
            // After each call a new request is sent so that a later call can find an ad loaded.
            LoadAndRequestInterstitial();
            }
        }

        public void ShowRewardedVideoAdmob()
        {
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {
           

                // Only an already loaded rewarded video is shown.
                if (rewardBasedVideoAd.IsLoaded())
                {
         
                        
                    rewardBasedVideoAd.Show();
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the default Unity Ads placement when it is ready and ads are not removed;
        /// otherwise returns without showing anything.
        /// </summary>
        public void ShowUnityAd()
        {
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {


            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                    
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the rewardedVideo placement when it is ready and sends its outcome to
        /// HandleShowResult.
        /// </summary>
        public void UnityRewardedvideo()
        { 
            // Check if UnityAds ready before calling Show method:
            if (Advertisement.IsReady(ZoneId))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show(ZoneId, options);
            }
        }
        void HandleShowResult(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    break;
                case ShowResult.Skipped:
                    break;
                case ShowResult.Failed:
                    break;
            }
        }
        public void HideBanner()
        {
            // The null-conditional call does nothing when no banner was created, for example with
            // ads removed or both banner flags off.
            bannerView?.Hide();
        }

        public void ShowBanner()
        {
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {

            bannerView.Show();
            }
        }

        public void PauseButtonAndExitNoButtonAd()
        {
            
            
                Debug.Log("admob intewrstitial pause");
            

              

            
        }


        public void LevelCompleteAndFailedAds()
        {
            // With ads removed this shows nothing. Otherwise AdsTime flips between 0 and 1 on each
            // call and is kept in PlayerPrefs, so the order carries over between sessions. A missing
            // key starts with Unity Ads. Any other stored value shows nothing and is left unchanged.
            if (PlayerPrefs.GetInt("RemoveAds", 0) != 0)
            {
                return;
            }
            var randomAd = PlayerPrefs.GetInt("AdsTime");

            switch (randomAd)
            {
                // Turn 0 prefers Unity Ads and falls back to ShowAdmobInterstitial, which also
                // requests a new interstitial.
                case 0:
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        ShowAdmobInterstitial();
                    }
                    PlayerPrefs.SetInt("AdsTime", 1);

                    break;
                // Turn 1 prefers a loaded AdMob interstitial and falls back to Unity Ads; if
                // neither is ready nothing shows, but the turn still switches back to 0.
                case 1:
                    if (interstitialAd.IsLoaded())
                    {
                        interstitialAd.Show();
                    }else if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    PlayerPrefs.SetInt("AdsTime",0);
                    break;
            }

            // A new interstitial is requested after every call so the next AdMob turn may find one
            // loaded.
            LoadAndRequestInterstitial();

         
        }

    }
}
