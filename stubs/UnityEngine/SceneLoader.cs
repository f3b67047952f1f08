// Part of the stand-in for the Unity engine: scenes and prefabs as plain JSON data, and Instantiate's cloner.
//
// Scene file <UNITY_DATA>/Scenes/<name>.json:   {"objects":[ OBJECT, ... ]}          (roots, in scene order)
// Prefab file <UNITY_DATA>/Resources/<path>.json: {"object": OBJECT}                 (one root)
// OBJECT:    {"name":"X", "tag":"Untagged", "layer":0, "active":true,
//             "components":[ COMPONENT, ... ], "children":[ OBJECT, ... ]}        (all keys but "name" optional)
// COMPONENT: {"type":"TypeName", "enabled":true, "fields":{ "member": VALUE, ... }}
//   "type": a full type name (game types mostly live in the global namespace: "EventListenerUI"; the game's own
//   button is "System.Button"), else the simple name of an engine type ("Button" = UnityEngine.UI.Button),
//   else a simple name in any loaded assembly.
//   "Transform" / "RectTransform" address the object's own transform ("RectTransform" turns it into one).
//   "member" is a field (any access level, base classes included) or else a settable property (e.g. "text").
// VALUE by the member's type:
//   number / string / bool; enum: its name ("A, B" for flags) or number; Vector2/3, Quaternion (x,y,z,w),
//   Color (r,g,b[,a] in 0..1), Rect (x,y,w,h): arrays of numbers; arrays and List<T>: JSON arrays;
//   [Serializable] classes/structs: JSON objects of their fields;
//   GameObject / Transform / component types: "@/Root/Child/Sub" = the object at that absolute path in the scene
//     ("@Child/Sub" = relative to the prefab root in a prefab, "@" = the prefab root); the member's type decides
//     whether the GameObject, its Transform or GetComponent(type) is assigned; a string without "@" names a
//     prefab "Resources/<string>.json" (its root GameObject or its component of that type);
//   Sprite / Texture / AudioClip / Material / Font / Shader: a plain name => a blank asset of that name;
//   TextAsset: a path under Resources; null => null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine
{
    internal static class SceneLoader
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        internal static string DataFolder
        {
            get { return Environment.GetEnvironmentVariable("UNITY_DATA") ?? Path.Combine(AppContext.BaseDirectory, "Data"); }
        }
        internal static void DropPrefabs() { prefabs.Clear(); }

        internal static void LoadSceneFile(string name)
        {
            string file = Path.Combine(DataFolder, "Scenes", name + ".json");
            if (!File.Exists(file)) throw new FileNotFoundException("Scene '" + name + "' not found", file);
            LoadScene(File.ReadAllText(file), name);
        }

        class Pending { public Component c; public JsonElement fields; public GameObject root; }

        internal static void LoadScene(string json, string name)
        {
            var pending = new List<Pending>();
            var created = new List<GameObject>();
            Runtime.Suspend();
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    foreach (JsonElement o in doc.RootElement.GetProperty("objects").EnumerateArray())
                        created.Add(Build(o, null, pending, null));
                    foreach (Pending p in pending) ApplyFields(p, created);
                }
            }
            finally { Runtime.Resume(); }
            foreach (GameObject go in created) Runtime.RefreshTree(go);
        }

        internal static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject cached) && cached) return cached;
            string file = Path.Combine(DataFolder, "Resources", path + ".json");
            if (!File.Exists(file)) return null;
            var pending = new List<Pending>();
            GameObject root;
            Runtime.Suspend();
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    root = Build(doc.RootElement.GetProperty("object"), null, pending, null);
                    root.isAsset = true;
                    Runtime.RemoveRoot(root);
                    foreach (Pending p in pending) { p.root = root; ApplyFields(p, null); }
                }
            }
            finally { Runtime.Resume(); }
            prefabs[path] = root;
            return root;
        }

        static GameObject Build(JsonElement o, Transform parent, List<Pending> pending, GameObject root)
        {
            var go = new GameObject(o.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", false);
            if (o.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
            if (o.TryGetProperty("layer", out JsonElement layer)) go.layer = layer.GetInt32();
            if (o.TryGetProperty("active", out JsonElement active)) go.activeSelfFlag = active.GetBoolean();
            if (parent != null) go.transform.SetParent(parent, false);
            if (o.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type t = FindType(typeName) ?? throw new InvalidOperationException("Unknown component type '" + typeName + "' on " + go.name);
                    Component comp = go.AddComponent(t);
                    if (c.TryGetProperty("enabled", out JsonElement en) && comp is Behaviour b) b.enabledFlag = en.GetBoolean();
                    if (c.TryGetProperty("fields", out JsonElement f)) pending.Add(new Pending { c = comp, fields = f });
                }
            if (o.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement ch in children.EnumerateArray()) Build(ch, go.transform, pending, root);
            return go;
        }

        static bool gameLoaded;
        internal static Type FindType(string name)
        {
            lock (typeCache)
            {
                if (typeCache.TryGetValue(name, out Type t)) return t;
                // the game's scripts assembly (Unity's Assembly-CSharp) is named Game here: load it like the player does
                if (!gameLoaded) { gameLoaded = true; try { Assembly.Load("Game"); } catch (System.IO.IOException) { } }
                IEnumerable<Type> types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } });
                t = types.FirstOrDefault(x => x.FullName == name && typeof(Component).IsAssignableFrom(x))
                    ?? types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x) && x.Assembly == typeof(Object).Assembly)
                    ?? types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (t != null) typeCache[name] = t;
                return t;
            }
        }

        static void ApplyFields(Pending p, List<GameObject> sceneRoots)
        {
            foreach (JsonProperty prop in p.fields.EnumerateObject())
            {
                MemberInfo m = FindMember(p.c.GetType(), prop.Name);
                if (m == null) { Debug.LogWarning("Scene data: no member '" + prop.Name + "' on " + p.c.GetType().Name + " of " + p.c.name); continue; }
                Type mt = m is FieldInfo fi ? fi.FieldType : ((PropertyInfo)m).PropertyType;
                object v = Convert(prop.Value, mt, p.root, sceneRoots);
                if (m is FieldInfo f) f.SetValue(p.c, v); else ((PropertyInfo)m).SetValue(p.c, v);
            }
        }

        static MemberInfo FindMember(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null && !f.IsInitOnly) return f;
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null && p.CanWrite) return p;
            }
            return null;
        }

        static object Convert(JsonElement v, Type type, GameObject root, List<GameObject> sceneRoots)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null) type = nullable;
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (type == typeof(bool)) return v.GetBoolean();
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(v.ValueKind == JsonValueKind.String ? (object)v.GetString() : v.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Quaternion) || type == typeof(Color) || type == typeof(Rect))
            {
                float[] a = v.EnumerateArray().Select(e => e.GetSingle()).ToArray();
                float F(int i, float d) { return i < a.Length ? a[i] : d; }
                if (type == typeof(Vector2)) return new Vector2(F(0, 0), F(1, 0));
                if (type == typeof(Vector3)) return new Vector3(F(0, 0), F(1, 0), F(2, 0));
                if (type == typeof(Quaternion)) return new Quaternion(F(0, 0), F(1, 0), F(2, 0), F(3, 1));
                if (type == typeof(Color)) return new Color(F(0, 0), F(1, 0), F(2, 0), F(3, 1));
                return new Rect(F(0, 0), F(1, 0), F(2, 0), F(3, 0));
            }
            if (typeof(Object).IsAssignableFrom(type)) return ConvertObject(v.GetString(), type, root, sceneRoots);
            if (type.IsArray)
            {
                object[] items = v.EnumerateArray().Select(e => Convert(e, type.GetElementType(), root, sceneRoots)).ToArray();
                Array arr = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(items[i], i);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement e in v.EnumerateArray()) list.Add(Convert(e, type.GetGenericArguments()[0], root, sceneRoots));
                return list;
            }
            object obj = New(type);
            foreach (JsonProperty prop in v.EnumerateObject())
            {
                MemberInfo m = FindMember(type, prop.Name);
                if (m == null) { Debug.LogWarning("Scene data: no member '" + prop.Name + "' on " + type.Name); continue; }
                Type mt = m is FieldInfo fi ? fi.FieldType : ((PropertyInfo)m).PropertyType;
                object val = Convert(prop.Value, mt, root, sceneRoots);
                if (m is FieldInfo f) f.SetValue(obj, val); else ((PropertyInfo)m).SetValue(obj, val);
            }
            return obj;
        }

        static object ConvertObject(string s, Type type, GameObject root, List<GameObject> sceneRoots)
        {
            if (s == null) return null;
            GameObject go;
            if (s.StartsWith("@"))
            {
                string path = s.Substring(1);
                if (root != null && !path.StartsWith("/")) go = path.Length == 0 ? root : root.transform.Find(path)?.gameObject;
                else go = FindPath(path, sceneRoots);
                if (go == null) { Debug.LogWarning("Scene data: no object at '" + s + "'"); return null; }
            }
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                go = LoadPrefab(s);
                if (go == null) { Debug.LogWarning("Scene data: no prefab Resources/" + s + ".json"); return null; }
            }
            else if (type == typeof(TextAsset)) return Resources.Load(s, type);
            else return Resources.CreateBlank(type, s);
            if (type == typeof(GameObject) || type == typeof(Object)) return go;
            if (type == typeof(Transform)) return go.transform;
            return go.GetComponent(type);
        }

        static GameObject FindPath(string path, List<GameObject> sceneRoots)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (GameObject r in (sceneRoots ?? new List<GameObject>()).Concat(Runtime.RootObjects()))
            {
                if (r.name != parts[0]) continue;
                Transform t = parts.Length == 1 ? r.transform : r.transform.Find(parts[1]);
                if (t != null) return t.gameObject;
            }
            return null;
        }

        internal static object New(Type type)
        {
            if (type.IsValueType) return Activator.CreateInstance(type);
            return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
        }
    }

    // Instantiate: clones an object tree; the components' serialized fields are copied (deep for lists, arrays and
    // [Serializable] classes); references to objects and components inside the tree point to their clones.
    internal static class Cloner
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly HashSet<string> Skip = new HashSet<string> { "destroyed", "go", "parentT", "awoken", "started", "enabledNow", "isAsset", "dontDestroy" };

        internal static GameObject CloneTree(GameObject src, Transform parent, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            GameObject clone;
            Runtime.Suspend();
            try
            {
                // The root clone keeps the source's name unchanged, whereas Unity's Instantiate
                // appends "(Clone)" to the root's name.
                clone = CloneObject(src.transform, null, map, pairs);
                foreach (var (s, d) in pairs) CopyFields(s, d, map);
                if (parent != null) clone.transform.SetParent(parent, false);
                if (position.HasValue) clone.transform.position = position.Value;
                if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            }
            finally { Runtime.Resume(); }
            Runtime.RefreshTree(clone);
            return clone;
        }

        static GameObject CloneObject(Transform srcT, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject s = srcT.gameObject;
            var d = new GameObject(s.name, srcT is RectTransform) { tag = s.tag, layer = s.layer };
            d.activeSelfFlag = s.activeSelfFlag;
            if (parent != null) d.transform.SetParent(parent, false);
            map[s] = d;
            map[srcT] = d.transform;
            pairs.Add((srcT, d.transform));
            foreach (Component c in s.components)
            {
                if (c is Transform || !c.IsAlive) continue;
                Component dc = (Component)SceneLoader.New(c.GetType());
                dc.go = d;
                d.components.Add(dc);
                map[c] = dc;
                pairs.Add((c, dc));
            }
            foreach (Transform child in srcT.children) CloneObject(child, d.transform, map, pairs);
            return d;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(All))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized || Skip.Contains(f.Name) && engine) continue;
                    if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!Serializable(f.FieldType)) continue;
                    f.SetValue(dst, Copy(f.GetValue(src), f.FieldType, map, depth));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return true;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            return t.IsSerializable || t.GetCustomAttribute<SerializableAttribute>() != null;
        }

        static object Copy(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (v is UnityEventBase) return SceneLoader.New(t);
            if (v is Array a)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(Copy(a.GetValue(i), t.GetElementType(), map, depth), i);
                return r;
            }
            if (v is IList l && t.IsGenericType)
            {
                var r = (IList)Activator.CreateInstance(t);
                foreach (object x in l) r.Add(Copy(x, t.GetGenericArguments()[0], map, depth));
                return r;
            }
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return v;
            if (depth > 7) return null;
            object n = SceneLoader.New(t);
            CopyFields(v, n, map, depth + 1);
            return n;
        }
    }
}
