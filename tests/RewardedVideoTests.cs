/*
 * Tests for the rewarded video buttons, with Advertisement.LoadForTest deciding the outcome of the
 * next ad. VideoButton builds a "Hair9" button whose icon switches between the lock and video
 * sprites as an ad becomes ready. The tests then check the unlock, its survival across a scene
 * reload, and the level buttons enabled by MyRewardedVideo.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The rewarded video buttons (RewarededVideo_Canvas, MyRewardedVideo).
public class RewardedVideoTests : GameTest
{
    Button button;
    Image icon;

    // A UI button "Hair9" locked behind a video, its icon showing the video sprite.
    void VideoButton()
    {
        icon = Make("VideoIcon", typeof(Image)).GetComponent<Image>();
        // The icon starts on the "Video" sprite; the assertions expect the lock sprite until an ad
        // is loaded.
        icon.sprite = Resources.Load<Sprite>("Video");
        RewarededVideo_Canvas r = Make("Hair9", typeof(RewarededVideo_Canvas)).GetComponent<RewarededVideo_Canvas>();
        r.videoIcon = icon.gameObject;
        r.lockIcon = Resources.Load<Sprite>("Lock");
        button = r.GetComponent<Button>();
        Host.Frame();
    }

    [Fact]
    public void FinishedAdUnlocksTheButtonForGood()
    {
        VideoButton();
        // Before any ad is loaded the button is locked.
        Assert.False(button.interactable);
        Assert.Equal("Lock", icon.sprite.name);
        Advertisement.LoadForTest(ShowResult.Finished);
        Host.Frame();
        Assert.True(button.interactable);
        Assert.Equal("Video", icon.sprite.name);
        Host.Click(button.gameObject);
        Host.Frame();
        Assert.True(button.interactable);
        // A finished ad destroys the icon, removes the video component and leaves time scale at 1.
        Assert.False(icon);
        Assert.Null(button.GetComponent<RewarededVideo_Canvas>());
        Assert.Equal(1f, Time.timeScale);

        SceneManager.LoadScene(0);
        Host.Frame();
        // Rebuilding the button after a reload must find it already unlocked.
        VideoButton();
        Host.Frame();
        Assert.True(button.interactable);
        Assert.False(icon);
    }

    [Fact]
    public void SkippedOrFailedAdGivesNoReward()
    {
        VideoButton();
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Advertisement.LoadForTest(result);
            Host.Frame();
            Host.Click(button.gameObject);
            Host.Frame();
            // After a skipped or failed ad the button falls back to locked and no reward is stored
            // under "Hair9".
            Assert.False(button.interactable);
            Assert.Equal("Lock", icon.sprite.name);
            Assert.Equal(0, PlayerPrefs.GetInt("Hair9"));
            Assert.Equal(1f, Time.timeScale);
        }
        // Each click showed one ad, so two outcomes give a count of 2.
        Assert.Equal(2, Advertisement.ShownCount);
    }

    [Fact]
    public void LevelFourOpensOnlyOnAFinishedAdAndOkOpensAllLevels()
    {
        Make("VideoB", typeof(SpriteRenderer));
        Make("Lock4", typeof(SpriteRenderer));
        for (int i = 1; i <= 4; i++)
        {
            GameObject level = Make("LevelBtn" + i, typeof(BoxCollider), typeof(tk2dButton));
            // The chained assignment disables both the button and its collider, so only the video
            // code can turn them back on.
            level.GetComponent<tk2dButton>().enabled = level.GetComponent<BoxCollider>().enabled = false;
        }
        MyRewardedVideo video = Make("LevelVideo").AddComponent<MyRewardedVideo>();
        Host.Frame();
        tk2dButton level4 = GameObject.Find("LevelBtn4").GetComponent<tk2dButton>();
        // This first call comes before any ad is loaded; the assertions after the skipped ad cover
        // both calls.
        video.ShowRewardedAd();
        Advertisement.LoadForTest(ShowResult.Skipped);
        video.ShowRewardedAd();
        Assert.False(level4.enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("LavelAddChek"));
        Assert.Equal(1f, GameObject.Find("VideoB").GetComponent<SpriteRenderer>().color.a);
        Advertisement.LoadForTest(ShowResult.Finished);
        video.ShowRewardedAd();
        Assert.True(level4.enabled);
        Assert.Equal(0f, GameObject.Find("Lock4").GetComponent<SpriteRenderer>().material.color.a);

        // OkBtn is reached by message, and afterwards every level button and collider is expected
        // to be enabled.
        video.gameObject.SendMessage("OkBtn");
        Assert.True(GameObject.Find("LevelBtn1").GetComponent<tk2dButton>().enabled);
        Assert.True(GameObject.Find("LevelBtn3").GetComponent<BoxCollider>().enabled);
    }
}
