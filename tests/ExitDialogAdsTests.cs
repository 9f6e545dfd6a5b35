/*
 * Checks the exit dialog over the main menu and the ads manager, and how the two meet.
 * ExitDialogTests builds PlayBtn, RateBtn and the dialog, opens it with Escape and checks where it
 * slides, that the menu buttons and their colliders are switched off with GameManager's
 * b_ExitDialogEnable set, and that No and Rate close it while Yes quits. TsAdsManagerTests fills
 * in the manager's ad IDs, banner position and account, runs one frame, and reads what it set up
 * through the static ad classes. The Dialog and Escape helpers are internal so the last ads test
 * can open the dialog before calling the store links.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The exit dialog (ExitDialog over the main menu's PlayBtn and RateBtn).
public class ExitDialogTests : GameTest
{
    internal static GameObject Dialog()
    {
        Make("PlayBtn", typeof(BoxCollider), typeof(tk2dButton));
        Make("RateBtn", typeof(BoxCollider), typeof(tk2dButton));
        GameObject dialog = Make("ExitDialog");
        dialog.AddComponent<ExitDialog>();
        return dialog;
    }

    // The player presses Escape (Android's back key) and holds it while the dialog slides in.
    internal static void Escape()
    {
        // The key is held for half a second, the time the dialog takes to slide in, then released,
        // with one more frame to see the release.
        Host.SetKey(KeyCode.Escape, true);
        Host.Run(0.5f);
        Host.SetKey(KeyCode.Escape, false);
        Host.Frame();
    }

    static void AssertMenuUsable(bool usable)
    {
        foreach (string name in new[] { "PlayBtn", "RateBtn" })
        {
            Assert.Equal(usable, GameObject.Find(name).GetComponent<tk2dButton>().enabled);
            Assert.Equal(usable, GameObject.Find(name).GetComponent<BoxCollider>().enabled);
        }
        // The GameManager flag is the reverse of the menu state: set while the dialog is up.
        Assert.Equal(!usable, GameManager.Instance.b_ExitDialogEnable);
    }

    [Fact]
    public void EscapeOpensTheDialogOverTheMenuAndNoClosesIt()
    {
        GameObject dialog = Dialog();
        tk2dButton no = Make("BtnNo", typeof(tk2dButton)).GetComponent<tk2dButton>();
        no.targetObject = dialog;
        no.messageName = "BtnNo";
        Escape();
        // Open, the dialog sits at (0, 0, -0.79); closed, it slides away to x = 10.
        Assert.Equal(new Vector3(0, 0, -0.79f), dialog.transform.position);
        AssertMenuUsable(false);

        Host.Click(no.gameObject);
        Host.Run(0.5f);
        Assert.Equal(new Vector3(10, 0, -0.79f), dialog.transform.position);
        AssertMenuUsable(true);
    }

    [Fact]
    public void RateReopensTheMenuAndSlidesAwayAndYesQuits()
    {
        GameObject dialog = Dialog();
        Escape();
        // SendMessage calls the handler by name, as a tk2dButton click would.
        dialog.SendMessage("BtnRate");
        Host.Run(0.5f);
        AssertMenuUsable(true);
        Assert.Equal(new Vector3(10, 0, -0.79f), dialog.transform.position);
        Assert.False(Host.HasQuit);
        dialog.SendMessage("BtnYes");
        Assert.True(Host.HasQuit);
    }
}

// The ads manager (TsAdsManager, on the main menu).
public class TsAdsManagerTests : GameTest
{
    static void StartManager(AMPosition position, AccountName account)
    {
        TsAdsManager ads = Make("AdsManager").AddComponent<TsAdsManager>();
        ads.PSBannerID = "banner";
        ads.PSInterstitialID = "interstitial";
        ads.PSUnityID = "unity";
        ads.GooglePackage = "com.sample.hairsalon";
        ads.BannerPosition = position;
        ads.GameAccount = account;
        // One frame runs the manager's start-up with the values above.
        Host.Frame();
    }

    [Fact]
    public void FirstStartSetsUpEveryNetworkAndItsCallsReachThem()
    {
        StartManager(AMPosition.Top, AccountName.TalriZa);
        BannerView banner = BannerView.Last;
        // A tuple compares the unit, position, loaded and visible state of the banner in one
        // assertion.
        Assert.Equal(("banner", AdPosition.Top, true, true), (banner.AdUnitId, banner.Position, banner.Loaded, banner.Visible));
        Assert.Equal("interstitial", InterstitialAd.Last.AdUnitId);
        Assert.True(InterstitialAd.Last.IsLoaded());
        Assert.Equal("unity", Advertisement.gameId);
        Assert.Equal(new[] { CBLocation.Default }, Chartboost.Cached);

        Advertisement.LoadForTest(ShowResult.Finished);
        // With a Unity ad loaded, ShowUnityAd shows it and leaves the interstitial unshown; the
        // third test covers the case with none ready.
        TsAdsManager.ShowUnityAd();
        Assert.Equal(1, Advertisement.ShownCount);
        Assert.Equal(0, InterstitialAd.Last.ShownCount);
        TsAdsManager.ShowChartboost();
        Assert.Equal(new[] { CBLocation.Default }, Chartboost.Shown);
        TsAdsManager.HideAdmob();
        Assert.False(banner.Visible);
        TsAdsManager.VisibleAdmob();
        Assert.True(banner.Visible);
        TsAdsManager.LoadMoreFun();
        Assert.Equal("market://search?q=pub:Sample Publisher D", Host.OpenedURL);
        TsAdsManager.RateUs();
        // The GooglePackage set in StartManager becomes the id of the store page RateUs opens.
        Assert.Equal("market://details?id=com.sample.hairsalon", Host.OpenedURL);
    }

    [Fact]
    public void BannerGoesToTheBottomUnlessTopAndASecondStartSetsNothingUp()
    {
        StartManager(AMPosition.Bottom, AccountName.JalvaNex);
        BannerView banner = BannerView.Last;
        InterstitialAd interstitial = InterstitialAd.Last;
        Assert.Equal(AdPosition.Bottom, banner.Position);

        StartManager(AMPosition.Top, AccountName.RenbeBex); // back in the main menu
        // The second start makes no new banner or interstitial and caches Chartboost only once.
        Assert.Same(banner, BannerView.Last);
        Assert.Same(interstitial, InterstitialAd.Last);
        Assert.Single(Chartboost.Cached);
        TsAdsManager.LoadMoreFun();
        // The store search follows the account of the manager started last: RenbeBex gives
        // publisher A, though the first start used JalvaNex.
        Assert.Equal("market://search?q=pub:Sample Publisher A", Host.OpenedURL);
    }

    [Fact]
    public void WithNoUnityAdReadyTheAdmobInterstitialShows()
    {
        StartManager(AMPosition.Top, AccountName.JalvaNex);
        TsAdsManager.ShowUnityAd();
        Assert.Equal(0, Advertisement.ShownCount);
        Assert.Equal(1, InterstitialAd.Last.ShownCount);
    }

    [Fact]
    public void StorePagesStayShutWhileTheExitDialogIsUp()
    {
        StartManager(AMPosition.Top, AccountName.JalvaNex);
        ExitDialogTests.Dialog();
        ExitDialogTests.Escape();
        TsAdsManager.LoadMoreFun();
        TsAdsManager.RateUs();
        // Neither store link opens while the dialog is up, so OpenedURL stays null for the whole
        // test.
        Assert.Null(Host.OpenedURL);
    }
}
