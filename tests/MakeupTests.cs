/*
 * Tests the makeup and dress-up scenes and the Painting script. BuildMakeup and BuildDressUp
 * create by name every object their controllers use, fill the controllers' public fields, and wire
 * UI buttons to controller methods the way the scene does. Rub drives a DragMakeup tool: it
 * presses the tool, drags it to and fro over its target until the component is removed, and
 * records the target's sprite and alpha after each drag. GameManager carries the chosen colours
 * and items from makeup into dress-up, and the dress-up body is kept across scene loads, so the
 * tests set or read both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Makeup (Makeup, DragMakeup, scene 9), face painting (Painting), dress up (DressUp, scene 10).
public class MakeupTests : GameTest
{
    Makeup makeup;
    DressUp dress;
    GameObject boxs, body;

    static GameObject Find(string name) { return GameObject.Find(name); }
    static Button Btn(string name) { return Find(name).GetComponent<Button>(); }
    static SpriteRenderer Sr(string name) { return Find(name).GetComponent<SpriteRenderer>(); }
    /// <summary>
    /// A bare RectTransform that serves as a ScrollRect content panel; the tests expect it to
    /// become Grid2's content when its tab opens.
    /// </summary>
    static RectTransform Content(string name) { return (RectTransform)Make(name, typeof(RectTransform)).transform; }

    static GameObject UiButton(string name, UnityAction click, GameObject parent = null)
    {
        GameObject b = Make(name, typeof(Image), typeof(Button));
        // parent is optional; the Shade and LipStick buttons go under their tab panels so that
        // opening a tab shows them.
        if (parent) b.transform.parent = parent.transform;
        if (click != null) b.GetComponent<Button>().onClick.AddListener(click);
        return b;
    }

    static GameObject At(GameObject go, float x, float y)
    {
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static void Sprites(params string[] names)
    {
        foreach (string n in names) Make(n, typeof(SpriteRenderer));
    }

    static void NextBtn(GameObject target)
    {
        // NextBtn waits at x 5 until every task is done.
        GameObject next = At(Make("NextBtn", typeof(SpriteRenderer), typeof(BoxCollider), typeof(tk2dButton)), 5, -2);
        next.GetComponent<tk2dButton>().targetObject = target;
        next.GetComponent<tk2dButton>().messageName = "NextScene";
    }

    // Scene 9 as the Inspector wires it: Kit1/Kit2 open the cheek and lipstick tabs, ShadeNCover and LipStickBtnN pick a
    // colour, Video1/Video2 ask for a rewarded ad.
    void BuildMakeup()
    {
        Sounds();
        Make("body1");
        Sprites("Arrow", "EarRings", "LipsF", "Lense", "Hair", "Brush", "LipStick");
        At(Make("CheekShade1", typeof(SpriteRenderer)), -0.5f, 0.8f);
        // Lips starts with the sprite loaded from Resources, so the rub can be traced from "Lips"
        // to "Lips4".
        At(Make("Lips", typeof(SpriteRenderer)), -0.46f, 0.2f).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Lips");
        Make("Grid2", typeof(ScrollRect));
        GameObject mk = Make("Makeup");
        makeup = mk.AddComponent<Makeup>();
        makeup.Shader = Make("Shaders");
        makeup.LipStick = Make("LipSticks");
        makeup.Hairs = Make("Hairs");
        makeup.EarRing = Make("EarRingPanel");
        makeup.Lense = Make("Lenses");
        makeup.ShaderCont = Content("ShaderCont");
        makeup.LipStickCont = Content("LipStickCont");
        boxs = makeup.Boxs = Make("Boxs");
        // Boxs starts hidden; clicking a video button is expected to show it.
        boxs.SetActive(false);
        NextBtn(mk);
        UiButton("Kit1", makeup.ShadersBtn);
        UiButton("Kit2", makeup.LipStickBtn);
        for (int i = 1; i <= 10; i++)
        {
            // Copied so that each lambda keeps its own number; capturing i would give every button
            // the loop's final value, 11.
            int n = i;
            UiButton("Shade" + n + "Cover", () => makeup.GridShaderBtn(n), makeup.Shader);
            UiButton("LipStickBtn" + n, () => makeup.GridLipStickBtn(n), makeup.LipStick);
        }
        UiButton("Video1", () => makeup.ShowRewardedAd(1));
        UiButton("Video2", () => makeup.ShowRewardedAd(2));
        // The reward buttons get no listener; only their interactable state is checked.
        UiButton("HairBtn9", null);
        UiButton("HairBtn10", null);
    }

    // Presses the tool where it is and rubs it to and fro over the target until the tool lets go; returns the target's
    // sprite name and alpha after each drag.
    static List<KeyValuePair<string, float>> Rub(string tool, string target)
    {
        GameObject t = Find(tool);
        SpriteRenderer on = Sr(target);
        List<KeyValuePair<string, float>> seen = new List<KeyValuePair<string, float>>();
        Host.Press(t, t.transform.position);
        // 1000 is only a guard; the loop ends as soon as DragMakeup is removed.
        for (int i = 0; i < 1000 && t.GetComponent<DragMakeup>() != null; i++)
        {
            // The x offset alternates between 0 and 0.1, so successive drags land on different
            // points over the target.
            Host.DragTo(on.transform.position + new Vector3(i % 2 * 0.1f, 0, 0));
            seen.Add(new KeyValuePair<string, float>(on.sprite == null ? null : on.sprite.name, on.color.a));
        }
        Host.Release();
        return seen;
    }

    [Fact]
    public void FiveMakeupTasksBringNextButtonWhichLoadsDressUp()
    {
        BuildMakeup();
        Host.Frame();
        Host.Click(Find("Kit1"));
        Assert.True(makeup.Shader.activeSelf);
        Assert.False(makeup.LipStick.activeSelf);
        Assert.Same(makeup.ShaderCont, Find("Grid2").GetComponent<ScrollRect>().content);
        // Picking a shade locks Kit1 until the cheek task ends.
        Host.Click(Find("Shade3Cover"));
        Assert.False(Btn("Kit1").interactable);
        Host.Run(1.5f);
        Rub("Brush", "CheekShade1");
        Assert.Equal("CheekShade3", Sr("CheekShade1").sprite.name);
        // The rub ends with the cheek on the third shade at an alpha of about 1, and
        // GameManager.brushesClr holds 3 for dress-up.
        Assert.InRange(Sr("CheekShade1").color.a, 1, 1.02f);
        Assert.Equal(3, GameManager.Instance.brushesClr);
        Host.Run(1);
        // One second after release the brush is back home and Kit1 unlocks.
        Assert.Equal(new Vector3(-4.09f, -1.12f, 0), Find("Brush").transform.localPosition);
        Assert.True(Btn("Kit1").interactable);

        // Lens, ring and hair are picked directly; with the cheek that makes four tasks, and
        // NextBtn stays at x 5 until the fifth.
        makeup.GridLenseBtn(2);
        makeup.GridRingBtn(3);
        makeup.GridHairBtn(4);
        Assert.Equal("HairDeco4", Sr("Hair").sprite.name);
        Host.Run(1.5f);
        Assert.Equal(5f, Find("NextBtn").transform.position.x);

        Host.Click(Find("Kit2"));
        Assert.True(makeup.LipStick.activeSelf);
        Assert.False(makeup.Shader.activeSelf);
        Host.Click(Find("LipStickBtn4"));
        Host.Run(1.5f);
        List<KeyValuePair<string, float>> lips = Rub("LipStick", "Lips");
        // turn is the first drag whose sprite is Lips4; more than 100 drags with plain Lips must
        // come before it.
        int turn = lips.FindIndex(s => s.Key == "Lips4");
        Assert.True(turn > 100 && lips.GetRange(0, turn).TrueForAll(s => s.Key == "Lips"));
        // Just before the swap the alpha is at or below 0 and just after it under 0.05, so the
        // lips fade out, swap sprite and fade back up to about 1.
        Assert.True(lips[turn - 1].Value <= 0 && lips[turn].Value < 0.05f);
        Assert.Equal("Lips4", lips[lips.Count - 1].Key);
        Assert.InRange(lips[lips.Count - 1].Value, 1, 1.02f);
        Assert.Equal("Lips4", Sr("LipsF").sprite.name);
        Host.Run(1.5f);
        Assert.Equal(new Vector3(-5.66f, -0.6f, 0), Find("LipStick").transform.localPosition);
        // The fifth task brings NextBtn to (0.94, -1.48), and its click loads scene 10.
        Assert.Equal(new Vector3(0.94f, -1.48f, 0), Find("NextBtn").transform.position);
        Host.Click(Find("NextBtn"));
        Assert.Equal(10, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void BrushOffTheCheekShadesNothingAndGoesBackOnRelease()
    {
        BuildMakeup();
        Host.Frame();
        Host.Click(Find("Kit1"));
        Host.Click(Find("Shade2Cover"));
        Host.Run(1.5f);
        GameObject brush = Find("Brush");
        Host.Press(brush, brush.transform.position);
        for (int i = 0; i < 20; i++) Host.DragTo(new Vector3(2 + i % 2, 2, 0));
        Host.Release();
        // Rubbed away from the cheek, the brush changes nothing: alpha 0, brushesClr 0, and on
        // release it returns to (-1.12, -0.98) still holding DragMakeup.
        Assert.Equal(0f, Sr("CheekShade1").color.a);
        Assert.Equal(0, GameManager.Instance.brushesClr);
        Assert.Equal(new Vector3(-1.12f, -0.98f, 0), brush.transform.localPosition);
        Assert.NotNull(brush.GetComponent<DragMakeup>());
    }

    // Shared by Makeup (Video1/HairBtn9, Video2/HairBtn10) and DressUp (Vid1/Dress9B, Vid2/Dress10B).
    void RewardNeedsAFinishedAdThenStays(Action build, string video, string reward, string other)
    {
        build();
        Host.Frame();
        Host.Click(Find(video));
        Assert.True(boxs.activeSelf);
        Assert.False(Btn(reward).interactable);
        // A skipped ad leaves the reward locked and the PlayerPrefs key named after the video
        // button at 0.
        Advertisement.LoadForTest(ShowResult.Skipped);
        Host.Click(Find(video));
        Assert.False(Btn(reward).interactable);
        Assert.Equal(0, PlayerPrefs.GetInt(video));
        Advertisement.LoadForTest(ShowResult.Finished);
        // A finished ad unlocks the reward and hides the video button's image.
        Host.Click(Find(video));
        Assert.True(Btn(reward).interactable);
        Assert.Equal(0f, Find(video).GetComponent<Image>().color.a);

        // Reloading and rebuilding shows the unlock outlives the scene: a reward forced off is on
        // again after the next frame, the video button is disabled and the other reward stays
        // locked.
        SceneManager.LoadScene(0);
        Host.Frame();
        build();
        Btn(reward).interactable = false;
        Host.Frame();
        Assert.True(Btn(reward).interactable);
        Assert.False(Btn(video).enabled);
        Assert.False(Btn(other).interactable);
    }

    [Fact]
    public void MakeupHairRewardUnlocksOnlyWithAnAdAndStaysUnlocked()
    {
        RewardNeedsAFinishedAdThenStays(BuildMakeup, "Video2", "HairBtn10", "HairBtn9");
    }

    [Fact]
    public void DressRewardUnlocksOnlyWithAnAdAndStaysUnlocked()
    {
        RewardNeedsAFinishedAdThenStays(BuildDressUp, "Vid1", "Dress9B", "Dress10B");
    }

    // Face painting: a sprite of blue pixels on a 1 x 1 collider centred at (at, 0).
    SpriteRenderer Face(float at = 0)
    {
        GameObject face = At(Make("Face", typeof(SpriteRenderer), typeof(CircleCollider2D)), at, 0);
        Painting p = face.AddComponent<Painting>();
        // The asserts treat radius as pixels: with a 100-pixel sprite one unit wide and pivoted at
        // its centre, a local hit at (0.25, -0.25) lands on pixel (75, 25).
        p.radius = 5;
        p.InitialColor = new Color(1, 0, 0, 1);
        Texture2D tex = new Texture2D(100, 100);
        for (int x = 0; x < 100; x++)
            for (int y = 0; y < 100; y++) tex.SetPixel(x, y, new Color(0, 0, 1, 1));
        SpriteRenderer sr = face.GetComponent<SpriteRenderer>();
        sr.sprite = Sprite.Create(tex, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
        sr.sprite.name = "Face1";
        return sr;
    }

    [Fact]
    public void HeldMousePaintsADiscAroundTheHitPoint()
    {
        SpriteRenderer face = Face();
        SpriteRenderer other = Face(3);
        Sprite untouched = other.sprite;
        // From pixel (75, 25), pixel (78, 29) is 5 pixels away and turns red, (81, 25) is 6 away
        // and stays blue, and the far corner (0, 99) is untouched.
        Host.Press(face.gameObject, new Vector3(0.25f, -0.25f, 0));
        Host.Frame();
        // The second face, 3 units away, keeps its very sprite object, so only the face under the
        // hit is painted.
        Assert.Same(untouched, other.sprite);
        Texture2D t = face.sprite.texture;
        Assert.Equal("Face1", face.sprite.name);
        Assert.Equal(1f, t.GetPixel(75, 25).r);
        Assert.Equal(1f, t.GetPixel(78, 29).r);
        Assert.Equal(0f, t.GetPixel(81, 25).r);
        Assert.Equal(1f, t.GetPixel(81, 25).b);
        Assert.Equal(1f, t.GetPixel(0, 99).b);
    }

    [Fact]
    public void NothingIsPaintedWithTheMouseUpOrOffTheCollider()
    {
        SpriteRenderer face = Face();
        Sprite before = face.sprite;
        // A frame with the mouse up paints nothing, and neither does a press at (0.8, 0), which is
        // off the collider.
        Host.Frame();
        Host.Press(face.gameObject, new Vector3(0.8f, 0, 0));
        Host.Frame();
        Assert.Same(before, face.sprite);
    }

    // Scene 10: body1 comes kept from the earlier scenes; the tabs and end buttons wait off screen.
    void BuildDressUp()
    {
        Sounds();
        body = Make("body1");
        // Kept across scene loads; Home is expected to destroy it.
        UnityEngine.Object.DontDestroyOnLoad(body);
        Sprites("Purse", "Crown", "CheekShade1", "Lips", "EarRings", "Lense", "Hair", "Dresses", "Shoes");
        Make("TaskP");
        Make("Grid2", typeof(ScrollRect));
        foreach (string n in new[] { "Blue1", "par_main_red", "par_main_green" }) Make(n, typeof(ParticleSystem));
        Make("FireworksSound", typeof(AudioSource));
        // The tabs and end buttons start at (-5.3, 5), off screen.
        foreach (string n in new[] { "CrownBtn", "DressBtn", "PurseBtn", "ShoesBtn", "HomeBtn", "ReplayBtn", "RateBtn" }) At(Make(n), -5.3f, 5);
        GameObject du = Make("DressUp");
        dress = du.AddComponent<DressUp>();
        dress.CrownAct = Make("Crowns");
        dress.DressAct = Make("DressList");
        dress.PurseAct = Make("Purses");
        dress.SheosAct = Make("ShoeList");
        dress.ContentDress = Content("ContentDress");
        boxs = dress.Boxs = Make("Boxs");
        dress.cnvs = Make("Canvas");
        NextBtn(du);
        UiButton("Vid1", () => dress.ShowRewardedAd(1));
        UiButton("Vid2", () => dress.ShowRewardedAd(2));
        UiButton("Dress9B", null);
        UiButton("Dress10B", null);
    }

    [Fact]
    public void DressingHerFourWaysEndsWithFireworksAndHomeLeavesForTheMenu()
    {
        GameManager g = GameManager.Instance;
        // Values chosen in earlier scenes; dress-up is expected to show them as CheekShade3,
        // Lips4, EarRing2, Lense5 and HairDeco6.
        g.brushesClr = 3; g.LipSticksClr = 4; g.EarRing = 2; g.lense = 5; g.Hair = 6;
        BuildDressUp();
        // body1 is expected at (-1.92, 2.89) before the first frame has run.
        Assert.Equal(new Vector3(-1.92f, 2.89f, 0), body.transform.position);
        Host.Frame();
        Assert.Equal("CheekShade3 Lips4 EarRing2 Lense5 HairDeco6", string.Join(" ", Array.ConvertAll(
            new[] { "CheekShade1", "Lips", "EarRings", "Lense", "Hair" }, n => Sr(n).sprite.name)));
        Assert.False(Btn("Dress9B").interactable);
        Assert.False(Btn("Dress10B").interactable);
        Host.Run(2);
        // Two seconds in, the tabs have arrived, e.g. ShoesBtn at (-2.38, -3.02).
        Assert.Equal(new Vector3(-2.38f, -3.02f, 0), Find("ShoesBtn").transform.position);

        // DecorationBtn with 2 opens the dress list, closes the crowns and points Grid2 at
        // ContentDress.
        dress.gameObject.SendMessage("DecorationBtn", 2);
        Assert.True(dress.DressAct.activeSelf);
        Assert.False(dress.CrownAct.activeSelf);
        Assert.Same(dress.ContentDress, Find("Grid2").GetComponent<ScrollRect>().content);
        dress.CrownChange(1);
        dress.DressChange(3);
        dress.PurseChange(2);
        Assert.Equal(1f, Sr("Crown").color.a);
        Assert.Equal("Dress3", Sr("Dresses").sprite.name);
        Host.Run(1.5f);
        // Three of the four changes leave NextBtn at x 5; the shoe change is the fourth and brings
        // it in.
        Assert.Equal(5f, Find("NextBtn").transform.position.x);
        dress.ShoeChange(4);
        Host.Run(1.5f);
        Assert.Equal(new Vector3(1.9f, -3.89f, 0), Find("NextBtn").transform.position);

        Host.Click(Find("NextBtn"));
        Assert.True(Find("Blue1").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(Find("NextBtn").GetComponent<tk2dButton>().enabled);
        // No interstitial yet; 3 s after the click one has been shown, the tabs are back at x -5.3
        // and RateBtn has come in.
        Assert.Empty(ChartboostSDK.Chartboost.Shown);
        Host.Run(3);
        Assert.Equal(-5.3f, Find("CrownBtn").transform.position.x);
        Assert.Single(ChartboostSDK.Chartboost.Shown);
        Assert.Equal(new Vector3(-2.480938f, -2.83f, 0), Find("RateBtn").transform.position);
        dress.gameObject.SendMessage("Home");
        Host.Frame();
        // Unity's overloaded bool is false for a destroyed object, so this checks that Home
        // destroyed body1 as well as loading scene 0.
        Assert.False(body);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ReplayGoesBackToTheSalonAndRateOpensTheStore()
    {
        BuildDressUp();
        Host.Frame();
        // Rate opens the store page, and Replay loads scene 1 within the next frame.
        dress.gameObject.SendMessage("Rate");
        Assert.StartsWith("market://details?id=", Host.OpenedURL);
        dress.gameObject.SendMessage("Replay");
        Host.Frame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
