// Part of the stand-in for the Unity engine: blank art/sound assets (named placeholders), Resources,
// renderers, audio, animator, particles and 2D physics kept as plain state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
    }
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public sealed class Sprite : Object
    {
        public Rect rect { get; internal set; }
        public Bounds bounds { get { return new Bounds { size = new Vector3(rect.width / 100f, rect.height / 100f, 0) }; } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, name = texture != null ? texture.name : "" };
        }
    }
    public sealed class AudioClip : Object
    {
        public float length { get; internal set; } = 1f;
    }
    public class Material : Object
    {
        internal Material() { }
        internal Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] data) { this.data = data; }
        public string text { get { return Encoding.UTF8.GetString(data); } }
    }

    public static class Resources
    {
        static readonly Type[] Blank = { typeof(Sprite), typeof(Texture2D), typeof(Texture), typeof(AudioClip), typeof(Material) };

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string baseName = Path.Combine(SceneLoader.DataFolder, "Resources", path);
            if (type == typeof(GameObject) || type == typeof(Object) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = SceneLoader.LoadPrefab(path);
                if (prefab != null) return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
                if (type != typeof(Object)) return null;
            }
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (string ext in new[] { ".txt", ".json", ".xml", ".bytes" })
                    if (File.Exists(baseName + ext)) return new TextAsset(File.ReadAllBytes(baseName + ext)) { name = Path.GetFileName(path) };
                return null;
            }
            // Unity's Resources.Load gives null when no asset lies at the path. This stub gives a
            // blank Sprite, texture, AudioClip or Material, named after the path, for any path.
            return CreateBlank(type, Path.GetFileName(path));
        }

        // A blank asset of that type (Sprite, Texture2D, AudioClip, Material ...) with that name.
        internal static Object CreateBlank(Type type, string name)
        {
            if (!Blank.Any(b => b.IsAssignableFrom(type) || type.IsAssignableFrom(b)) || type == typeof(Object)) return null;
            Object o;
            if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
            else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(1, 1);
            else if (type == typeof(AudioClip)) o = new AudioClip();
            else if (type == typeof(Material)) o = new Material();
            else o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are fixed values in this stub, where Unity reports the running device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return "standin-device-0001"; } }
        public static string deviceModel { get { return "StandIn PC"; } }
        public static string deviceName { get { return "standin"; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static int graphicsDeviceID { get { return 0; } }
    }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        Material mat;
        /// <summary>
        /// The first time Unity's getter is read, it gives each renderer its own copy of the shared
        /// material. This stub returns the one stored Material, so a change reaches every renderer
        /// that was given that same object.
        /// </summary>
        public Material material { get { return mat ?? (mat = new Material { name = "Default" }); } set { mat = value; } }
    }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public sealed class AudioSource : Behaviour
    {
        float playStarted = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying
        {
            get
            {
                if (playStarted < 0 || clip == null || !isActiveAndEnabled) return false;
                if (!loop && Time.time - playStarted >= clip.length) playStarted = -1f;
                return playStarted >= 0;
            }
        }
        public void Play() { playStarted = Time.time; }
        public void Stop() { playStarted = -1f; }
        public void Pause() { playStarted = -1f; }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        public bool IsName(string name) { return stateName == name; }
        public bool IsTag(string tag) { return false; } // the stand-in's states carry no tags
    }
    // No animation clips: parameters are kept, and the current state is always the empty entry state.
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { stateName = "" }; }
    }

    public sealed class ParticleSystem : Component
    {
        bool playing;
        float startTime;
        public float duration { get; set; } = 1f;
        public bool loop { get; set; }
        public Color startColor { get; set; } = Color.white;
        public bool isPlaying { get { return playing && (loop || Time.time - startTime < duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public void Pause() { playing = false; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { playing = true; startTime = Time.time; if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false); }
        IEnumerable<ParticleSystem> Children() { return GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }
    }

    public struct LayerMask
    {
        public static int NameToLayer(string layerName)
        {
            switch (layerName) { case "Default": return 0; case "TransparentFX": return 1; case "Ignore Raycast": return 2; case "Water": return 4; case "UI": return 5; }
            // Any name other than the five listed maps here to a layer from 8 to 31 taken from the
            // string's hash, where Unity gives -1 for a name with no layer.
            return 8 + Math.Abs(layerName.GetHashCode() % 24);
        }
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        /// <summary>
        /// The direction is dropped in this stub, while Unity's Ray keeps it, normalized, as
        /// direction.
        /// </summary>
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        internal virtual bool OverlapPoint(Vector2 p) { return false; }
    }
    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override bool OverlapPoint(Vector2 p)
        {
            Vector3 s = transform.lossyScale;
            Vector2 c = (Vector2)transform.position + offset;
            return Mathf.Abs(p.x - c.x) <= size.x * Mathf.Abs(s.x) / 2f && Mathf.Abs(p.y - c.y) <= size.y * Mathf.Abs(s.y) / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics2D
    {
        // Colliders of active objects that the ray (along z, as cast from a 2D camera) passes through.
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray) { return GetRayIntersectionAll(ray, Mathf.Infinity); }
        /// <summary>
        /// The distance argument is ignored in this stub, where Unity hits only colliders within
        /// it.
        /// </summary>
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray, float distance)
        {
            Vector2 p = ray.origin;
            return Object.FindObjectsOfType<Collider2D>().Where(c => c.OverlapPoint(p))
                .OrderBy(c => Mathf.Abs(c.transform.position.z - ray.origin.z)).Select(c => new RaycastHit2D { collider = c }).ToArray();
        }
    }

}
