// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), with only the members that the
// game calls. No network: a requested ad is filled at once, unless a test sets NoFill; showing an
// ad says so on the console and uses it up until the next request.
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        // Set by a test alone, so that requests come back empty.
        public static bool NoFill;

        public static void Initialize(string appId) => System.Console.WriteLine("AdMob: initialised with app id " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        // A loaded banner shows itself.
        public void LoadAd(AdRequest request)
        {
            if (!MobileAds.NoFill)
                Say(true, "loaded at the " + position);
        }

        public void Show() => Say(true, "shown");

        public void Hide() => Say(false, "hidden");

        void Say(bool show, string what)
        {
            shown = show;
            System.Console.WriteLine("AdMob: banner " + adUnitId + " " + what + (shown ? ", on screen" : ", off screen"));
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            loaded = !MobileAds.NoFill;
            System.Console.WriteLine("AdMob: interstitial " + adUnitId + (loaded ? " loaded" : " not filled"));
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
                System.Console.WriteLine("AdMob: interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        string adUnitId;
        bool loaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = !MobileAds.NoFill;
            System.Console.WriteLine("AdMob: rewarded video " + adUnitId + (loaded ? " loaded" : " not filled"));
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
                System.Console.WriteLine("AdMob: rewarded video " + adUnitId + " shown");
            loaded = false;
        }
    }
}
