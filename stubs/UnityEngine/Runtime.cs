// Stand-in for Unity's runtime services: Time, Input, Screen, Cursor, PlayerPrefs, Application, Debug, Resources, Physics2D, Camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27 }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public static class Time
    {
        public static float time { get { return (float)Host.time; } }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static readonly bool[] held = new bool[3], up = new bool[3];
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        internal static void EndFrame() { Array.Clear(up, 0, up.Length); down.Clear(); }
        internal static void Clear() { Array.Clear(held, 0, 3); EndFrame(); keys.Clear(); mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; }
        public static bool fullScreen { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { int v; return values.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        /// <summary>
        /// Does nothing here, so values live only in the static dictionary; Unity writes them to
        /// disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Host.OpenedURL = url; }
        public static void Quit() { Host.HasQuit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    // Art is not shipped: every sprite asked for is a blank 100 x 100 placeholder named after its path.
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (!cache.TryGetValue(path, out asset) && typeof(T) == typeof(Sprite))
            {
                asset = Sprite.Create(new Texture2D(100, 100), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
                cache[path] = asset;
            }
            return asset as T;
        }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Always done at once here, while Unity reports a real load as not done until it ends.
        /// </summary>
        public bool isDone { get { return true; } }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; internal set; }
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        // The first enabled 2D collider whose bounds hold the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is ignored here; Unity casts a ray from origin along direction.
            foreach (GameObject go in Host.objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                    {
                        Collider2D col = c as Collider2D;
                        if (col == null || !col.enabled) continue;
                        Bounds b = col.bounds;
                        if (origin.x >= b.min.x && origin.x <= b.max.x && origin.y >= b.min.y && origin.y <= b.max.y)
                            return new RaycastHit2D { point = origin, collider = col };
                    }
            return new RaycastHit2D();
        }
    }

    // The screen maps to the world one to one.
    public sealed class Camera : Behaviour
    {
        static Camera mainCamera;
        /// <summary>
        /// Always gives a camera here, made on first use; Unity returns null when no enabled camera
        /// is tagged MainCamera.
        /// </summary>
        public static Camera main { get { return mainCamera ?? (mainCamera = new Camera()); } }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }
}
