/*
 * Each method hands its arguments to one iTween call as a key-value hash, so moves and rotations
 * act in the parent's space, while scale and fade take no such setting.
 */
using UnityEngine;

// The game's shorthand for iTween: finds the object by name and tweens it, its oncomplete sent to the target.
public class iTweens
{
    /// <summary>
    /// Only x and y are passed, so the object keeps its current z; with "islocal" true both are
    /// read as localPosition coordinates.
    /// </summary>
    public void Moves(string name, float x, float y, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "islocal", true, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
    }

    public void Scales(string name, float x, float y, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
    }

    /// <summary>
    /// Only the z angle is passed, in local rotation, so the x and y angles keep their current
    /// values.
    /// </summary>
    public void Rotations(string name, float z, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", z, "islocal", true, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
    }

    /// <summary>
    /// alpha is the final alpha of the renderer's material color, reached over time seconds after
    /// delay seconds.
    /// </summary>
    public void FadeSlow(string name, float alpha, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
    {
        iTween.FadeTo(GameObject.Find(name), iTween.Hash("alpha", alpha, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
    }
}
