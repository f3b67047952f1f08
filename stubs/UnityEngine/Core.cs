// Part of the stand-in for the Unity engine: Time, Debug, Application, Screen, Input, Camera, attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
        public static float unscaledDeltaTime { get { return Runtime.FrameStep; } }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        internal static void Step(float step) { time += step * timeScale; unscaledTime += step; frameCount++; }
        internal static void Reset() { time = 0; unscaledTime = 0; frameCount = 0; timeScale = 1f; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); Runtime.errors.Add("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); Runtime.errors.Add("Exception: " + exception); }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WP8Player = 20, BlackBerryPlayer = 21, MetroPlayerX86 = 18, MetroPlayerX64 = 19, MetroPlayerARM = 20 + 100, WSAPlayerX86 = 18 + 100, WSAPlayerX64 = 19 + 100, WSAPlayerARM = 21 + 100 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
        public static bool isEditor { get { return true; } }
        public static bool isPaused { get; internal set; }
        public static int targetFrameRate { get; set; } = -1;
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static NetworkReachability internetReachability
        {
            get { return Environment.GetEnvironmentVariable("GAME_SERVER_URL") != null ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
        public static string dataPath { get { return SceneLoader.DataFolder; } }
        public static string persistentDataPath
        {
            get
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.FilePath));
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        // as the player does: OnApplicationQuit goes to every active behaviour, then the loop stops
        public static void Quit() { if (!Runtime.QuitRequested) { Runtime.QuitRequested = true; Runtime.Quit(); } }
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }


    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
    }


    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>(), releaseNext = new HashSet<KeyCode>();
        static readonly List<Touch> touchList = new List<Touch>();

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return touchList.Count; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        internal static void Clear()
        {
            Array.Clear(held, 0, 3); Array.Clear(down, 0, 3); Array.Clear(up, 0, 3);
            keysHeld.Clear(); keysDown.Clear(); keysUp.Clear(); releaseNext.Clear(); touchList.Clear();
            mousePosition = Vector3.zero;
        }

        internal static void Feed(Vector2 pos, TouchKind kind)
        {
            Vector2 last = touchList.Count > 0 ? touchList[0].position : pos;
            touchList.Clear();
            mousePosition = pos;
            TouchPhase phase = kind == TouchKind.Down ? TouchPhase.Began : kind == TouchKind.Move ? TouchPhase.Moved : TouchPhase.Ended;
            touchList.Add(new Touch { fingerId = 0, position = pos, deltaPosition = pos - last, phase = phase });
            if (kind == TouchKind.Down) { held[0] = true; down[0] = true; }
            if (kind == TouchKind.Up) { held[0] = false; up[0] = true; }
        }

        internal static void PressKey(KeyCode key) { keysDown.Add(key); keysHeld.Add(key); releaseNext.Add(key); }

        internal static void BeginFrame()
        {
            foreach (KeyCode k in releaseNext.ToArray())
                if (!keysDown.Contains(k)) { keysHeld.Remove(k); keysUp.Add(k); releaseNext.Remove(k); }
        }

        internal static void EndFrame()
        {
            Array.Clear(down, 0, 3); Array.Clear(up, 0, 3);
            keysDown.Clear();
            keysUp.RemoveWhere(k => !releaseNext.Contains(k));
            for (int i = touchList.Count - 1; i >= 0; i--)
            {
                Touch t = touchList[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { touchList.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touchList[i] = t;
            }
        }
    }


    // Orthographic camera: the screen maps onto a world rectangle of height 2*orthographicSize around the camera.
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go != null ? go.GetComponent<Camera>() : (Camera)FindObjectOfType(typeof(Camera));
            }
        }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
        internal static Vector2 WorldToScreenOrtho(Vector3 p) { Camera c = main; return c != null ? (Vector2)c.WorldToScreenPoint(p) : (Vector2)p; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    /// <summary>AddComponent adds the listed components first when the object lacks them.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type[] Types;
        public RequireComponent(params Type[] types) { Types = types; }
    }
}
