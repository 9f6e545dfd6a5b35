using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour
{
    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;

    [Space(8)]
    public string PSInterstitialID = string.Empty;

    [Space(8)]
    public string PSUnityID = string.Empty;

    [Space(20)]
    public string GooglePackage = string.Empty;

    [Header("Apple Ad Id's")]

    [Space(8)]
    public string APBannerID = string.Empty;

    [Space(8)]
    public string APInterstitialID = string.Empty;

    [Space(8)]
    public string APUnityID = string.Empty;

    [Space(8)]
    public string AppleURL = string.Empty;

    [Space(20)]
    public AMPosition BannerPosition;
    [Space(20)]
    public AccountName GameAccount;
    static string AMBannerLoc = null;
    static string AMInterstitialLoc = null;
    static string AndroidUnityIDLoc = null;
    static string IOSUnityIDLoc = null;
    static string AppleUrlLoc = null;
    static string BannerPosLoc = null;
    static string GooglePackageLoc = null;
    static string AccountNameLoc = null;
    public bool IOSBannerTest;
    static bool BannerTestLoc;

    public static bool FirstTimeFlag;

    public static BannerView banner;
    public static InterstitialAd interstitial;
    // Use this for initialization
    void Start()
    {
        if (!FirstTimeFlag)
        {
            FirstTimeFlag = true;

            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();
#if UNITY_IPHONE
            AMBannerLoc = APBannerID;
            AMInterstitialLoc = APInterstitialID;
            IOSUnityIDLoc = APUnityID;
            AppleUrlLoc = AppleURL;
#else
            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;
            GooglePackageLoc = GooglePackage;
#endif

            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost();


        }
    }

    #region Admob

    static void InitializeAdmobBanner()
    {
        if (BannerPosLoc.Equals("Top"))
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
        }
        banner.LoadAd(createAdRequest());
        banner.Show();
    }

    public static void InitializeAdmobInterstitial()
    {
        interstitial = new InterstitialAd(AMInterstitialLoc);
        interstitial.LoadAd(createAdRequest());
    }

    public static void ShowAdmobInterstitial()
    {
        interstitial.Show();
    }

    private static AdRequest createAdRequest()
    {
        return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
    }

    public static void VisibleAdmob()
    {
        banner.Show();
    }

    public static void HideAdmob()
    {
        banner.Hide();
    }

    #endregion

    #region UnityAds
    public void InitializeUnityAds()
    {
        string Uid = null;

#if UNITY_IPHONE
		Uid = IOSUnityIDLoc;
#elif UNITY_ANDROID
        Uid = AndroidUnityIDLoc;
#endif

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(Uid);
        }

    }

    public static void ShowUnityAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }

    #endregion

    #region Chartboost

    void InitializeChartboost()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }
    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    #endregion

    #region RateUs

    public static void RateUs()
    {

        if (!GameManager.Instance.b_ExitDialogEnable)
        {
#if UNITY_IPHONE
			
#elif UNITY_ANDROID
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
#endif
        }
    }


    #endregion

    #region LoadMoreFun

    public static void LoadMoreFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
#if UNITY_IPHONE
			

#elif UNITY_ANDROID

            if (AccountNameLoc.Equals("JalvaNex"))
                Application.OpenURL("market://search?q=pub:Sample Publisher A");
            else if (AccountNameLoc.Equals("DorralorStudio"))
                Application.OpenURL("market://search?q=pub:Sample Publisher B");
            else if (AccountNameLoc.Equals("BrameFen"))
                Application.OpenURL("market://search?q=pub:Sample Publisher C");
            else if (AccountNameLoc.Equals("TalriZa"))
                Application.OpenURL("market://search?q=pub:Sample Publisher D");
            else if (AccountNameLoc.Equals("BrataLio"))
                Application.OpenURL("market://search?q=pub:Sample Publisher E");
            else if (AccountNameLoc.Equals("SelvaLin"))
                Application.OpenURL("market://search?q=pub:Sample Publisher F");
            else if (AccountNameLoc.Equals("RenbeBex"))
                Application.OpenURL("market://search?q=pub:Sample Publisher G");
#endif
        }
    }

    #endregion

}

public enum AMPosition
{
    Top,
    Bottom
}

public enum AccountName
{
    JalvaNex,
    DorralorStudio,
    BrameFen,
    TalriZa,
    BrataLio,
    SelvaLin,
    RenbeBex
}
