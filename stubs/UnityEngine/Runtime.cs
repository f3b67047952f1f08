// Part of the stand-in for the Unity engine: the player loop (messages in Unity's order, coroutines,
// destroys, fixed 1/30 s frame step) and the StandIn API that the host and the tests drive it with.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public enum TouchKind { Down, Move, Up }

    public static class Runtime
    {
        public const float FrameStep = 1f / 30f;

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int suspend;

        /// <summary>Application.Quit was called.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>The live root GameObjects, in scene order.</summary>
        public static IReadOnlyList<GameObject> Roots { get { return roots.Where(g => !g.destroyed).ToList(); } }

        internal static IEnumerable<GameObject> RootObjects() { return roots.ToArray(); }
        internal static IEnumerable<GameObject> AllObjects() { return roots.ToArray().SelectMany(r => r.transform.SelfAndDescendants()).Select(t => t.gameObject); }
        internal static void Register(GameObject go) { roots.Add(go); }
        internal static void Unregister(GameObject go) { roots.Remove(go); }
        internal static void AddRoot(GameObject go) { if (!go.destroyed && !roots.Contains(go)) roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { roots.Remove(go); }

        /// <summary>Destroys everything, time 0, input cleared, PlayerPrefs re-read on next use, quit flag cleared.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) go.DestroyNow();
            roots.Clear(); live.Clear(); pendingDestroy.Clear(); coroutines.Clear();
            suspend = 0;
            Time.Reset();
            Input.Clear();
            PlayerPrefs.DropCache();
            SceneLoader.DropPrefabs();
            Random.ResetSeed();
            QuitRequested = false;
        }

        public static void CreateEmptyScene()
        {
            foreach (GameObject go in roots.ToArray()) if (!go.dontDestroy) go.DestroyNow();
        }

        /// <summary>Loads &lt;UNITY_DATA&gt;/Scenes/&lt;name&gt;.json, replacing the current scene (DontDestroyOnLoad objects stay).</summary>
        public static void LoadScene(string name) { CreateEmptyScene(); SceneLoader.LoadSceneFile(name); }

        // ---- lifecycle ----
        internal static void Suspend() { suspend++; }
        internal static void Resume() { suspend--; }

        internal static void RefreshTree(GameObject go)
        {
            if (suspend > 0) return;
            foreach (Transform t in go.transform.SelfAndDescendants().ToArray())
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is Behaviour b) Refresh(b);
        }

        // Brings one behaviour's Awake/OnEnable/OnDisable state in line with its object's activity.
        internal static void Refresh(Behaviour b)
        {
            if (suspend > 0 || !(b is MonoBehaviour m) || m.destroyed || m.gameObject == null || m.gameObject.destroyed) { return; }
            bool activeGo = m.gameObject.activeInHierarchy;
            if (activeGo && !m.awoken)
            {
                m.awoken = true;
                Messages.Call(m, "Awake");
                if (m.destroyed || m.gameObject == null || m.gameObject.destroyed) return;
                activeGo = m.gameObject.activeInHierarchy;
            }
            bool should = activeGo && m.enabledFlag;
            if (should && !m.enabledNow)
            {
                m.enabledNow = true;
                live.Add(m);
                Messages.Call(m, "OnEnable");
            }
            else if (!should && m.enabledNow)
            {
                m.enabledNow = false;
                live.Remove(m);
                if (!activeGo) m.StopAllCoroutines();
                Messages.Call(m, "OnDisable");
            }
        }

        internal static void DestroyBehaviour(Behaviour b, bool wasActive)
        {
            if (!(b is MonoBehaviour m)) return;
            if (m.enabledNow)
            {
                m.enabledNow = false;
                live.Remove(m);
                Messages.Call(m, "OnDisable");
            }
            m.StopAllCoroutines();
            if (m.awoken) Messages.Call(m, "OnDestroy");
        }

        internal static void ScheduleDestroy(Object obj, float at) { pendingDestroy.Add((obj, at)); }

        // ---- frame loop ----
        /// <summary>One frame: pending Start, Update, coroutines, WWW completion, LateUpdate, end of frame, destroys.</summary>
        public static void Frame()
        {
            WWW.AwaitPending();
            foreach (MonoBehaviour m in live.ToArray())
            {
                if (!m.enabledNow || m.started) continue;
                m.started = true;
                Messages.Call(m, "Start", null, false, out object r);
                if (r is System.Collections.IEnumerator e && m.enabledNow) m.StartCoroutine(e);
            }
            foreach (MonoBehaviour m in live.ToArray()) if (m.enabledNow && m.started) Messages.Call(m, "Update");
            RunCoroutines(false);
            foreach (MonoBehaviour m in live.ToArray()) if (m.enabledNow && m.started) Messages.Call(m, "LateUpdate");
            RunCoroutines(true);
            foreach (var d in pendingDestroy.ToArray())
            {
                if (d.at > Time.time) continue;
                pendingDestroy.Remove(d);
                d.obj.DestroyNow();
            }
            coroutines.RemoveAll(c => c.done);
            Input.EndFrame();
            Time.Step(FrameStep);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (!c.owner.IsAlive) { c.done = true; continue; }
                if (!c.owner.gameObject.activeInHierarchy) continue;
                if (c.Ready(endOfFrame)) c.Step();
            }
        }

        /// <summary>Runs frames until at least that much game time has passed.</summary>
        public static void Advance(float seconds)
        {
            float end = Time.unscaledTime + seconds - FrameStep / 2;
            do Frame(); while (Time.unscaledTime < end && !QuitRequested);
        }

        /// <summary>Runs frames until the condition holds (checked before each frame) or maxSeconds of game time passed.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            float end = Time.unscaledTime + maxSeconds;
            while (!condition())
            {
                if (Time.unscaledTime >= end) return false;
                Frame();
            }
            return true;
        }

        /// <summary>First active GameObject with that name, or that path ("Root/Child" or "/Root/Child").</summary>
        public static GameObject FindActive(string nameOrPath)
        {
            if (nameOrPath.Contains("/")) return GameObject.Find(nameOrPath);
            return AllObjects().FirstOrDefault(g => g.name == nameOrPath && g.activeInHierarchy);
        }

        /// <summary>Sends OnApplicationPause(paused) to every active behaviour.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour m in live.ToArray()) if (m.enabledNow) Messages.Call(m, "OnApplicationPause", paused, true);
        }

        /// <summary>Sends OnApplicationQuit to every active behaviour.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour m in live.ToArray()) if (m.enabledNow) Messages.Call(m, "OnApplicationQuit");
        }

        // ---- input ----
        /// <summary>A finger tap on the object: pointer down/up/click handlers, Button.onClick, Toggle flip. Returns whether anything reacted.</summary>
        public static bool Tap(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                CanvasGroup cg = t.GetComponent<CanvasGroup>();
                if (cg != null && (!cg.interactable || !cg.blocksRaycasts)) return false;
            }
            var hit = new RaycastResult { worldPosition = target.transform.position };
            var data = new PointerEventData(EventSystem.current) { pointerCurrentRaycast = hit };
            bool reacted = false;
            reacted |= SendPointer<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            reacted |= SendPointer<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            reacted |= SendPointer<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            return reacted;
        }

        static bool SendPointer<T>(GameObject target, Action<T> call)
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.GetComponents<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToArray();
                if (handlers.Length > 0 && handlers.All(h => h is Selectable s && !s.IsInteractable())) return false;
                if (handlers.Length == 0) continue;
                foreach (T h in handlers) call(h);
                return true;
            }
            return false;
        }

        /// <summary>Feeds one finger event (mouse button 0 and touch 0) at a screen position, and runs one frame.</summary>
        public static void Touch(Vector2 screenPos, TouchKind kind)
        {
            Input.Feed(screenPos, kind);
            Frame();
        }

        /// <summary>A finger swipe: down at from, moves over a few frames, up at to.</summary>
        public static void Swipe(Vector2 fromScreen, Vector2 toScreen, int moveFrames = 4)
        {
            Touch(fromScreen, TouchKind.Down);
            for (int i = 1; i <= moveFrames; i++) Touch(Vector2.Lerp(fromScreen, toScreen, i / (float)moveFrames), TouchKind.Move);
            Touch(toScreen, TouchKind.Up);
        }

        /// <summary>Holds the key down for one frame (GetKeyDown, GetKey, then GetKeyUp on the next frame).</summary>
        public static void PressKey(KeyCode key)
        {
            Input.PressKey(key);
            Frame();
        }
    }
}
