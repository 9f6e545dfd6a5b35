/*
 * Runs the customer-arrival scene and the loading screen through the Host frame loop and checks
 * what the player would see. Scene1Tests builds scene 1 by hand, lets simulated time pass and
 * reads the customer counter in GameManager, the girl's walk, the camera, the footstep sound and
 * the hairstyle buttons, then clicks one to reach LoadingScene. LoadingSceneTests starts a load
 * with the static LoadingScene.LoadScene, waits a frame for the switch, and only then builds the
 * loader, bar and text, so they belong to the new scene rather than the one being left. The game
 * state a test sets, such as GameManager.Instance.customer, must be set before the scene is built,
 * because the scene reads it on its first frame.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Customer arrival and hairstyle choice (Scene1, scene 1).
public class Scene1Tests : GameTest
{
    // Scene 1's objects, each hairstyle button calling HairSelect(n); the ads manager came up in the main menu.
    static void BuildScene1()
    {
        Make("AdsManager").AddComponent<TsAdsManager>();
        Scene1 scene1 = Make("Scene1").AddComponent<Scene1>();
        for (int i = 1; i <= 3; i++)
        {
            int n = i;
            // The copy gives each listener its own value: capturing i itself would hand all three
            // buttons 4, the value i holds once the loop ends.
            Make("hairstyle" + i, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => scene1.HairSelect(n));
            // Every girl starts off screen at (-9, 0.34); the second test shows a girl who is not
            // called stays there.
            Make("Girl" + i, typeof(Animator)).transform.position = new Vector3(-9, 0.34f, 0);
        }
        Make("Foot", typeof(AudioSource));
        Make("Door1");
        Make("tk2dCamera");
    }

    static bool Unlocked(int n) { return GameObject.Find("hairstyle" + n).GetComponent<Button>().interactable; }
    static bool FootPlaying() { return GameObject.Find("Foot").GetComponent<AudioSource>().isPlaying; }

    [Fact]
    public void CustomerWalksInAndAHairstyleLeadsToTheLoadingScreen()
    {
        BuildScene1();
        Host.Frame();
        // From a fresh GameManager the first frame sets customer to 2, so Girl2 walks in, and the
        // later hairstyles stay locked while she does.
        Assert.Equal(2, GameManager.Instance.customer);
        Assert.False(Unlocked(2));
        Assert.True(FootPlaying());

        // Nine seconds is past the whole walk-in; the second test puts the unlock between 7.5 and
        // 8 seconds.
        Host.Run(9);
        GameObject girl = GameObject.Find("Girl2");
        Assert.Equal(new Vector3(1.46f, -0.72f, 0), girl.transform.position);
        Assert.Equal(3.73f, GameObject.Find("tk2dCamera").transform.position.x);
        Assert.False(girl.GetComponent<Animator>().enabled);
        Assert.False(FootPlaying());
        Assert.True(Unlocked(1) && Unlocked(2) && Unlocked(3));

        Button hairstyle2 = GameObject.Find("hairstyle2").GetComponent<Button>();
        Host.Click(hairstyle2.gameObject);
        // InterstitialAd.Last is the ad TsAdsManager set up when BuildScene1 made it, so the click
        // shows the manager's own interstitial once.
        Assert.Equal(1, InterstitialAd.Last.ShownCount);
        Assert.False(hairstyle2.interactable);
        Assert.Equal(2, GameManager.Instance.HairStyle);
        Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AfterTheThirdCustomerTheFirstComesAndTheButtonsWaitForTheWholeWalkIn()
    {
        // Set before the scene is built so Scene1 reads it on its first frame; 3 is the last
        // customer, and the counter goes back to 1.
        GameManager.Instance.customer = 3;
        BuildScene1();
        Host.Run(7.5f);
        Assert.Equal(1, GameManager.Instance.customer);
        Assert.Equal(-0.72f, GameObject.Find("Girl1").transform.position.y);
        Assert.Equal(new Vector3(-9, 0.34f, 0), GameObject.Find("Girl3").transform.position);
        // At 7.5 seconds the camera is still panning, somewhere short of the 3.73 it ends at in
        // the first test.
        Assert.InRange(GameObject.Find("tk2dCamera").transform.position.x, 1f, 3.7f);
        Assert.False(Unlocked(1) || Unlocked(2) || Unlocked(3));

        Host.Run(0.5f);
        Assert.True(Unlocked(1) && Unlocked(2) && Unlocked(3));
    }
}

// The loading screen (LoadingScene).
public class LoadingSceneTests : GameTest
{
    // LoadingScene.LoadScene(number) opens the loading screen, whose bar and text the test then builds.
    static LoadingScene OpenLoader(int number)
    {
        LoadingScene.LoadScene(number);
        Host.Frame();
        Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
        LoadingScene loader = Make("LoadingScreen").AddComponent<LoadingScene>();
        GameObject bar = Make("LoadingBar", typeof(Image)), text = Make("Percentage", typeof(Text));
        // Parented under the loader so the bar and text go with its object, as children do in
        // Unity when that object is kept across loads.
        bar.transform.parent = text.transform.parent = loader.transform;
        loader.LoadingBar = bar.GetComponent<Image>();
        loader.percentageText = text.GetComponent<Text>();
        return loader;
    }

    [Fact]
    public void BarFillsWithItsPercentageThenTheChosenSceneLoads()
    {
        LoadingScene loader = OpenLoader(2);
        Host.Run(1);
        // One second in, the bar stands at 0.6, which the text shows as 60%, and the load has not
        // happened yet.
        Assert.Equal(0.6f, loader.LoadingBar.fillAmount, 3);
        Assert.Equal("Loading: 60%", loader.percentageText.text);
        Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);

        Host.Run(1);
        Assert.Equal("Loading: 100%", loader.percentageText.text);
        // By two seconds the bar is full and number 2 has loaded the scene named Scene2.
        Assert.Equal("Scene2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheTargetLoadsOnceThoughTheLoaderKeepsRunning()
    {
        // Number 100 ends in the scene named 1.MainScene, as the next assertion checks.
        LoadingScene loader = OpenLoader(100);
        Object.DontDestroyOnLoad(loader.gameObject); // as while an async load is under way
        Host.Run(2);
        Assert.Equal("1.MainScene", SceneManager.GetActiveScene().name);
        // A later load of scene 0 must stay: a kept loader that loaded its target a second time
        // would replace it within this second.
        SceneManager.LoadScene(0);
        Host.Run(1);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}
