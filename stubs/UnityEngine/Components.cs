// Stand-in for the Unity engine's built-in components and assets. There is no renderer and no
// audio device: renderers and text only keep their values, a sound prints its clip's name, and
// all art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            name = string.Empty;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit, name = texture.name };
        }

        /// <summary>A blank 100 by 100 pixel sprite, one unit square.</summary>
        internal static Sprite Placeholder(string spriteName)
        {
            var sprite = Create(new Texture2D(100, 100), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
            sprite.name = spriteName;
            sprite.texture.name = spriteName;
            return sprite;
        }
    }

    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class Renderer : Component
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal bool Holds(Vector2 point)
        {
            Vector3 center = transform.position + Vector3.Scale(transform.lossyScale, offset);
            Vector3 s = transform.lossyScale;
            float halfW = Math.Abs(size.x * s.x) / 2f, halfH = Math.Abs(size.y * s.y) / 2f;
            return Math.Abs(point.x - center.x) <= halfW && Math.Abs(point.y - center.y) <= halfH;
        }
    }

    /// <summary>Plays nothing: each sound is printed as the clip's name.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip sound, float volumeScale = 1f)
        {
            Debug.Log("[sound] " + (sound != null ? sound.name : "(none)"));
        }
    }

    /// <summary>Screen and world coordinates are the same: there is no renderer.</summary>
    public class Camera : Behaviour
    {
        private static readonly List<Camera> cameras = new List<Camera>();

        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public Camera() { cameras.Add(this); }

        public static Camera main
        {
            get
            {
                foreach (var c in cameras)
                    if (c.enabled && c.gameObject.activeInHierarchy) return c;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Resources
    {
        /// <summary>All art is missing: a sprite or texture is a blank placeholder named after the
        /// path's last part, a sound a silent clip of that name.</summary>
        public static Object Load(string path, Type type)
        {
            string assetName = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(AudioClip)) return new AudioClip { name = assetName };
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(100, 100) { name = assetName };
            return Sprite.Placeholder(assetName);
        }

        public static Object Load(string path) { return Load(path, typeof(Sprite)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        /// <summary>One blank sprite per name listed in the placeholder atlas Resources/PATH.txt
        /// that ships with the game; blank lines and lines starting with # are skipped.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            var found = new List<T>();
            if (!File.Exists(file)) return found.ToArray();
            foreach (string line in File.ReadAllLines(file))
            {
                string spriteName = line.Trim();
                if (spriteName.Length == 0 || spriteName.StartsWith("#")) continue;
                var asset = Load(path + "/" + spriteName, typeof(T)) as T;
                asset.name = spriteName;
                found.Add(asset);
            }
            return found.ToArray();
        }

        public static void UnloadAsset(Object asset) { }
        public static void UnloadUnusedAssets() { }
    }
}
