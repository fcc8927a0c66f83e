// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), with only the members that the game
// calls. No network: an ad is ready at once, unless a test sets NoFill, and the SDK fetches the
// next one itself after each show; showing says so on the console and reports Finished.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Set by a test alone, so that no ad is ready.
        public static bool NoFill;

        public static bool IsReady() => IsReady("video");

        public static bool IsReady(string placementId) => !NoFill;

        public static void Show() => Show("video", null);

        public static void Show(string placementId, ShowOptions options)
        {
            System.Console.WriteLine("Unity Ads: " + placementId + " shown");
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
