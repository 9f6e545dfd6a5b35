/*
 * Tests drive the mixer and the sound controllers through the Host helper and check the visible
 * results. BuildMixer sets up the animated sprites, the fading layers and the dragged mixer; the
 * mixer tests press on it, drag it and release it, then read back its rotation, alphas, animator
 * state, collider and cursor. The sound tests look sources up by object name through
 * SoundController.Inst and check that only one BgSoundController survives a scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The cake mixer (DragRotation). Sound (SoundController, BgSoundController).
public class MixerSoundTests : GameTest
{
    static readonly string[] Layers = { "Flour1layer", "Flour2layer", "Sugar1Layer", "Sugar2Layer", "Water", "Water2" };
    static readonly string[] Animated = { "Fan1", "Fan2", "Mixer1", "Mixer2" };
    GameObject mixer;

    // The mixer stands at (2, 1) turned 40 degrees; the mixers' sprites start hidden.
    void BuildMixer()
    {
        // Make adds the listed components, so each animated object gets an animator and a sprite
        // for AssertAnimations and AssertLayers to read back.
        foreach (string name in Animated) Make(name, typeof(tk2dSpriteAnimator), typeof(tk2dSprite));
        foreach (string name in new[] { "Mixer1", "Mixer2" }) Sprite(name).color = new Color(1, 1, 1, 0);
        foreach (string name in Layers) Make(name, typeof(SpriteRenderer));
        // Its 40 degree turn sets the starting angle that the swept drag angles are added to.
        mixer = Make("Whisk", typeof(DragRotation));
        mixer.transform.position = new Vector3(2, 1, 0);
        mixer.transform.rotation = Quaternion.Euler(0, 0, 40);
        // One frame passes so the new components can initialise before any test input.
        Host.Frame();
    }

    static tk2dSprite Sprite(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>(); }

    static void AssertLayers(float layers, float mixers)
    {
        // The last argument is the decimal precision, so alphas are compared to four places.
        foreach (string name in Layers) Assert.Equal(layers, GameObject.Find(name).GetComponent<SpriteRenderer>().color.a, 4);
        Assert.Equal(mixers, Sprite("Mixer1").color.a, 4);
        Assert.Equal(mixers, Sprite("Mixer2").color.a, 4);
    }

    static void AssertAnimations(bool paused)
    {
        foreach (string name in Animated)
        {
            tk2dSpriteAnimator animator = GameObject.Find(name).GetComponent<tk2dSpriteAnimator>();
            Assert.True(animator.Playing);
            Assert.Equal(paused, animator.Paused);
        }
    }

    [Fact]
    public void DraggingTurnsTheMixerBySweptAngleAndStrokesFadeTheLayersIntoTheMixers()
    {
        BuildMixer();
        // The press point lies at 0 degrees from the mixer centre (2, 1). The drag to (2, 2) lies
        // at 90 degrees, so the expected angle is 40 + 90 = 130; the drag to (1, 1) lies at 180
        // degrees, giving 220.
        Host.Press(mixer, new Vector3(3, 1, 0));
        Host.DragTo(new Vector3(2, 2, 0));
        Assert.Equal(130f, mixer.transform.eulerAngles.z, 3);
        Host.DragTo(new Vector3(1, 1, 0));
        Assert.Equal(220f, mixer.transform.eulerAngles.z, 3);
        AssertAnimations(false);
        // The two turning drags each took 0.005 of alpha from every layer and gave it to both
        // mixers: 1 - 2 × 0.005 = 0.99.
        AssertLayers(0.99f, 0.01f);

        // A drag to the same point turns nothing, so the animations pause and no alpha moves.
        Host.DragTo(new Vector3(1, 1, 0));
        AssertAnimations(true);
        AssertLayers(0.99f, 0.01f);
        // Drag events come every frame: the one after the mixer turned again resumes the animations.
        Host.DragTo(new Vector3(2, 0, 0));
        Host.DragTo(new Vector3(2, 0, 0));
        // (2, 0) lies at 270 degrees, giving 40 + 270 = 310. Only the first of the two drags
        // turned the mixer, so one more step of 0.005 gives 0.985 and 0.015.
        Assert.Equal(310f, mixer.transform.eulerAngles.z, 3);
        AssertAnimations(false);
        AssertLayers(0.985f, 0.015f);

        Host.Release();
        Assert.Equal(new Vector3(2.25f, 2.15f, 0), mixer.GetComponent<BoxCollider>().size);
        // The cursor is visible again once the drag ends.
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void OnceTheFlourIsGoneStrokesFadeNoLayerAndBringNoMixerIn()
    {
        BuildMixer();
        // With the first flour layer already transparent, the turns below must leave every other
        // layer and the mixer sprites where they were.
        GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Host.Press(mixer, new Vector3(3, 1, 0));
        Host.DragTo(new Vector3(2, 2, 0));
        Host.DragTo(new Vector3(1, 1, 0));
        Assert.Equal(220f, mixer.transform.eulerAngles.z, 3);
        Assert.Equal(1f, GameObject.Find("Flour2layer").GetComponent<SpriteRenderer>().color.a);
        Assert.Equal(1f, GameObject.Find("Water2").GetComponent<SpriteRenderer>().color.a);
        Assert.Equal(0f, Sprite("Mixer1").color.a);
    }

    [Fact]
    public void SoundsStartAndStopByNameAndOneMusicObjectOutlivesSceneLoads()
    {
        AudioSource foot = Make("Foot", typeof(AudioSource)).GetComponent<AudioSource>();
        // Sounds are looked up by the GameObject name, here "Foot".
        SoundController.Inst.SoundPlaying("Foot");
        Assert.True(foot.isPlaying);
        SoundController.Inst.SoundStop("Foot");
        Assert.False(foot.isPlaying);
        Assert.Same(SoundController.Inst, SoundController.Inst);

        GameObject music = Make("BgSound", typeof(AudioSource), typeof(BgSoundController));
        // Loading scene 1 tests that the first music object outlives the scene change.
        SceneManager.LoadScene(1);
        Host.Frame();
        // The next scene holds its own copy of the music object.
        GameObject copy = Make("BgSound", typeof(AudioSource), typeof(BgSoundController));
        Host.Frame();
        Assert.True(music);
        // Unity's overloaded bool is false for a destroyed object, so the copy must be gone a
        // frame later while the original stays.
        Assert.False(copy);
        Assert.Same(music.GetComponent<BgSoundController>(), BgSoundController.Instance);
    }

    [Fact]
    public void SoundPlayingDoesNotRestartAPlayingSoundAndSoundStopLeavesAStoppedOne()
    {
        AudioSource playing = Make("Task1", typeof(AudioSource)).GetComponent<AudioSource>();
        AudioSource stopped = Make("Task2", typeof(AudioSource)).GetComponent<AudioSource>();
        playing.Play();
        playing.time = 1.5f;
        // The source is already playing at 1.5 seconds; an unchanged time shows it was not
        // restarted.
        SoundController.Inst.SoundPlaying("Task1");
        Assert.Equal(1.5f, playing.time);
        SoundController.Inst.SoundStop("Task2");
        Assert.False(stopped.isPlaying);
    }
}
