/*
 * Checks the motion effects by stepping frames and reading transforms, sprite alphas and texture
 * offsets. Each test makes its objects with the effect already added, runs one frame so the
 * effects start, then either measures every frame or jumps ahead with Host.Run and compares exact
 * values. The kinds are ping-pong tweens, steady spins, blinks, a lens that follows the mouse
 * within a tenth, a knob turned by a drag, and scrollers that move left and shift a texture.
 */
using System;
using UnityEngine;
using Xunit;

// The motion effects, one test for each kind.
public class EffectTests : GameTest
{
    [Fact]
    public void PingPongTweensSwingSmoothlyToTheirEndsAndBack()
    {
        GameObject arrow = Make("Arrow", typeof(ArrowEffect));
        GameObject button = Make("Button", typeof(ButtonEffect));
        GameObject down = Make("Down", typeof(DownArrowEffect));
        GameObject left = Make("Left", typeof(LeftArrowEffect));
        GameObject scale = Make("Scale", typeof(ScaleBtnEffect));
        // Both arrows start at (1, 2): the down arrow swings its y between 1.8 and 2 and the left
        // arrow its x between 1 and 1.2.
        down.transform.position = left.transform.position = new Vector3(1, 2, 0);
        scale.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        // Index i in values matches index i in lo, hi and step below.
        Func<float>[] values = { () => arrow.transform.localScale.x, () => Z(button), () => down.transform.position.y, () => left.transform.position.x };
        // Ends reached, and no frame jumps further than about two frames of motion (a loop would snap back).
        float[] lo = { 0.98f, -5, 1.8f, 1 }, hi = { 1, 5, 2, 1.2f }, step = { 0.004f, 2, 0.03f, 0.03f };
        // min starts above and max below every value, so the first reading replaces both.
        float[] min = { 9, 9, 9, 9 }, max = { -9, -9, -9, -9 }, last = new float[4];
        // One frame to start the tweens before the first reading.
        Host.Frame();
        for (int frame = 1; frame <= 60; frame++)
        {
            for (int i = 0; i < 4; i++) last[i] = values[i]();
            Host.Frame();
            for (int i = 0; i < 4; i++)
            {
                float now = values[i]();
                // A loop that snapped back to its start would jump far more than step in one frame
                // and fail here.
                Assert.InRange(Math.Abs(now - last[i]), 0, step[i]);
                min[i] = Math.Min(min[i], now);
                max[i] = Math.Max(max[i], now);
            }
            // The way back is the way out played backwards: the elastic swing stays above the resting scale.
            Assert.True(scale.transform.localScale.x >= 0.8f);
            // Half a second in, the elastic ScaleBtnEffect stands at its end.
            if (frame == 30) Assert.Equal(new Vector3(1.1f, 1.1f, 1), scale.transform.localScale);
        }
        for (int i = 0; i < 4; i++)
        {
            // The smallest and largest values seen must meet each end to three decimal places.
            Assert.Equal(lo[i], min[i], 3);
            Assert.Equal(hi[i], max[i], 3);
        }
        // By the end of the loop the arrows and the button have come back to where they started.
        Assert.Equal(new Vector3(1, 2, 0), down.transform.position);
        Assert.Equal(new Vector3(1, 2, 0), left.transform.position);
        Assert.Equal(new Vector3(0.8f, 0.8f, 1), scale.transform.localScale);
    }

    [Fact]
    public void SpinsTurnClockwiseAtTheirSpeed()
    {
        GameObject sun = Make("Sun", typeof(Rotation));
        GameObject wheel = Make("Wheel", typeof(LoopRotate));
        Host.Frame();
        Host.Run(1);
        Assert.Equal(-15f, Z(sun), 1);
        // The wheel turns 45 degrees a second clockwise, so -45 after one second; after ten it has
        // gone -450, which reads as -90 once a whole turn is taken off.
        Assert.Equal(-45f, Z(wheel), 1);
        Host.Run(9);
        Assert.Equal(165f, Z(sun), 1);
        Assert.Equal(-90f, Z(wheel), 1);
    }

    [Fact]
    public void BlinksSwitchTheSpriteOnAndOff()
    {
        SpriteRenderer star = Make("Star", typeof(SpriteRenderer), typeof(BlinkEffect)).GetComponent<SpriteRenderer>();
        tk2dSprite ready = Make("Ready", typeof(tk2dSprite), typeof(ReadyEffect)).GetComponent<tk2dSprite>();
        // Ready starts transparent, so the first check sees ReadyEffect turn it on.
        ready.color = new Color(1, 1, 1, 0);
        Host.Frame();
        Assert.Equal(0f, star.color.a);
        // ReadyEffect has shown the sprite by 0.3 seconds, then toggles every 0.2: off at 0.5, on
        // at 0.7.
        Host.Run(0.3f);
        Assert.Equal(1f, ready.color.a);
        Host.Run(0.2f);
        Assert.Equal(0f, ready.color.a);
        Host.Run(0.2f);
        Assert.Equal(1f, ready.color.a);

        int flips = 0;
        float alpha = star.color.a;
        for (int frame = 0; frame < 180; frame++)
        {
            Host.Frame();
            if (star.color.a != alpha) flips++;
            alpha = star.color.a;
            // The blink switches the alpha between 0 and 1 with no fading in between.
            Assert.True(alpha == 0 || alpha == 1);
        }
        // At least three switches in 180 frames.
        Assert.InRange(flips, 3, 180);
    }

