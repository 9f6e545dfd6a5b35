// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad is ready until a test's own call loads one.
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
        static ShowResult? loaded;
        public static bool isSupported { get { return true; } }
        public static string gameId { get; private set; }
        /// <summary>How many ads were shown since the scene began.</summary>
        public static int ShownCount { get; private set; }

        public static void Initialize(string id) { gameId = id; }
        public static bool IsReady() { return loaded != null; }
        public static bool IsReady(string placementId) { return loaded != null; }
        public static void Show() { Show(null, null); }

        // Shows the loaded ad: the result chosen when it was loaded goes to the callback.
        public static void Show(string placementId, ShowOptions options)
        {
            if (loaded == null) return;
            ShowResult result = loaded.Value;
            loaded = null;
            ShownCount++;
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }

        /// <summary>A test's own call: makes one ad ready, which ends with the given result when shown.</summary>
        public static void LoadForTest(ShowResult result) { loaded = result; }

        internal static void Clear() { loaded = null; gameId = null; ShownCount = 0; }
    }
}
