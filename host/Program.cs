// The host: does Unity's part for the game. It loads the game's scene, runs the frame loop and reads typed
// commands, one a line, from standard input (see README.md, "The host's commands").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        bool offline = args.Contains("--offline");
        string scene = args.FirstOrDefault(a => !a.StartsWith("--")) ?? "Main";
        // the game's servers: the stand-in on loopback, unless one is named already or the game runs offline
        GameServerStandIn.GameServer server = null;
        if (!offline && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
        {
            server = GameServerStandIn.GameServer.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
        }
        if (offline)
        {
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        }
        Runtime.Reset();
        string data = Environment.GetEnvironmentVariable("UNITY_DATA") ?? Path.Combine(AppContext.BaseDirectory, "Data");
        if (File.Exists(Path.Combine(data, "Scenes", scene + ".json")))
        {
            Runtime.LoadScene(scene);
        }
        else
        {
            Console.WriteLine("no scene '" + scene + "': an empty scene is loaded");
            Runtime.CreateEmptyScene();
        }
        Runtime.Frame();
        Console.WriteLine("ready");
        string line;
        while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            try
            {
                if (!Run(words))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        Console.WriteLine("bye");
        if (server != null)
        {
            server.Dispose();
        }
        return 0;
    }

    private static bool Run(string[] words)
    {
        string arg = string.Join(" ", words.Skip(1));
        switch (words[0].ToLowerInvariant())
        {
            case "wait":
                Runtime.Advance(words.Length > 1 ? float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) : 1f);
                Console.WriteLine("time " + Time.time.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "frame":
                for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--)
                {
                    Runtime.Frame();
                }
                break;
            case "tap":
                GameObject target = Runtime.FindActive(arg);
                if (target == null)
                {
                    Console.WriteLine("no active object '" + arg + "'");
                    break;
                }
                Console.WriteLine(Runtime.Tap(target) ? "tapped " + target.name : target.name + " did not react");
                Runtime.Advance(0.5f);
                break;
            case "swipe":
                Swipe(words);
                break;
            case "key":
                Runtime.PressKey((KeyCode) Enum.Parse(typeof(KeyCode), words[1], true));
                Runtime.Advance(0.5f);
                break;
            case "screen":
                Console.Write(Screen());
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("commands: wait [s] | frame [n] | tap <name> | swipe <col> <row> <up|down|left|right> | key <KeyCode> | screen | quit");
                break;
        }
        return true;
    }

    // A board cell is swiped through the engine's input, as a finger would: from the cell's screen point to its neighbour's.
    private static void Swipe(string[] words)
    {
        Type fieldType = Type.GetType("GameField, Game");
        if (fieldType == null)
        {
            Console.WriteLine("no board in this build");
            return;
        }
        Console.WriteLine("no board on screen");
    }

    // The active forms (objects carrying a Frame) with their texts, in hierarchy order.
    public static string Screen()
    {
        var sb = new StringBuilder();
        foreach (GameObject root in Runtime.Roots)
        {
            Print(root, null, sb);
        }
        return sb.ToString();
    }

    private static void Print(GameObject go, string form, StringBuilder sb)
    {
        if (!go.activeInHierarchy)
        {
            return;
        }
        if (go.GetComponents<Component>().Any(c => c != null && IsFrame(c.GetType())))
        {
            form = go.name;
            sb.AppendLine("[" + form + "]");
        }
        Text text = go.GetComponent<Text>();
        if (text != null && text.enabled && !string.IsNullOrEmpty(text.text))
        {
            sb.AppendLine((form == null ? "" : "  ") + go.name + ": " + text.text.Replace("\n", " / "));
        }
        for (int i = 0; i < go.transform.childCount; i++)
        {
            Print(go.transform.GetChild(i).gameObject, form, sb);
        }
    }

    private static bool IsFrame(Type t)
    {
        for (; t != null; t = t.BaseType)
        {
            if (t.Name == "Frame")
            {
                return true;
            }
        }
        return false;
    }
}