    [Fact]
    public void LensFollowsTheMouseNeverATenthAwayAndRotateAxixTurnsByTheDrag()
    {
        GameObject lens = Make("Lens", typeof(Eye));
        Vector3 place = lens.transform.position = new Vector3(1, 1, 0);
        Host.DragTo(new Vector3(6, 1, 0));
        Host.Frame();
        // The mouse is 5 to the right, yet one frame moves the lens only 0.1, from x = 1 to 1.1.
        Assert.Equal(new Vector3(1.1f, 1, 0), lens.transform.position);
        foreach (Vector3 mouse in new[] { new Vector3(1, -4, 0), new Vector3(1.05f, 1, 0), new Vector3(-3, 5, 0), place })
        {
            Host.DragTo(mouse);
            for (int frame = 0; frame < 5; frame++)
            {
                Host.Frame();
                // The lens stays within a tenth of its start, wherever the mouse goes; the extra
                // 0.00001 allows for float rounding.
                Assert.InRange((lens.transform.position - place).magnitude, 0, 0.10001f);
            }
        }
        Host.DragTo(new Vector3(1, -4, 0));
        Host.Run(0.05f);
        // Mouse straight below: the lens sits a tenth down, at y = 0.9.
        Assert.Equal(new Vector3(1, 0.9f, 0), lens.transform.position);
        // With the mouse resting 0.05 away, the lens sits under it on every frame.
        Host.DragTo(new Vector3(1.05f, 1, 0));
        for (int frame = 0; frame < 3; frame++)
        {
            Host.Frame();
            Assert.Equal(new Vector3(1.05f, 1, 0), lens.transform.position);
        }

        GameObject knob = Make("Knob", typeof(BoxCollider), typeof(RotateAxix));
        knob.transform.position = new Vector3(5, 5, 0);
        knob.transform.rotation = Quaternion.Euler(0, 0, 30);
        Host.Press(knob, new Vector3(6, 5, 0));
        Host.DragTo(new Vector3(5, 6, 0));
        // From the knob's centre at (5, 5) the press at (6, 5) is at 0 degrees and the drag to (5,
        // 6) at 90, so the knob turns 90 from its 30: 120.
        Assert.Equal(120f, knob.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void ScrollersMoveLeftRepeatAndScrollTheTextureUntilDisabled()
    {
        GameObject cloud = Make("Cloud", typeof(ScrollScript));
        Done_BGScroller back = Make("Back").AddComponent<Done_BGScroller>();
        // Speed 2 over a tile of 3 from x = 1: at one second x = 1 - 2 = -1; at two seconds the
        // shift of 4 repeats down to 1, giving x = 0.
        back.scrollSpeed = 2;
        back.tileSizeZ = 3;
        back.transform.position = new Vector3(1, 0, 0);
        ParticleSystem[] particles = { Make("collision", typeof(ParticleSystem), typeof(Renderer)).GetComponent<ParticleSystem>(),
            Make("partical1", typeof(ParticleSystem), typeof(Renderer)).GetComponent<ParticleSystem>() };
        Material sky = Make("Sky", typeof(Renderer)).GetComponent<Renderer>().sharedMaterial;
        sky.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.1f));
        GameObject.Find("Sky").AddComponent<bgScrollling>().speed = 0.25f;
        Func<Vector3> Offset = () => sky.GetTextureOffset("_MainTex");

        Host.Run(1);
        // The cloud moves left 3 a second: -3 at one second, -6 at two.
        Assert.Equal(new Vector3(-3, 0, 0), cloud.transform.position);
        Assert.Equal(new Vector3(-1, 0, 0), back.transform.position);
        // While running, the x offset is speed times time, 0.25 then 0.5, and the starting (0.3,
        // 0.1) is not kept; disabling the scroller puts it back, as the last assertion shows.
        Assert.Equal(new Vector3(0.25f, 0, 0), Offset());
        foreach (ParticleSystem p in particles)
        {
            Assert.True(p.isPlaying);
            // Within the first second both particle systems are playing with a sorting order of
            // 50.
            Assert.Equal(50, p.GetComponent<Renderer>().sortingOrder);
        }
        Host.Run(1);
        Assert.Equal(new Vector3(-6, 0, 0), cloud.transform.position);
        Assert.Equal(new Vector3(0, 0, 0), back.transform.position);
        Assert.Equal(new Vector3(0.5f, 0, 0), Offset());
        GameObject.Find("Sky").GetComponent<bgScrollling>().enabled = false;
        Assert.Equal(new Vector3(0.3f, 0.1f, 0), Offset());
    }
}
