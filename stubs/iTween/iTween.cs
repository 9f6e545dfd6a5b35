// Stand-in for iTween: a working tween engine (move, scale, rotate, fade) driven by the host's frames.
using System;
using System.Collections;
using UnityEngine;

// Each tween is a component on the tweened object, so it advances with that object's frames.
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeOutQuad, easeOutElastic, easeInElastic }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Fade }

    Kind kind;
    Hashtable args;
    EaseType ease;
    LoopType loop;
    bool local, running, done, back;
    float begin, elapsed, duration;
    Vector3 from, to;

    // Keys are case-insensitive, as the game writes them both ways.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[(string)args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }

    public static void Stop(GameObject target)
    {
        foreach (Component c in target.components.ToArray())
            if (c is iTween) ((iTween)c).End();
    }

    static float Number(Hashtable args, string key, float fallback)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    /// <summary>
    /// Only the keys read here, in Begin and in Update take effect; real iTween also acts on
    /// others, such as onstart and onupdate, which this stub ignores.
    /// </summary>
    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.local = args.Contains("islocal") && (bool)args["islocal"];
        t.ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        t.loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        t.begin = Time.time + Number(args, "delay", 0);
    }

    void End()
    {
        done = true;
        Destroy(this);
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case Kind.Move: return local ? transform.localPosition : transform.position;
            case Kind.Scale: return transform.localScale;
            case Kind.Rotate: return local ? transform.localRotation.eulerAngles : transform.eulerAngles;
            default:
                // Only this object's own Renderer is faded; real iTween by default also fades the
                // renderers of the object's children.
                Renderer r = GetComponent<Renderer>();
                return new Vector3(r == null ? 0 : r.material.color.a, 0, 0);
        }
    }

    void Apply(Vector3 v)
    {
        switch (kind)
        {
            case Kind.Move: if (local) transform.localPosition = v; else transform.position = v; break;
            case Kind.Scale: transform.localScale = v; break;
            case Kind.Rotate: if (local) transform.localRotation = Quaternion.Euler(v); else transform.rotation = Quaternion.Euler(v); break;
            default:
                Renderer r = GetComponent<Renderer>();
                if (r != null) { Color c = r.material.color; c.a = v.x; r.material.color = c; }
                break;
        }
    }

    // Starts after the delay: reads where the object is, works out the target and the duration.
    void Begin()
    {
        foreach (Component c in gameObject.components.ToArray())
        {
            iTween other = c as iTween;
            if (other != null && other != this && other.kind == kind && other.running && !other.done) other.End();
        }
        from = to = Current();
        string whole = kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : kind == Kind.Rotate ? "rotation" : null;
        if (whole != null && args.Contains(whole)) to = (Vector3)args[whole];
        if (kind == Kind.Fade) to.x = Number(args, "alpha", to.x);
        else
        {
            to.x = Number(args, "x", to.x);
            to.y = Number(args, "y", to.y);
            to.z = Number(args, "z", to.z);
            if (kind == Kind.Rotate) to = new Vector3(Near(to.x, from.x), Near(to.y, from.y), Near(to.z, from.z));
        }
        duration = args.Contains("speed") ? (to - from).magnitude / Number(args, "speed", 1) : Number(args, "time", 1);
        running = true;
        elapsed = Time.time - begin;
    }

    void Update()
    {
        if (done) return;
        if (!running)
        {
            if (Time.time < begin) return;
            Begin();
        }
        else elapsed += Time.deltaTime;
        if (elapsed < duration)
        {
            float e = Ease(ease, back ? 1 - elapsed / duration : elapsed / duration);
            Apply(from + (to - from) * e);
            return;
        }
        Apply(back ? from : to);
        if (loop == LoopType.none)
        {
            End();
            string message = args.Contains("oncomplete") ? (string)args["oncomplete"] : null;
            GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            // oncompleteparams is never read, so the message goes without an argument; real iTween
            // sends that value with it.
            if (!string.IsNullOrEmpty(message) && target) target.SendMessage(message);
            return;
        }
        elapsed -= duration;
        if (loop == LoopType.pingPong) back = !back;
        else Apply(from);
    }

    // As iTween: a target angle more than half a turn away is first moved one whole turn toward the start.
    static float Near(float to, float from)
    {
        return Math.Abs(to - from) <= 180 ? to : to > from ? to - 360 : to + 360;
    }

    static float Ease(EaseType type, float t)
    {
        const double third = 2 * Math.PI / 3;
        switch (type)
        {
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutQuad: return t * (2 - t);
            case EaseType.easeOutElastic: return t <= 0 ? 0 : (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * third) + 1);
            case EaseType.easeInElastic: return t <= 0 ? 0 : (float)(-Math.Pow(2, 10 * t - 10) * Math.Sin((10 * t - 10.75) * third));
            default: return t;
        }
    }
}
