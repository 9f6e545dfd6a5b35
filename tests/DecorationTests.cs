/*
 * Checks the three hair decoration scenes with one set of test bodies, picking the controller and
 * drag types by n - 1 and calling the controller through a dynamic field, so one call reaches
 * whichever class is in play. Build(n) creates the scene's objects and wires tabs, picks, bowls
 * and panels to the controller the way the Inspector would; the helpers Tab, Paint, Stroke and Do
 * rely on the fields it fills, so it must run first, followed by one frame. The tasks are the
 * ribbon, the diamonds and the paint, where each braid part takes one stroke: pick bowl 2, wait
 * for the brush, drag it over the part, wait for it to leave. The tests check the sprites and
 * alphas each task sets, that the bowls lock during a stroke, that NextBtn slides in only once all
 * three tasks are done, and that clicking it loads scene 9 and keeps body1.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The hair decorations (Hair1Decoration + DragDecoration, Hair2Decoration + Drag2Decoration,
// Hair3Decoration + Drag3Decoration), each controller on an object of its class's name.
public class DecorationTests : GameTest
{
    static readonly Type[] Controllers = { typeof(Hair1Decoration), typeof(Hair2Decoration), typeof(Hair3Decoration) };
    static readonly Type[] Drags = { typeof(DragDecoration), typeof(Drag2Decoration), typeof(Drag3Decoration) };
    /// <summary>
    /// Indexed by n - 1: decoration 3, for example, has 43 diamonds and 5 braid parts to paint.
    /// </summary>
    static readonly int[] DiamondCounts = { 17, 18, 43 }, StrokeCounts = { 6, 4, 5 };
    /// <summary>
    /// NextBtn waits off to the right at NextOut and slides to NextIn; the brush rests at BrushOut
    /// and is brought in to BrushIn for a stroke.
    /// </summary>
    static readonly Vector3 NextOut = new Vector3(6, -3.83f, 0), NextIn = new Vector3(2.12f, -3.83f, 0);
    static readonly Vector3 BrushIn = new Vector3(-1.47f, -3.31f, 0), BrushOut = new Vector3(-1.1f, -6.54f, 0);

    /// <summary>
    /// Members are looked up at run time, so a name the chosen controller lacks throws a
    /// RuntimeBinderException only when that call runs.
    /// </summary>
    dynamic deco;
    Type drag;
    int strokes;
    GameObject grid, brush, next, body, ribbon, ribbonPick, diamondPick;
    GameObject[] tabs, panels, bowls, diamonds, parts;

    // Scene 6, 7 or 8 for decoration n: the Inspector wires tabs, picks and bowls to the controller.
    void Build(int n)
    {
        Sounds();
        Make("TaskP");
        Make("Arrow", typeof(SpriteRenderer));
        ribbon = Make("Ribbon", typeof(SpriteRenderer));
        diamonds = new GameObject[DiamondCounts[n - 1]];
        for (int i = 0; i < diamonds.Length; i++) diamonds[i] = Make("Dimond" + (i + 1), typeof(SpriteRenderer));
        strokes = StrokeCounts[n - 1];
        // One slot more than strokes so parts[k] matches the 1-based names; slot 0 stays null.
        parts = new GameObject[strokes + 1];
        for (int k = 1; k <= strokes; k++)
        {
            parts[k] = Make("Hair1BraidingClr" + k, typeof(SpriteRenderer));
            // The parts stand 1.5 apart on y = 1: part 1 at x = -3.5 and part 6 at x = 4, so a
            // drag over one part is not over another.
            parts[k].transform.position = new Vector3(1.5f * k - 5, 1, 0);
            // Each part starts transparent; a finished stroke brings its alpha to 1.
            parts[k].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        brush = Make("ClrBrush", typeof(SpriteRenderer));
        brush.transform.position = BrushOut;
        body = Make("body1");
        GameObject go = Make("Hair" + n + "Decoration");
        deco = go.AddComponent(Controllers[n - 1]);
        drag = Drags[n - 1];
        next = Make("NextBtn", typeof(BoxCollider), typeof(tk2dButton));
        next.transform.position = NextOut;
        // A click on NextBtn sends NextScene to the controller's object.
        next.GetComponent<tk2dButton>().targetObject = go;
        next.GetComponent<tk2dButton>().messageName = "NextScene";

        grid = Make("Grid2", typeof(ScrollRect));
        panels = new[] { Make("ContentRibbon", typeof(RectTransform)), Make("ContentDiamond", typeof(RectTransform)),
            Make("ContentBowl", typeof(RectTransform)) };
        foreach (GameObject p in panels) p.transform.parent = grid.transform;
        deco.Ribon = panels[0];
        deco.Diamond = panels[1];
        deco.Clr = panels[2];
        deco.RibonCont = (RectTransform)panels[0].transform;
        deco.DiamondCont = (RectTransform)panels[1].transform;
        deco.ClrCont = (RectTransform)panels[2].transform;
        // The tabs call the controller's parameterless overloads; the picks and bowls below call
        // the overloads that take a number.
        tabs = new[] { Button("RibonBtn", null, () => deco.RibonBtn()), Button("DiamondBtn", null, () => deco.DiamondBtn()),
            Button("ColorBtn", null, () => deco.ColorBtn()) };
        ribbonPick = Button("Ribbon3", panels[0], () => deco.RibbonBtn(3));
        diamondPick = Button("Dimond4", panels[1], () => deco.DiamondBtn(4));
        bowls = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // A copy per pass, so bowl i paints with i + 1 and not the loop's final value.
            int paint = i + 1;
            bowls[i] = Button("Bowl" + paint, panels[2], () => deco.PaintBtn(paint));
        }
    }

    static GameObject Button(string name, GameObject parent, UnityAction onClick)
    {
        GameObject b = Make(name, typeof(RectTransform), typeof(Button));
        // Unity's bool conversion of an object: the tab buttons, built with no parent, stay at the
        // root.
        if (parent) b.transform.parent = parent.transform;
        b.GetComponent<Button>().onClick.AddListener(onClick);
        return b;
    }

    static float Alpha(GameObject go) { return go.GetComponent<SpriteRenderer>().color.a; }

    // Opens tab i: only its panel shows, and it is Grid2's content.
    void Tab(int i)
    {
        Host.Click(tabs[i]);
        for (int j = 0; j < 3; j++) Assert.Equal(i == j, panels[j].activeSelf);
        Assert.Same(panels[i].transform, grid.GetComponent<ScrollRect>().content);
    }

    // Presses the brush and moves it to and fro over braid part k until its drag script goes.
    void Paint(int k)
    {
        Host.Press(brush, brush.transform.position);
        // Up to 300 drags; the loop stops as soon as the controller takes the drag script off the
        // brush. Even passes go to the part's centre and odd ones 0.2 to the right, so every drag
        // moves the brush.
        for (int i = 0; i < 300 && brush.GetComponent(drag) != null; i++)
            Host.DragTo(parts[k].transform.position + new Vector3(0.2f * (i % 2), 0, 0));
        Host.Release();
    }

    // A whole stroke on part k: bowl 2, the brush comes in, paints, leaves.
    void Stroke(int k)
    {
        Host.Click(bowls[1]);
        // The wait before painting lets the brush come in to BrushIn; the wait after lets it leave
        // and the bowls unlock.
        Host.Run(1.5f);
        Paint(k);
        Host.Run(1.5f);
    }

    void Do(char task)
    {
        if (task == 'R') { Tab(0); Host.Click(ribbonPick); }
        if (task == 'D') { Tab(1); Host.Click(diamondPick); }
        if (task == 'P') { Tab(2); for (int k = 1; k <= strokes; k++) Stroke(k); }
        // The wait after every task lets NextBtn finish any slide before the next check of its
        // position.
        Host.Run(1.5f);
    }

    [Theory, InlineData(1), InlineData(2), InlineData(3)]
    public void RibbonDiamondsAndPaintBringNextBtnWhichTakesBody1ToScene9(int n)
    {
        Build(n);
        Host.Frame();
        Assert.Equal(0f, Alpha(ribbon));
        Assert.All(diamonds, d => Assert.Equal(0f, Alpha(d)));

        Tab(0);
        Host.Click(ribbonPick);
        Assert.Equal(1f, Alpha(ribbon));
        Assert.Equal("Ribbon3", ribbon.GetComponent<SpriteRenderer>().sprite.name);
        Tab(1);
        Host.Click(diamondPick);
        Assert.All(diamonds, d => Assert.Equal(1f, Alpha(d)));
        Assert.All(diamonds, d => Assert.Equal("Dimond4", d.GetComponent<SpriteRenderer>().sprite.name));

        Tab(2);
        Host.Click(bowls[1]);
        // All five bowls lock as soon as a stroke begins, not only the one that was picked.
        Assert.All(bowls, b => Assert.False(b.GetComponent<Button>().interactable));
        // Bowl 2 puts a sprite whose name ends in Clr2 on part 1 before any painting.
        Assert.EndsWith("Clr2", parts[1].GetComponent<SpriteRenderer>().sprite.name);
        Host.Run(1.5f);
        Assert.Equal(BrushIn, brush.transform.position);
        Assert.NotNull(brush.GetComponent(drag));
        Paint(1);
        Assert.Equal(1f, Alpha(parts[1]), 2);
        Host.Run(1.5f);
        Assert.Equal(BrushOut, brush.transform.position);
        Assert.All(bowls, b => Assert.True(b.GetComponent<Button>().interactable));

        // NextBtn stays out before each remaining stroke and comes in only after the last one.
        for (int k = 2; k <= strokes; k++)
        {
            Assert.Equal(NextOut, next.transform.position);
            Stroke(k);
        }
        Assert.Equal(NextIn, next.transform.position);
        Host.Click(next);
        Assert.Equal(9, SceneManager.GetActiveScene().buildIndex);
        Assert.True(body);
        // A destroyed object converts to false in Unity: body1 is carried into scene 9 while the
        // brush is gone with the rest of the scene.
        Assert.False(brush); // the rest of scene 6-8 is gone
    }

    [Theory, InlineData(1), InlineData(2), InlineData(3)]
    public void BrushPaintsOnlyOverThePartGoesBackOnAnEarlyReleaseAndTheLastStrokeLocksTheBowls(int n)
    {
        Build(n);
        Host.Frame();
        Tab(2);
        Host.Click(bowls[1]);
        Host.Run(1.5f);
        Host.Press(brush, brush.transform.position);
        // Drags around (3, -2) stay away from part 1 at (-3.5, 1), so its alpha stays 0.
        for (int i = 0; i < 200; i++) Host.DragTo(new Vector3(3 + 0.2f * (i % 2), -2, 0));
        Assert.Equal(0f, Alpha(parts[1]));
        Host.Release();
        // Letting go before the part is painted sends the brush back to BrushIn.
        Assert.Equal(BrushIn, brush.transform.position);

        Paint(1);
        Host.Run(1.5f);
        Assert.Equal(1f, Alpha(parts[1]), 2);
        for (int k = 1; k <= strokes; k++)
        {
            if (k > 1) Stroke(k);
            // Task3 turns true only with the last stroke, and from then on the bowls stay locked.
            Assert.Equal(k == strokes, (bool)deco.Task3);
            Assert.All(bowls, b => Assert.Equal(k < strokes, b.GetComponent<Button>().interactable));
        }
    }

    // The first test finishes with the paint; here the diamonds finish, then the ribbon.
    [Theory, InlineData(1), InlineData(2), InlineData(3)]
    public void NextBtnComesInOnceAndOnlyWhenRibbonDiamondsAndPaintAreAllDone(int n)
    {
        // Each order ends on a different task, so across the tests the paint, the diamonds and the
        // ribbon each finish last once.
        foreach (string order in new[] { "RPD", "PDR" })
        {
            // A fresh scene for each order, so the objects of the first pass do not meet the
            // second.
            Host.NewScene();
            Build(n);
            Host.Frame();
            foreach (char task in order)
            {
                Assert.Equal(NextOut, next.transform.position);
                Do(task);
            }
            Assert.Equal(NextIn, next.transform.position);
            // After the final wait no iTween is left on NextBtn: its one slide in has ended and no
            // later task started another.
            Assert.Null(next.GetComponent<iTween>());
        }
    }
}
