/*
 * Tests the hair-wash scene. BuildWash creates the Scene2 controller, its tk2d tool buttons, the
 * shampoo, shower and dryer, their sound and particle objects and 294 bubbles, all looked up by
 * name. Bring clicks a tool button and waits for the tool to arrive; Rub drags the tool until its
 * Drag component is removed, which the tests treat as the end of that step. Hit fakes shower
 * particles reaching bubbles by sending OnParticleCollision directly. The steps run in the order
 * shampoo, shower, dryer, since each button is expected to stay locked until the step before it
 * ends. Separate facts cover CollisionScript and ShowerWork on objects of their own.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The hair wash (Scene2, Drag, ParticleCollision, scene 2) and the wash extras (CollisionScript, ShowerWork).
public class HairWashTests : GameTest
{
    GameObject shampooBtn, showerBtn, dryerBtn, nextBtn, shampoo, cap, shower, dryer, bubbles, drop, showerP, waterP, dryerP;
    /// <summary>
    /// Sized 295 so that bubble[i] matches the name "Bubble5 (i)" for i from 1 to 294; slot 0 stays
    /// null.
    /// </summary>
    readonly GameObject[] bubble = new GameObject[295];

    /// <summary>
    /// Makes a tk2d button whose click sends message to target; the message names are passed
    /// exactly as Scene2's handlers are spelled, DrayerBtn included.
    /// </summary>
    static GameObject Button(string name, GameObject target, string message)
    {
        GameObject go = Make(name, typeof(BoxCollider), typeof(tk2dButton));
        go.GetComponent<tk2dButton>().targetObject = target;
        go.GetComponent<tk2dButton>().messageName = message;
        return go;
    }

    static GameObject Tool(string name, float x, float y)
    {
        GameObject go = Make(name, typeof(SpriteRenderer));
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    void BuildWash()
    {
        Sounds();
        GameObject scene = Make("Scene2", typeof(Scene2));
        Make("Arrow", typeof(SpriteRenderer));
        shampooBtn = Button("ShampooBottleBtn", scene, "ShampooBtn");
        showerBtn = Button("ShowerBtn", scene, "ShowerBtn");
        dryerBtn = Button("DryerBtn", scene, "DrayerBtn");
        nextBtn = Button("NextBtn", scene, "NextScene");
        // NextBtn starts at x 8 and is expected at x 2.12 once the dryer step is over.
        nextBtn.transform.position = new Vector3(8, -0.62f, 0);
        shampoo = Tool("Shampoo", -5.68f, -1.92f);
        cap = Tool("ShampooCap", 0, 0);
        cap.transform.parent = shampoo.transform;
        // A local y of 1.68 is the cap's rest height; the shampoo press is expected to lower it to
        // 1.4 and then bring it back within 1.63-1.68.
        cap.transform.localPosition = new Vector3(0.13f, 1.68f, 0);
        shower = Tool("Shower", -6.59f, 1.29f);
        // Shower and dryer share one home position, and each is expected back there after its
        // step.
        dryer = Tool("dryer", -6.59f, 1.29f);
        Make("SprayBottle", typeof(AudioSource));
        showerP = Make("ShowerP", typeof(ParticleSystem));
        waterP = Make("WaterP", typeof(AudioSource), typeof(ParticleSystem));
        dryerP = Make("DryerP", typeof(AudioSource), typeof(ParticleSystem));
        bubbles = Make("Bubbles");
        drop = Make("Drop", typeof(SpriteRenderer));
        drop.transform.parent = Make("WaterDrops").transform;
        // The drop starts transparent; the shower raises its alpha above 0.99 and the dryer takes
        // it below 0.
        drop.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 294; i++)
            bubble[i] = Make("Bubble5 (" + i + ")", typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(ParticleCollision));
    }

    // A tool button's click: the tool moves in (1 s), gets Drag, and Drag starts.
    static void Bring(GameObject button)
    {
        Host.Click(button);
        Host.Run(1.1f);
    }

    void Hit(int from, int to)
    {
        // Each call counts as one particle hit on that bubble; the same ShowerP system is passed
        // every time.
        for (int i = from; i <= to; i++) bubble[i].SendMessage("OnParticleCollision", showerP);
    }

    // Presses the tool and drags it over the head up to n times, or until its Drag is gone.
    static void Rub(GameObject tool, int n)
    {
        Host.Press(tool, tool.transform.position);
        // Stops early once the tool loses its Drag, so n is only an upper bound; every drag goes
        // to (0, 1, 0), over the head.
        for (int i = 0; i < n && tool.GetComponent<Drag>() != null; i++) Host.DragTo(new Vector3(0, 1, 0));
    }

    static bool Locked(GameObject button) { return !button.GetComponent<tk2dButton>().enabled; }
    static bool Playing(GameObject go)
    {
        AudioSource sound = go.GetComponent<AudioSource>();
        // An object counts as playing if its AudioSource or its ParticleSystem is playing; the
        // sound is checked first.
        return (sound != null && sound.isPlaying) || go.GetComponent<ParticleSystem>().isPlaying;
    }
    static float Alpha(GameObject go) { return go.GetComponent<SpriteRenderer>().color.a; }

    [Fact]
    public void WashLathersRinsesDriesAndLoadsTheStyleScene()
    {
        BuildWash();
        GameManager.Instance.HairStyle = 1;
        // At 0.4 s all three buttons are still locked and the bubbles transparent; by 0.6 s the
        // shampoo button alone has unlocked.
        Host.Run(0.4f);
        Assert.Equal(0f, bubble[294].GetComponent<SpriteRenderer>().material.color.a);
        Assert.True(Locked(shampooBtn) && Locked(showerBtn) && Locked(dryerBtn));
        Host.Run(0.2f);
        Assert.False(Locked(shampooBtn));

        Bring(shampooBtn);
        Assert.Equal(new Vector3(-2.58f, 0.92f, 0), shampoo.transform.position);
        Assert.True(shampoo.GetComponent<BoxCollider>().enabled);
        // Holding the press for 0.25 s lowers the cap to 1.4 and starts the spray sound and the
        // shower particles; 0.45 s later the cap is back near rest.
        Host.Press(shampoo, shampoo.transform.position);
        Host.Run(0.25f);
        Assert.Equal(1.4f, cap.transform.localPosition.y);
        Assert.True(GameObject.Find("SprayBottle").GetComponent<AudioSource>().isPlaying && Playing(showerP));
        Host.Run(0.45f);
        Assert.InRange(cap.transform.localPosition.y, 1.63f, 1.68f);

        // 220 hits make each hit bubble a child of Bubbles and fully opaque, and end the shampoo
        // step: Drag removed, particles stopped.
        Hit(1, 220);
        Host.Run(0.6f);
        Assert.Equal(220, bubbles.transform.childCount);
        Assert.Equal(1f, bubble[220].GetComponent<SpriteRenderer>().material.color.a);
        Assert.Null(shampoo.GetComponent<Drag>());
        Assert.False(Playing(showerP));
        // Released after the step, the shampoo goes back to its start within 0.5 s.
        Host.Release();
        Host.Run(0.5f);
        Assert.Equal(new Vector3(-5.68f, -1.92f, 0), shampoo.transform.position);

        Bring(showerBtn);
        Rub(shower, 400);
        // Rubbing with the shower takes the bubbles below zero alpha and fills in the drop before
        // the shower's Drag is removed.
        Assert.True(Alpha(bubble[1]) < 0 && Alpha(drop) > 0.99f);
        Assert.Null(shower.GetComponent<Drag>());
        Host.Release();
        Host.Run(1.1f);
        Assert.Equal(new Vector3(-6.59f, 1.29f, 0), shower.transform.position);

        Bring(dryerBtn);
        Rub(dryer, 400);
        // Drying takes the drop below zero alpha and stops the dryer particles when the step ends.
        Assert.True(Alpha(drop) < 0);
        Assert.False(Playing(dryerP));
        Host.Release();
        // 2.2 s after the dryer is released NextBtn has reached x 2.12; with HairStyle 1 the click
        // then loads scene 3.
        Host.Run(2.2f);
        Assert.Equal(new Vector3(2.12f, -0.62f, 0), nextBtn.transform.position);
        Host.Click(nextBtn);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ShampooStepEndsOnceAtTheTwoHundredTwentiethBubble()
    {
        BuildWash();
        Host.Run(0.6f);
        Bring(shampooBtn);
        Host.Press(shampoo, shampoo.transform.position);
        // 219 hits are one short: the Drag stays and the shower button stays locked.
        Hit(1, 219);
        Host.Run(1.2f);
        Assert.NotNull(shampoo.GetComponent<Drag>());
        Assert.True(Locked(showerBtn));

        Hit(220, 220);
        Host.Run(1.2f);
        Assert.Null(shampoo.GetComponent<Drag>());
        Assert.False(Locked(showerBtn));
        // Exactly one of Front1-7 plays when the step ends.
        Assert.Single(Enumerable.Range(1, 7), i => GameObject.Find("Front" + i).GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ReleasingAToolEarlyPutsItBackAndStopsItsSoundAndParticles()
    {
        BuildWash();
        Host.Run(0.6f);
        Bring(shampooBtn);
        // Five drags and a release before any bubble is hit: the shampoo returns to its post-Bring
        // spot (-2.58, 0.92), not to its start, and the cap returns to rest.
        Rub(shampoo, 5);
        Host.Release();
        Host.Run(0.5f);
        Assert.Equal(new Vector3(-2.58f, 0.92f, 0), shampoo.transform.position);
        Assert.Equal(new Vector3(0.13f, 1.68f, 0), cap.transform.localPosition);

        // Ends the shampoo step so that the shower button unlocks for LetGoEarly.
        Hit(1, 220);
        Host.Run(1.2f);
        LetGoEarly(showerBtn, shower, waterP, new Vector3(-0.16f, 1.61f, 0));
        // Finishes the shower step after the early release, so that the dryer button unlocks.
        Rub(shower, 400);
        Host.Release();
        Host.Run(1.1f);
        LetGoEarly(dryerBtn, dryer, dryerP, new Vector3(-0.39f, 0.93f, 0));
    }

    // The tool brought in, dragged a little (its sound and particles on), released: back home, both off.
    static void LetGoEarly(GameObject button, GameObject tool, GameObject effects, Vector3 home)
    {
        Bring(button);
        Rub(tool, 5);
        Assert.True(Playing(effects));
        Host.Release();
        // home is checked with no time advanced after Release, so the tool must snap back at once.
        Assert.Equal(home, tool.transform.position);
        Assert.False(Playing(effects));
    }

    [Fact]
    public void NextScenePicksTheSceneByHairStyle()
    {
        // A fresh Scene2 and button for each style: styles 1-3 load scenes 3, 4 and 5.
        for (int style = 1; style <= 3; style++)
        {
            GameObject next = Button("NextBtn", Make("Scene2", typeof(Scene2)), "NextScene");
            GameManager.Instance.HairStyle = style;
            Host.Click(next);
            Assert.Equal(style + 2, SceneManager.GetActiveScene().buildIndex);
        }
    }

    // A trigger of the given tag entering the head's CollisionScript; 0.6 s later.
    static GameObject Splash(string tag)
    {
        // Matching foam is expected to end up parented under an object named ShampoChild, so that
        // object is made first.
        Make("ShampoChild");
        GameObject head = Make("Head", typeof(BoxCollider), typeof(CollisionScript));
        GameObject foam = Make("Foam", typeof(SpriteRenderer), typeof(BoxCollider));
        foam.tag = tag;
        // The foam starts small and transparent, so after the 0.6 s run its scale and alpha show
        // whether the script took it in.
        foam.transform.localScale = new Vector3(0.2f, 0.2f, 1);
        foam.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        head.SendMessage("OnTriggerEnter", foam.GetComponent<BoxCollider>());
        Host.Run(0.6f);
        return foam;
    }

    [Fact]
    public void ShampooBubbleJoinsTheHeadAndShowerWorkSetsTheCapAnimator()
    {
        GameObject foam = Splash("ShampooBubble");
        Assert.Equal("ShampoChild", foam.transform.parent.name);
        Assert.False(foam.GetComponent<BoxCollider>().enabled);
        Assert.Equal(1f, Alpha(foam));
        Assert.Equal(Vector3.one, foam.transform.localScale);

        Animator capAnim = Make("ShampooCap", typeof(Animator)).GetComponent<Animator>();
        Animator shamps = Make("Shamps1", typeof(Animator)).GetComponent<Animator>();
        GameObject work = Make("ShowerWork", typeof(ShowerWork));
        // speed is zeroed before each message, so the asserts show that the message itself set it
        // back to 1.
        capAnim.speed = 0;
        // ShampooCapPressBack sets the cap's Shampoo bool and a speed of 1, and gives Shamps1 a
        // speed of 0.5; ShampooStop clears the bool.
        work.SendMessage("ShampooCapPressBack");
        Assert.True(capAnim.GetBool("Shampoo"));
        Assert.Equal(1f, capAnim.speed);
        Assert.Equal(0.5f, shamps.speed);
        capAnim.speed = 0;
        work.SendMessage("ShampooStop");
        Assert.False(capAnim.GetBool("Shampoo"));
        Assert.Equal(1f, capAnim.speed);
    }

    [Fact]
    public void CollisionScriptIgnoresOtherTags()
    {
        // An Untagged trigger leaves the foam unparented, its collider on, transparent and at its
        // small scale.
        GameObject foam = Splash("Untagged");
        Assert.Null(foam.transform.parent);
        Assert.True(foam.GetComponent<BoxCollider>().enabled);
        Assert.Equal(0f, Alpha(foam));
        Assert.Equal(new Vector3(0.2f, 0.2f, 1), foam.transform.localScale);
    }
}
