/*
 * Builds the main menu scene by hand: MainMenu and TsAdsManager share one object, the tk2d Play
 * and Rate buttons send Play and Rate to it, and the title, body and trail objects are the ones it
 * animates. One fact follows the intro's timing and both buttons; the other checks that Rate opens
 * nothing while GameManager's exit-dialog flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The main menu (MainMenu with TsAdsManager, scene 0).
public class MainMenuTests : GameTest
{
    GameObject menu, title, play, rate, particles;

    void BuildMenu()
    {
        title = Make("Title", typeof(SpriteRenderer), typeof(Animator));
        Make("Body", typeof(Animator));
        particles = Make("RateParticles", typeof(TrailRenderer), typeof(Animator));
        Make("T1", typeof(TrailRenderer));
        menu = Make("MainMenu");
        // The store link is built from GooglePackage; the test expects the package id at the end
        // of the opened URL.
        menu.AddComponent<TsAdsManager>().GooglePackage = "com.sample.hairsalon";
        menu.AddComponent<MainMenu>();
        play = Make("PlayBtn", typeof(Animator), typeof(BoxCollider), typeof(tk2dButton));
        rate = Make("RateBtn", typeof(BoxCollider), typeof(tk2dButton));
        play.GetComponent<tk2dButton>().targetObject = rate.GetComponent<tk2dButton>().targetObject = menu;
        play.GetComponent<tk2dButton>().messageName = "Play";
        rate.GetComponent<tk2dButton>().messageName = "Rate";
        // Both buttons start off screen at (-8, -2) and are expected at their own spots by 3 s.
        play.transform.localPosition = rate.transform.localPosition = new Vector3(-8, -2, 0);
    }

    [Fact]
    public void TitleFadesInButtonsArriveAndTheyOpenTheStoreAndPlay()
    {
        BuildMenu();
        Host.Frame();
        Assert.Equal(0f, title.GetComponent<SpriteRenderer>().material.color.a);
        Assert.False(particles.GetComponent<TrailRenderer>().enabled);
        // After 1 s the title is partway in; by 3 s its alpha is 1 and the trails are on.
        Host.Run(1);
        float midFade = title.GetComponent<SpriteRenderer>().material.color.a;
        Assert.InRange(midFade, 0.01f, 1.5f);
        Host.Run(2);
        Assert.Equal(1f, title.GetComponent<SpriteRenderer>().material.color.a, 3);
        Assert.Equal(new Vector3(-2.325932f, -1.741998f, 0), play.transform.position);
        Assert.Equal(new Vector3(-2.246319f, -3.307707f, 0), rate.transform.position);
        Assert.True(particles.GetComponent<TrailRenderer>().enabled);

        Host.Click(rate);
        Assert.Equal("market://details?id=com.sample.hairsalon", Host.OpenedURL);
        Host.Click(play);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void StorePageStaysShutWhileTheExitDialogIsUp()
    {
        BuildMenu();
        Make("ExitDialog").AddComponent<ExitDialog>();
        Host.Run(3);
        // Escape held for one frame raises the exit-dialog flag; with the flag set, Rate opens
        // nothing and OpenedURL stays null.
        Host.SetKey(KeyCode.Escape, true);
        Host.Frame();
        Assert.True(GameManager.Instance.b_ExitDialogEnable);
        menu.SendMessage("Rate");
        Assert.Null(Host.OpenedURL);
    }
}
