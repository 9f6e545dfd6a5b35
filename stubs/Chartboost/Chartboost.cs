// Stand-in for the Chartboost SDK (ChartboostSDK): remembers which locations were cached and shown.
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
        CBLocation() { }
    }

    public static class Chartboost
    {
        public static readonly List<CBLocation> Cached = new List<CBLocation>();
        public static readonly List<CBLocation> Shown = new List<CBLocation>();
        public static void cacheInterstitial(CBLocation location) { Cached.Add(location); }
        /// <summary>
        /// This stub only records the location; the real SDK displays an interstitial.
        /// </summary>
        public static void showInterstitial(CBLocation location) { Shown.Add(location); }
        internal static void Clear() { Cached.Clear(); Shown.Clear(); }
    }
}
