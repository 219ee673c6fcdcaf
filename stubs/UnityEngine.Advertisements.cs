// Stand-in for Unity Ads (UnityEngine.Advertisements): initialises at once, is always ready and reports
// every ad as watched to the end (ShowResult.Finished) at once. No ad is shown.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static void Initialize(string gameId) { isInitialized = true; }
        public static bool IsReady() { return true; }
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Ad shown: " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
