// Part of the stand-in for the Unity engine: Object, GameObject, Component, Behaviour, Transform, RectTransform,
// the hierarchy, Instantiate (deep clone with remapped references), Destroy, Find and message sending.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        int instanceId = nextId++;
        internal bool destroyed;
        string objName;

        public virtual string name { get { return objName; } set { objName = value; } }

        internal virtual bool IsAlive { get { return !destroyed; } }

        public int GetInstanceID() { return instanceId; }
        public override int GetHashCode() { return instanceId; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive; }
        public override string ToString() { return (name ?? "") + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || !o.IsAlive; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Runtime.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroy = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null, null); }
        public static Object Instantiate(Object original) { return Clone(original, null, null, null); }

        static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // Objects that are neither GameObjects nor components, apart from Material, get a
                // shallow MemberwiseClone, so list, array and other reference fields stay shared
                // with the original; Unity copies their serialized fields instead.
                Object copy = original is Material m ? new Material(m) : (Object)original.MemberwiseCloneObject();
                copy.instanceId = nextId++;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject clone = Cloner.CloneTree(srcGo, parent, position, rotation);
            clone.name = srcGo.name + "(Clone)";
            if (original is GameObject) return clone;
            int idx = srcGo.components.IndexOf((Component)original);
            return clone.components[idx];
        }

        internal object MemberwiseCloneObject() { return MemberwiseClone(); }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var result = new List<Object>();
            foreach (GameObject go in Runtime.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                // When the requested type is Object or GameObject, only GameObjects are collected
                // and components are skipped, whereas Unity with typeof(Object) also returns
                // components and other loaded objects.
                if (type.IsAssignableFrom(typeof(GameObject))) { result.Add(go); continue; }
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) result.Add(c);
            }
            return result.ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool dontDestroy, isAsset;
        Transform tr;

        /// <summary>
        /// Any string is accepted as a tag in this stub; Unity throws when the tag is not defined
        /// in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            this.components.Add(tr);
            Runtime.Register(this);
        }

        public Transform transform { get { return tr; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; t != null; t = t.parent)
                    if (!t.go.activeSelfFlag || t.go.destroyed || t.go.isAsset) return false;
                return true;
            }
        }
        public bool isStatic { get; set; }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            activeSelfFlag = value;
            Runtime.RefreshTree(this);
        }

        internal void SetTransform(Transform t)
        {
            components[components.IndexOf(tr)] = t;
            tr = t;
            t.go = this;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(tr is RectTransform)) { var rt = new RectTransform(); rt.CopyFrom(tr); SetTransform(rt); }
                return tr;
            }
            // DisallowMultipleComponent is not checked, so a second such component is simply
            // added; Unity refuses it and logs an error.
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type needed in r.Types) if (GetComponent(needed) == null) AddComponent(needed);
            // like Unity, a component without a parameterless constructor is still created
            Component c = (Component)SceneLoader.New(type);
            if (c is Behaviour created) created.enabledFlag = true;
            c.go = this;
            components.Add(c);
            if (c is Behaviour b) Runtime.Refresh(b);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && c.IsAlive) return c;
            return null;
        }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && c.IsAlive).ToArray(); }
        public T GetComponentInChildren<T>() { return tr.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return tr.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return tr.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return tr.GetComponentsInChildren<T>(includeInactive); }
        public T[] GetComponentsInParent<T>() { return tr.GetComponentsInParent<T>(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && c.IsAlive) any |= Messages.Call(c, methodName, value, true);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            bool path = name.Contains("/");
            foreach (GameObject root in Runtime.RootObjects())
            {
                if (path)
                {
                    string p = name.TrimStart('/');
                    int slash = p.IndexOf('/');
                    string first = slash < 0 ? p : p.Substring(0, slash);
                    if (root.name != first || !root.activeInHierarchy) continue;
                    Transform t = slash < 0 ? root.transform : root.transform.Find(p.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                else
                {
                    foreach (Transform t in root.transform.SelfAndDescendants())
                        if (t.name == name && t.go.activeInHierarchy) return t.go;
                }
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag yields an empty array in this stub, whereas Unity throws.
            return Runtime.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in tr.children.ToArray()) child.go.DestroyNow();
            bool wasActive = activeInHierarchy;
            foreach (Component c in components.ToArray())
                if (c is Behaviour b) Runtime.DestroyBehaviour(b, wasActive);
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            tr.DetachQuiet();
            Runtime.Unregister(this);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal override bool IsAlive { get { return !destroyed && go != null && !go.destroyed; } }
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(false); }
        public Component GetComponentInChildren(Type t) { return (Component)Transform.InTree(go.transform, false, true).SelectMany(x => x.go.GetComponents(t)).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T[] GetComponentsInParent<T>() { return go.GetComponentsInParent<T>(); }
        public void SendMessage(string m) { go.SendMessage(m); }
        public void SendMessage(string m, object v) { go.SendMessage(m, v); }
        public void SendMessage(string m, object v, SendMessageOptions o) { go.SendMessage(m, v, o); }
        public void SendMessage(string m, SendMessageOptions o) { go.SendMessage(m, o); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // Destroying a Transform destroys its whole GameObject in this stub; Unity refuses and
            // logs an error instead.
            if (this is Transform) { go.DestroyNow(); return; }
            if (this is Behaviour b) Runtime.DestroyBehaviour(b, go.activeInHierarchy);
            destroyed = true;
            go.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set { if (enabledFlag == value) return; enabledFlag = value; if (go != null) Runtime.Refresh(this); }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && go != null && go.activeInHierarchy; } }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentT)) return;
            bool wasActive = go.activeInHierarchy;
            Vector3 world = position;
            DetachQuiet();
            parentT = p;
            if (p != null) p.children.Add(this); else Runtime.AddRoot(go);
            // When worldPositionStays is true, only the world position is kept; rotation and scale
            // keep their local values, unlike Unity, which also preserves world rotation and
            // scale.
            if (worldPositionStays) position = world;
            if (wasActive != go.activeInHierarchy) Runtime.RefreshTree(go);
        }
        internal void DetachQuiet()
        {
            if (parentT != null) parentT.children.Remove(this); else Runtime.RemoveRoot(go);
            parentT = null;
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                if (part == "..") { t = t.parentT; if (t == null) return null; continue; }
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 position
        {
            // World position is the sum of the ancestors' local positions, ignoring their rotation
            // and scale; Unity applies the parent's full transform, so the two agree only under
            // unrotated, unit-scale parents. For example, a child at local (1,0,0) under a parent
            // at (5,0,0) rotated 90° about y is at (6,0,0) in this stub but at (5,0,-1) in Unity.
            get { return parentT == null ? localPos : parentT.position + localPos; }
            set { localPos = parentT == null ? value : value - parentT.position; }
        }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Quaternion rotation
        {
            get { return parentT == null ? localRot : parentT.rotation * localRot; }
            set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }

        public void Rotate(Vector3 euler) { localRot = localRot * Quaternion.Euler(euler); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        // takes the place of o in the hierarchy (a Transform turned into a RectTransform)
        internal void CopyFrom(Transform o)
        {
            localPos = o.localPos; localRot = o.localRot; localScl = o.localScl;
            parentT = o.parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(o)] = this;
            children.AddRange(o.children);
            foreach (Transform c in children) c.parentT = this;
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        internal IEnumerable<Transform> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform d in c.SelfAndDescendants()) yield return d;
        }
        internal static IEnumerable<Transform> InTree(Transform t, bool includeInactive, bool self)
        {
            if (!includeInactive && !t.go.activeInHierarchy) yield break;
            yield return t;
            foreach (Transform c in t.children.ToArray())
                foreach (Transform d in InTree(c, includeInactive, true)) yield return d;
        }
        public new T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public new T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public new T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return InTree(this, includeInactive, true).SelectMany(t => t.go.GetComponents<T>()).ToArray();
        }
        public new T[] GetComponentsInParent<T>()
        {
            var list = new List<T>();
            // Every ancestor is searched regardless of activity; Unity's parameterless
            // GetComponentsInParent skips inactive GameObjects.
            for (Transform t = this; t != null; t = t.parentT) list.AddRange(t.go.GetComponents<T>());
            return list.ToArray();
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// The anchored position is just the local position in this stub, with anchors and pivot
        /// ignored, whereas Unity measures it from the anchor reference point.
        /// </summary>
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
    }

    // Reflection helpers for Unity's by-name messages (any access level, base classes included).
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        internal static MethodInfo[] Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
                found = list.ToArray();
                cache[(type, name)] = found;
                return found;
            }
        }

        // Calls the method; returns whether one was found. The result (for coroutines) is put in result.
        internal static bool Call(object target, string name, object arg, bool withArg, out object result)
        {
            result = null;
            MethodInfo[] ms = Find(target.GetType(), name);
            MethodInfo m = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && withArg && (arg == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m == null) return false;
            try
            {
                result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }
        internal static bool Call(object target, string name, object arg, bool withArg) { return Call(target, name, arg, withArg, out object _); }
        internal static bool Call(object target, string name) { return Call(target, name, null, false, out object _); }
    }
}
