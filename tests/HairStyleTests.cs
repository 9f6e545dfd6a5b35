/*
 * Drives the three braiding-style scenes, running each theory once per style number n. Build
 * creates every object the style's controller, comb-drag and comb-collider scripts look up by
 * name, and wires the UI and tk2d buttons the way the scene does. Ready then advances time until
 * the comb is in play. Meet and Stroke fake a comb drag: they move the mouse, then send
 * OnTriggerEnter2D to the collider script by hand, so the dots are met in exactly the order the
 * test passes. The stroke and dot counters live on GameManager.Instance, which the GameTest
 * constructor resets before every test.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The three braiding styles (Hair1Style + DragComb + CombColl, Hair2Style + Drag2Comb + Comb2Coll,
// Hair3Style + Drag3Comb + Comb3Coll, scenes 3-5). Each test runs for style n = 1, 2, 3.
public class HairStyleTests : GameTest
{
    /// <summary>
    /// Controllers, Drags and Colls are indexed by n - 1, so entry 0 belongs to style 1; the three
    /// arrays must stay in the same order.
    /// </summary>
    static readonly Type[] Controllers = { typeof(Hair1Style), typeof(Hair2Style), typeof(Hair3Style) };
    static readonly Type[] Drags = { typeof(DragComb), typeof(Drag2Comb), typeof(Drag3Comb) };
    static readonly Type[] Colls = { typeof(CombColl), typeof(Comb2Coll), typeof(Comb3Coll) };
    /// <summary>
    /// Pins[k] is the k-th pin a style asks for. A style with fewer slots uses only the first
    /// Slots[n - 1].Length names, so style 2 uses Hairpin1 and Hairpin2s.
    /// </summary>
    static readonly string[] Pins = { "Hairpin1", "Hairpin2s", "Hairpin3s", "Hairpin4s" };
    // Where each style puts its pins once they are dropped in their boxes.
    static readonly Vector3[][] Slots =
    {
        new[] { new Vector3(-0.635f, -2.382f), new Vector3(-0.477f, -3.753f), new Vector3(0.992f, -2.353f), new Vector3(0.367f, -3.8f) },
        new[] { new Vector3(0.501f, -2.999f), new Vector3(-0.672f, -2.851f) },
        new[] { new Vector3(-0.753f, -2.382f), new Vector3(0.992f, -2.353f), new Vector3(0.221f, -3.464f) },
    };

    /// <summary>
    /// Kept as fields because the assertions read them after Build returns; arrow is also handed to
    /// the controller's public Arrow field.
    /// </summary>
    GameObject arrow, comb, combCol;
    Button combBtn, pinBtn;
    tk2dButton nextBtn;

    // The objects the style's scripts look up, hair layers and Final hidden, with the scene's wiring: CombBtn calls CombM, HairPinBtn HairPinM,
    // NextBtn (tk2d) sends NextScene, the controller's Arrow field.
    void Build(int n)
    {
        Sounds();
        foreach (string s in new[] { "Arrow", "Final", "Hair1", "BraidingStyle1", "Hairpin2", "Hairpin3", "Hairpin4", "Hairpin5" })
            Make(s, typeof(SpriteRenderer));
        foreach (string s in new[] { "SmokeP", "StarP", "SmokeP2", "StarP2", "SmokeP3", "StarP3" })
            Make(s, typeof(ParticleSystem));
        Make("StraightArrow");
        Make("Jurha1", typeof(SpriteRenderer), typeof(Animator));
        for (int i = 1; i <= 7; i++)
        {
            if (i <= 3) Make("OtherBraidingStyle" + i, typeof(SpriteRenderer), typeof(Animator));
            // HairLayer1-3 start fully transparent, so the tests can read a layer's alpha to tell
            // when a stroke has shown it.
            if (i <= 3) Make("HairLayer" + i, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = Color.clear;
            if (i <= 4) Make("PinHead", typeof(SpriteRenderer)).transform.parent = Make(Pins[i - 1], typeof(SpriteRenderer)).transform;
            Make("ArrowDotU" + i, typeof(Animator));
            // The dots are spread along x at i * 0.4 - 1.5, so ArrowDot1 sits at -1.1 and
            // ArrowDot7 at 1.3, all at y 1.5; Meet drags the mouse to these points.
            Make("ArrowDot" + i, typeof(CircleCollider2D), typeof(AudioSource)).transform.position = new Vector3(i * 0.4f - 1.5f, 1.5f);
        }
        arrow = GameObject.Find("Arrow");
        Get<SpriteRenderer>("Final").color = Color.clear;
        comb = Make("Comb", typeof(SpriteRenderer));
        comb.transform.position = new Vector3(6.16f, 1.26f);
        // The collider script sits on a child of Comb, so its trigger follows the comb wherever
        // the drag moves it.
        combCol = Make("CombCol", Colls[n - 1]);
        combCol.transform.parent = comb.transform;
        GameObject style = Make("HairSytle" + n, Controllers[n - 1]);
        // The controller type differs per style, so its public Arrow field is set through
        // reflection rather than a typed assignment.
        Controllers[n - 1].GetField("Arrow").SetValue(style.GetComponent(Controllers[n - 1]), arrow);
        combBtn = Make("CombBtn", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
        // SendMessage reaches whichever of the three controller types sits on style, so one
        // closure serves every style.
        combBtn.onClick.AddListener(() => style.SendMessage("CombM"));
        pinBtn = Make("HairPinBtn", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
        pinBtn.onClick.AddListener(() => style.SendMessage("HairPinM"));
        nextBtn = Make("NextBtn", typeof(tk2dButton)).GetComponent<tk2dButton>();
        nextBtn.targetObject = style;
        nextBtn.messageName = "NextScene";
        // NextBtn starts below the view at y -8; the pin test expects it at y -3.83 once the style
        // is finished.
        nextBtn.transform.position = new Vector3(2.12f, -8f);
    }

    static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    // Start, CombBtn unlocked, pressed, the comb come in.
    void Ready(int n)
    {
        Build(n);
        // 0.6 s outlasts the longest comb-button delay, 0.5 s for styles 1 and 2; the 1.6 s after
        // the click lets the comb finish moving in.
        Host.Run(0.6f);
        Host.Click(combBtn.gameObject);
        Host.Run(1.6f);
    }

    // The dragged comb's CombCol trigger meets ArrowDot i.
    void Meet(int i)
    {
        GameObject dot = GameObject.Find("ArrowDot" + i);
        Host.DragTo(dot.transform.position);
        // Moving the mouse fires no trigger by itself, so the message is sent by hand once the
        // comb has been dragged onto the dot.
        combCol.SendMessage("OnTriggerEnter2D", dot.GetComponent<Collider2D>());
    }

    // One stroke: the comb pressed, dragged over ArrowDot1..7 in order, released.
    void Stroke()
    {
        // The press must come before the Meets, so that the style's drag script is holding the
        // comb while the dots are met.
        Host.Press(comb, comb.transform.position);
        for (int i = 1; i <= 7; i++) Meet(i);
        Host.Release();
    }

    [Theory, InlineData(1, 0.5f), InlineData(2, 0.5f), InlineData(3, 0.2f)]
    public void CombStrokeChangesTheHairAndArrowSetReadiesTheNextStroke(int n, float delay)
    {
        Build(n);
        // Both counters are set to 9 before the first frame; the asserts that follow show that
        // startup resets them to 1 rather than keeping leftovers.
        GameManager.Instance.ArrowCount = GameManager.Instance.ArrowCircleCount = 9;
        Host.Frame();
        Assert.Equal(1, GameManager.Instance.ArrowCount);
        Assert.Equal(1, GameManager.Instance.ArrowCircleCount);
        Assert.False(arrow.activeSelf);
        // The button must still be locked 0.05 s before delay and unlocked 0.05 s after it, e.g.
        // locked at 0.45 s and open at 0.55 s for styles 1 and 2.
        Host.Run(delay - 0.05f);
        Assert.False(combBtn.interactable);
        Host.Run(0.1f);
        Assert.True(combBtn.interactable);

        Host.Click(combBtn.gameObject);
        Assert.False(combBtn.interactable);
        Host.Run(1.6f);
        // After 1.6 s the comb has reached its working spot, carries the style's drag component,
        // and the arrow is shown; right after the stroke's release the comb is at that spot again.
        Assert.Equal(new Vector3(1.42f, 2.23f), comb.transform.position);
        Assert.NotNull(comb.GetComponent(Drags[n - 1]));
        Assert.True(arrow.activeSelf);

        Stroke();
        // One full stroke swaps Hair1's sprite to Hair2, starts every dot's animation and turns
        // off every dot's collider.
        Assert.Equal("Hair2", Get<SpriteRenderer>("Hair1").sprite.name);
        Assert.Equal(new Vector3(1.42f, 2.23f), comb.transform.position);
        for (int i = 1; i <= 7; i++)
        {
            Assert.True(Get<Animator>("ArrowDotU" + i).GetBool("ArrowDotAnim"));
            Assert.False(Get<CircleCollider2D>("ArrowDot" + i).enabled);
        }
        // The reset comes between 0.45 and 0.55 s after the stroke: only then does ArrowCount
        // reach 2, with ArrowCircleCount back at 1 and every dot live again.
        Host.Run(0.45f);
        Assert.Equal(1, GameManager.Instance.ArrowCount);
        Host.Run(0.1f);
        Assert.Equal(2, GameManager.Instance.ArrowCount);
        Assert.Equal(1, GameManager.Instance.ArrowCircleCount);
        for (int i = 1; i <= 7; i++)
        {
            Assert.False(Get<Animator>("ArrowDotU" + i).GetBool("ArrowDotAnim"));
            Assert.True(Get<CircleCollider2D>("ArrowDot" + i).enabled);
        }
    }

    [Theory, InlineData(1), InlineData(2), InlineData(3)]
    public void DotsCountOnlyInOrderAndOnce(int n)
    {
        Ready(n);
        Host.Press(comb, comb.transform.position);
        // Dot 2 met first leaves ArrowCircleCount at 1, plays no sound and keeps its collider on,
        // so an out-of-order dot is ignored.
        Meet(2);
        Assert.Equal(1, GameManager.Instance.ArrowCircleCount);
        Assert.False(Get<AudioSource>("ArrowDot2").isPlaying);
        Assert.True(Get<CircleCollider2D>("ArrowDot2").enabled);
        Meet(1);
        // Meeting dot 1 twice counts it once, so ArrowCircleCount becomes 2, not 3.
        Meet(1);
        Assert.Equal(2, GameManager.Instance.ArrowCircleCount);
        for (int i = 2; i <= 7; i++) Meet(i);
        // An extra Meet(7) after the full run must not add a second stroke: ArrowCount ends at 2.
        Meet(7);
        Host.Release();
        Host.Run(1);
        Assert.Equal(2, GameManager.Instance.ArrowCount);
    }

    // The fifth stroke shows HairLayer1 turned below 0; the eighth turns it forward to its angle above 0.
    [Theory, InlineData(1, 18.216f), InlineData(2, 16.593f), InlineData(3, 18.216f)]
    public void FifthStrokeShowsTheFirstHairLayerAndTheEighthTurnsItTheShortWay(int n, float eighth)
    {
        Ready(n);
        GameObject layer = GameObject.Find("HairLayer1");
        float fifth = 0;
        // The loop runs strokes 1-7 and the eighth follows it, so the per-frame check below covers
        // only the eighth stroke's turn.
        for (int stroke = 1; stroke <= 7; stroke++)
        {
            // Before each of strokes 1-5 the first layer is still transparent; it appears only
            // after the fifth.
            if (stroke <= 5) Assert.Equal(0f, layer.GetComponent<SpriteRenderer>().color.a);
            Stroke();
            Host.Run(0.6f);
            if (stroke == 5)
            {
                Assert.Equal(1f, layer.GetComponent<SpriteRenderer>().color.a);
                Assert.Equal(0f, Get<SpriteRenderer>("HairLayer2").color.a);
                fifth = Z(layer);
                // The fifth stroke leaves the layer tilted between -26 and -11 degrees, with
                // HairLayer2 still hidden.
                Assert.InRange(fifth, -26, -11);
            }
        }
        Stroke();
        // For 36 frames the angle must stay between the fifth-stroke angle and the target. A turn
        // the long way round would pass through 180 or -180 and leave this range.
        for (int frame = 0; frame < 36; frame++)
        {
            Host.Frame();
            Assert.InRange(Z(layer), fifth, eighth + 0.001f);
        }
        // The final check compares to three decimals; the per-frame upper bound carries 0.001 of
        // slack for the same rounding.
        Assert.Equal(eighth, Z(layer), 3);
    }

    // The comb strokes up to the last; before each of the last few, a hair pin: released outside its box it goes
    // back, dropped in its box it stays and brings the comb back. Then Final, NextBtn, the ad and the next scene.
    [Theory, InlineData(1, 54), InlineData(2, 48), InlineData(3, 53)]
    public void PinsStayInTheirBoxesAndTheLastStrokeFinishesTheStyle(int n, int last)
    {
        Ready(n);
        // The spot where a pin waits once HairPinBtn is pressed and 1.6 s have passed.
        Vector3 waiting = new Vector3(1.99f, 0.68f);
        int pins = Slots[n - 1].Length;
        for (int stroke = 1; stroke <= last; stroke++)
        {
            // k counts pins from the first stroke that needs one. With n = 1, last = 54 and four
            // pins, stroke 51 gives k = 0 and stroke 54 gives k = 3; earlier strokes give a
            // negative k and get no pin.
            int k = stroke - 1 - (last - pins);
            if (k >= 0)
            {
                // A pin is due, so the comb button must stay locked until the pin is in its box.
                Assert.False(combBtn.interactable);
                Host.Click(pinBtn.gameObject);
                Host.Run(1.6f);
                GameObject pin = GameObject.Find(Pins[k]);
                Assert.Equal(waiting, pin.transform.position);
                Host.Press(pin, waiting);
                // (3, 3) is away from every slot, so the release sends the pin back to waiting and
                // the comb stays locked.
                Host.DragTo(new Vector3(3, 3));
                Host.Release();
                Assert.Equal(waiting, pin.transform.position);
                Assert.False(combBtn.interactable);
                Host.Press(pin, waiting);
                // Dropped 0.1 off its slot in x and y, the pin snaps exactly onto the slot, and
                // within 0.1 s the comb button unlocks.
                Host.DragTo(Slots[n - 1][k] + new Vector3(0.1f, -0.1f));
                Host.Release();
                Host.Run(0.1f);
                Assert.Equal(Slots[n - 1][k], pin.transform.position);
                Assert.True(combBtn.interactable);
                Host.Click(combBtn.gameObject);
                Host.Run(1.6f);
            }
            // The pin button must be locked at every stroke, even right after a pin was placed.
            Assert.False(pinBtn.interactable);
            Stroke();
            Host.Run(0.6f);
            // Each stroke's turn of the hair layers is over by then.
            float turned = Z(GameObject.Find("HairLayer3"));
            Host.Frame();
            Assert.Equal(turned, Z(GameObject.Find("HairLayer3")), 3);
        }
        // After the last stroke Final is shown, Hair1 is hidden, and 1.3 s later NextBtn has risen
        // into view.
        Assert.Equal(1f, Get<SpriteRenderer>("Final").color.a);
        Assert.Equal(0f, Get<SpriteRenderer>("Hair1").color.a);
        Assert.False(pinBtn.interactable);
        Host.Run(1.3f);
        Assert.Equal(new Vector3(2.12f, -3.83f), nextBtn.transform.position);

        // The ad is queued to finish. The click is expected to show it once and then load scene n
        // + 5, e.g. scene 6 for style 1.
        Advertisement.LoadForTest(ShowResult.Finished);
        Host.Click(nextBtn.gameObject);
        Assert.Equal(1, Advertisement.ShownCount);
        Assert.Equal(n + 5, SceneManager.GetActiveScene().buildIndex);
    }
}
