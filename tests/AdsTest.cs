/*
 * Tests AdsIds and AdsManager by the console lines that the ad classes and Host print, captured
 * with Output. Boot places an AdsIds with fixed ids and the chosen banner and rewarded flags, then
 * steps one frame so that its Start runs. Manager does the same for AdsManager and returns its
 * Instance. PlayerPrefs values and the NoFill switches on MobileAds and Advertisement set the
 * condition that each test checks.
 */
using System.Linq;
using Assets;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTest : GameTest
{
    static AdsIds Boot(bool top = false, bool bottom = false, bool rewarded = false)
    {
        AdsIds ads = Place<AdsIds>(new { AdmobAppId = "app", AdmobBannerId = "banner", AdmobInterstitialId = "inter", AdmobRewardedVideoId = "reward", UseAdmobBannerAtTop = top, UseAdmobBannerAtBottom = bottom, UseAdmobRewardedVideo = rewarded });
        // Host sends Start on the first frame, so this one step is what runs the set-up.
        Host.Step(0.1f);
        return ads;
    }

    static AdsManager Manager()
    {
        Place<AdsManager>();
        Host.Step(0.1f);
        return AdsManager.Instance;
    }

    [Fact]
    public void StartSetsUpTheAdsThatItsFieldsAskFor()
    {
        string said = Output(() => Boot(top: true, rewarded: true));
        Assert.Contains("initialised with app id app", said);
        Assert.Contains("banner banner loaded at the Top", said);
        Assert.Contains("rewarded video reward loaded", said);
        Assert.Contains("interstitial inter loaded", said);
        Assert.True(Field<InterstitialAd>(AdsIds.Instance, "interstitialAd").IsLoaded());
    }

    [Fact]
    public void StartWithRemoveAdsSetsUpNoAd()
    {
        PlayerPrefs.SetInt("FirstTime", 2);
        PlayerPrefs.SetInt("RemoveAds", 1);
        PlayerPrefs.SetInt("AdsTime", 1);
        string said = Output(() => { AdsIds ads = Boot(bottom: true, rewarded: true); ads.LevelCompleteAndFailedAds(); ads.HideBanner(); });
        // With RemoveAds set, only the AdMob start-up line and the load of build index 1 may
        // appear. No banner, interstitial, rewarded video or hide line is allowed.
        Assert.Equal(new[] { "AdMob: initialised with app id app", "Scene loaded: Tutorial (build index 1)" }, said.TrimEnd().Split('\n'));
    }

    [Fact]
    public void AdsShowFromTheGameScenes()
    {
        AdsIds ads = Boot(bottom: true, rewarded: true);
        AdsManager manager = Manager();
        string said = Output(() => { manager.ShowUnityAd(); manager.ShowAdmobInterstritial(); manager.PauseAndExitNoButtonAds(); ads.HideBanner(); ads.ShowBanner(); ads.ShowRewardedVideoAdmob(); ads.UnityRewardedvideo(); });
        Assert.Equal(new[] { "Unity Ads: video shown", "AdMob: interstitial inter shown", "AdMob: interstitial inter loaded",
            "admob intewrstitial pause", "AdMob: banner banner hidden, off screen", "AdMob: banner banner shown, on screen", "AdMob: rewarded video reward shown", "Unity Ads: rewardedVideo shown" },
            said.TrimEnd().Split('\n'));
        MobileAds.NoFill = true;
        // This call uses up the interstitial that was reloaded above. With NoFill set, no new one
        // loads, so the captured call after it must show nothing.
        manager.ShowAdmobInterstritial();
        Assert.DoesNotContain("shown", Output(manager.ShowAdmobInterstritial));
    }

    [Fact]
    public void RemoveAdsStopsEveryAdButTheUnityRewardedVideo()
    {
        AdsIds ads = Boot(bottom: true, rewarded: true);
        AdsManager manager = Manager();
        // RemoveAds is set only after both classes have started, so the check has to happen when
        // an ad is shown, not only at set-up.
        PlayerPrefs.SetInt("RemoveAds", 1);
        string said = Output(() => { manager.ShowUnityAd(); manager.ShowAdmobInterstritial(); manager.LevelCompleteAndFailedAds(); ads.ShowBanner(); ads.ShowRewardedVideoAdmob(); ads.UnityRewardedvideo(); });
        Assert.Equal("Unity Ads: rewardedVideo shown", said.Trim());
    }

    [Fact]
    public void LevelEndAdsAlternateAndFallBack()
    {
        AdsIds ads = Boot();
        AdsManager manager = Manager();
        string Next()
        {
            string said = Output(manager.LevelCompleteAndFailedAds);
            // After every turn, an interstitial must be loaded exactly when MobileAds.NoFill is
            // off.
            Assert.True(Field<InterstitialAd>(ads, "interstitialAd").IsLoaded() != MobileAds.NoFill);
            return PlayerPrefs.GetInt("AdsTime") + " " + said.Split('\n').Single(line => line.EndsWith("shown"));
        }
        // AdsTime flips on each call and names the network used: 1 after a Unity video, 0 after an
        // AdMob interstitial. With Unity out of fill, AdMob takes both turns. With AdMob out of
        // fill and a reload that stays empty, Unity takes both. AdsTime alternates throughout.
        Assert.Equal("1 Unity Ads: video shown", Next());
        Assert.Equal("0 AdMob: interstitial inter shown", Next());
        Advertisement.NoFill = true;
        Assert.Equal("1 AdMob: interstitial inter shown", Next());
        Assert.Equal("0 AdMob: interstitial inter shown", Next());
        MobileAds.NoFill = true;
        Advertisement.NoFill = false;
        ads.LoadAndRequestInterstitial();
        Assert.Equal("1 Unity Ads: video shown", Next());
        Assert.Equal("0 Unity Ads: video shown", Next());
    }
}
