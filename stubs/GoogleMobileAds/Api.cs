// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): banner and interstitial keep their loaded/shown/hidden state.
namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder TagForChildDirectedTreatment(bool value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        /// <summary>The last banner made since the scene began.</summary>
        public static BannerView Last { get; private set; }
        public string AdUnitId { get; private set; }
        public AdPosition Position { get; private set; }
        public bool Loaded { get; private set; }
        public bool Visible { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position) { AdUnitId = adUnitId; Position = position; Last = this; }
        public void LoadAd(AdRequest request) { Loaded = true; }
        public void Show() { Visible = true; }
        public void Hide() { Visible = false; }

        internal static void Clear() { Last = null; InterstitialAd.Last = null; }
    }

    public class InterstitialAd
    {
        /// <summary>The last interstitial made since the scene began.</summary>
        public static InterstitialAd Last { get; internal set; }
        public string AdUnitId { get; private set; }
        public int ShownCount { get; private set; }
        bool loaded;

        public InterstitialAd(string adUnitId) { AdUnitId = adUnitId; Last = this; }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        // A loaded interstitial is shown once; it must be loaded again for the next.
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            ShownCount++;
        }
    }
}
