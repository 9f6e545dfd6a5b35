// Stand-in for Unity's built-in components and assets, state only: renderers, colliders, audio, particles, animator, sprites, textures.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Color color = Color.white;
        public Vector2 GetTextureOffset(string name) { Vector2 v; offsets.TryGetValue(name, out v); return v; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
    }

    public class Renderer : Component
    {
        Material own = new Material();
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>
        /// Here material and sharedMaterial are one object, so a color change through material
        /// reaches every user of it; in Unity, reading material first gives the renderer its own
        /// copy.
        /// </summary>
        public Material material { get { return own; } set { own = value; } }
        public Material sharedMaterial { get { return own; } set { own = value; } }
        /// <summary>
        /// This is a zero-size box at the position, not the extent of drawn geometry as in Unity.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        internal static Bounds Around(Transform t, float w, float h, float d)
        {
            Vector3 s = t.localScale;
            return new Bounds(t.position, new Vector3(Math.Abs(w * s.x), Math.Abs(h * s.y), Math.Abs(d * s.z)));
        }
    }

    // Its color is kept apart from its material's color, as in Unity.
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public override Bounds bounds
        {
            get { return sprite == null ? base.bounds : Around(transform, sprite.rect.width / sprite.pixelsPerUnit, sprite.rect.height / sprite.pixelsPerUnit, 0); }
        }
    }

    public sealed class TrailRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { return Renderer.Around(transform, size.x, size.y, size.z); } }
    }

    public class Collider2D : Behaviour
    {
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds { get { return Renderer.Around(transform, 2 * radius, 2 * radius, 0); } }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        // The playback position: Play starts the clip again from 0.
        public float time { get; set; }
        public void Play() { isPlaying = true; time = 0; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed { get; set; } = 1;
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; bools.TryGetValue(name, out v); return v; }
        public void Rebind() { bools.Clear(); }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        readonly Color[] pixels;
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }
        public Color GetPixel(int x, int y)
        {
            // Out-of-range coordinates are always clamped here, whatever wrapMode says; Unity
            // clamps or repeats them according to the wrap mode.
            return pixels[Math.Min(Math.Max(y, 0), height - 1) * width + Math.Min(Math.Max(x, 0), width - 1)];
        }
        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
        }
        /// <summary>
        /// This does nothing here, since pixels are read straight from the array; Unity uploads the
        /// changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get { return 100; } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, name = "" };
        }
    }
}
