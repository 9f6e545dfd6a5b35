// Stand-in for the Unity player loop: the host's part that the example and the tests drive (frames, input, scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal sealed class Timer { public MonoBehaviour owner; public string method; public double at; }
        internal sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double wakeAt; public int frame; public bool done; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static double time;
        static int frameCount;
        static GameObject pressed;
        internal static Scene activeScene;
        static Scene? nextScene;

        /// <summary>The last URL that Application.OpenURL opened.</summary>
        public static string OpenedURL { get; internal set; }
        /// <summary>Whether Application.Quit was called.</summary>
        public static bool HasQuit { get; internal set; }

        /// <summary>Starts a fresh scene: no objects, time 0, no input, empty PlayerPrefs, no ads.</summary>
        public static void NewScene()
        {
            objects.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear();
            time = 0; frameCount = 0; pressed = null; nextScene = null;
            activeScene = new Scene("", 0);
            Time.deltaTime = 0; Time.timeScale = 1;
            Input.Clear();
            PlayerPrefs.values.Clear();
            Resources.cache.Clear();
            Random.source = new System.Random(1);
            OpenedURL = null; HasQuit = false;
            Advertisements.Advertisement.Clear();
            GoogleMobileAds.Api.BannerView.Clear();
            ChartboostSDK.Chartboost.Clear();
        }

        /// <summary>One frame of dt seconds: Start, Update, Invokes, coroutines, then the frame's end.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
            foreach (MonoBehaviour mb in scripts)
                if (Runs(mb) && !mb.started) { mb.started = true; Call(mb, "Start", null); }
            foreach (MonoBehaviour mb in scripts)
                if (Runs(mb) && mb.started) Call(mb, "Update", null);
            foreach (Timer t in invokes.ToArray())
                if (t.at <= time)
                {
                    invokes.Remove(t);
                    if (!t.owner.destroyed) Call(t.owner, t.method, null);
                }
            foreach (Routine r in routines.ToArray())
            {
                if (r.done) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { r.done = true; continue; }
                if (r.wakeAt <= time && r.frame < frameCount) Advance(r);
            }
            routines.RemoveAll(r => r.done);
            Input.EndFrame();
            EndFrame();
        }

        /// <summary>Runs frames of dt seconds for the given time.</summary>
        public static void Run(float seconds, float dt = 1f / 60f)
        {
            // The count is rounded up with a small tolerance, so Run(3) at 1/60 s gives 180 frames
            // rather than 181.
            for (int i = (int)Math.Ceiling(seconds / dt - 1e-4); i > 0; i--) Frame(dt);
        }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held && Input.keys.Add(key)) Input.down.Add(key);
            if (!held) Input.keys.Remove(key);
        }

        public static void SetMouseButton(int button, bool held)
        {
            Input.held[button] = held;
            if (!held) Input.up[button] = true;
        }

        /// <summary>Moves the mouse to a screen point (one to one with world space) and presses the object there.</summary>
        public static void Press(GameObject go, Vector3 at)
        {
            Input.mousePosition = at;
            SetMouseButton(0, true);
            pressed = go;
            Mouse("OnMouseDown");
        }

        /// <summary>Drags the pressed object: the mouse moves to the point and OnMouseDrag is sent.</summary>
        public static void DragTo(Vector3 at)
        {
            Input.mousePosition = at;
            Mouse("OnMouseDrag");
        }

        public static void Release()
        {
            SetMouseButton(0, false);
            Mouse("OnMouseUp");
            pressed = null;
        }

        static void Mouse(string message)
        {
            // The pressed object is taken as given, with no raycast from the mouse position, so it
            // gets the message even if another collider is in front of it. Unity picks the object
            // by raycast.
            if (pressed && pressed.activeInHierarchy && HasCollider(pressed))
                foreach (Component c in pressed.components.ToArray())
                    if (c is MonoBehaviour && Runs((MonoBehaviour)c)) Call(c, message, null);
            EndFrame();
        }

        static bool HasCollider(GameObject go)
        {
            foreach (Component c in go.components)
                if ((c is Collider && ((Collider)c).enabled) || (c is Collider2D && ((Collider2D)c).enabled)) return true;
            return false;
        }

        /// <summary>Clicks a UI Button (when enabled and interactable) or a tk2dButton (when enabled).</summary>
        public static void Click(GameObject go)
        {
            Button button = go.GetComponent<Button>();
            tk2dButton tk = go.GetComponent<tk2dButton>();
            // The button is clicked directly, with no EventSystem or raycast, so a button covered
            // by another UI element still gets the click, unlike in Unity.
            if (go.activeInHierarchy && button != null) { if (button.enabled && button.interactable) button.onClick.Invoke(); }
            else if (go.activeInHierarchy && tk != null && tk.enabled && tk.targetObject) tk.targetObject.SendMessage(tk.messageName);
            EndFrame();
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static void Call(Component target, string name, object arg)
        {
            MethodInfo m = Find(target.GetType(), name, arg != null);
            if (m == null) return;
            // An exception thrown by a script method leaves the whole Frame, Click or mouse call
            // and reaches its caller, so later scripts in that frame do not run. Unity logs such
            // an exception and goes on with the other scripts.
            try { m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static MethodInfo Find(Type type, string name, bool withArg)
        {
            string key = type.FullName + "." + name + withArg;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                MethodInfo other = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.GetParameters().Length > 1) continue;
                    if ((m.GetParameters().Length == 1) == withArg) found = m; else other = m;
                }
                if (found == null && other != null && (withArg || other.GetParameters().Length == 0)) found = other;
            }
            return methods[key] = found;
        }

        internal static void Wake(Component c)
        {
            if (c.awake) return;
            c.awake = true;
            if (c is MonoBehaviour) Call(c, "Awake", null);
            if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed) Call(c, "OnEnable", null);
        }

        internal static void Activation(GameObject go, bool on)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (on) { if (!c.awake) Wake(c); else if (c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnEnable", null); }
                else if (c.awake && c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnDisable", null);
            }
            foreach (Transform child in go.transform.Children.ToArray())
                if (child.gameObject.active) Activation(child.gameObject, on);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        static void Advance(Routine r)
        {
            if (!r.body.MoveNext()) { r.done = true; return; }
            object y = r.body.Current;
            r.frame = frameCount;
            // Any yielded value other than WaitForSeconds, a yielded Coroutine included, resumes
            // on the next frame. Unity instead waits until a yielded Coroutine has finished.
            r.wakeAt = y is WaitForSeconds ? time + ((WaitForSeconds)y).seconds : time;
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !doomed.Contains(obj)) doomed.Add(obj);
        }

        internal static void LoadScene(Scene scene) { nextScene = scene; }

        // The end of a frame: destroyed objects go, then a requested scene replaces the current one.
        static void EndFrame()
        {
            while (doomed.Count > 0)
            {
                Object o = doomed[0];
                doomed.RemoveAt(0);
                if (o is GameObject) DestroyNow((GameObject)o);
                else if (o is Component && !(o is Transform)) DestroyNow((Component)o);
            }
            // A requested scene becomes active at the end of this frame, or right after the Click
            // or mouse call that asked for it. Unity finishes SceneManager.LoadScene only in the
            // next frame. Root objects not marked kept are destroyed, and nothing is built for the
            // new scene.
            if (nextScene == null) return;
            activeScene = nextScene.Value;
            nextScene = null;
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.kept) DestroyNow(go);
        }

        static void DestroyNow(Component c)
        {
            if (c.destroyed) return;
            if (c is Behaviour && ((Behaviour)c).enabled && c.awake && c.gameObject.activeInHierarchy) Call(c, "OnDisable", null);
            if (c.awake) Call(c, "OnDestroy", null);
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.Children.ToArray()) DestroyNow(child.gameObject);
            foreach (Component c in go.components.ToArray())
                if (!(c is Transform)) DestroyNow(c);
            go.transform.parent = null;
            go.destroyed = go.transform.destroyed = true;
            objects.Remove(go);
        }
    }
}
