// Stand-in for 2D Toolkit (tk2d): tk2dButton, tk2dSprite and tk2dSpriteAnimator, state only.
using UnityEngine;

// A click (Host.Click) sends messageName to targetObject while the button is enabled.
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
}

public class tk2dSprite : MonoBehaviour
{
    public Color color { get; set; } = Color.white;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public bool Paused { get; private set; }
    public void Play() { Playing = true; Paused = false; }
    public void Pause() { Paused = true; }
    public void Resume() { Paused = false; }
}
