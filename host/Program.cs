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
using Object = UnityEngine.Object;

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
        if (!Runtime.QuitRequested)
        {
            // closing the app, as the player does: OnApplicationQuit goes to the game
            Application.Quit();
        }
        Console.WriteLine("bye");
        if (server != null)
        {
            server.Dispose();
        }
        return 0;
    }

    public static bool Run(string[] words)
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
            case "background":
            case "foreground":
                Runtime.Pause(words[0].ToLowerInvariant() == "background");
                break;
            case "screen":
                Console.Write(Screen());
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("commands: wait [s] | frame [n] | tap <name> | swipe <col> <row> <up|down|left|right> | key <KeyCode> | background | foreground | screen | quit");
                break;
        }
        return true;
    }

    // A board cell is swiped through the engine's input, as a finger would: from the cell's screen point to its
    // neighbour's; then the board is let settle and printed.
    private static void Swipe(string[] words)
    {
        GameField field = Object.FindObjectOfType<GameField>();
        if (field == null || field.CandyField == null || words.Length < 4)
        {
            Console.WriteLine("no board on screen (swipe <col> <row> <up|down|left|right>)");
            return;
        }
        var from = new GamePosition(int.Parse(words[1]), int.Parse(words[2]));
        GamePosition dir = words[3].ToLowerInvariant() switch
        {
            "up" => GamePosition.DirUp, "down" => GamePosition.DirDown, "left" => GamePosition.DirLeft, _ => GamePosition.DirRight
        };
        // the board settles until the player's turn or the level's end, or until a form comes on screen that was not
        // there before (shuffling, soda crush, win, loss): that one stays on screen, and `wait` goes on
        List<Frame> before = ShownForms();
        Func<bool> newForm = () => ShownForms().Except(before).Any();
        Runtime.Swipe(Camera.main.WorldToScreenPoint(GameField.CalcWorldPosition(from, 0f)),
            Camera.main.WorldToScreenPoint(GameField.CalcWorldPosition(from + dir, 0f)));
        float settle = Time.unscaledTime + 0.5f;
        Runtime.RunUntil(() => newForm() || Time.unscaledTime >= settle
            && (GameController.I.GameState == GameState.Player || TurnEvents.IsLevelFinished), 30f);
        Runtime.RunUntil(newForm, 1f);
        Console.Write(Board(field));
    }

    private static List<Frame> ShownForms()
    {
        return Object.FindObjectsOfType<Frame>().Where(f => f.IsActive && f.gameObject.activeInHierarchy).ToList();
    }

    // The board as a grid, top row first: a candy is its colour's letter and its kind (b1..b3 bottles, -|
    // striped, * wrapped, f fish, @ colour bomb, c colouring, J jelly bear, s swirl); "/Xyz" names a brick under it
    // or in its place (its code in the level's brick matrix, BT), "." a cell without either.
    public static string Board(GameField field)
    {
        var sb = new StringBuilder();
        for (int y = field.CandyField.Height; y >= 1; y--)
        {
            sb.Append(y.ToString().PadLeft(2) + " ");
            for (int x = 1; x <= field.CandyField.Width; x++)
            {
                var pos = new GamePosition(x, y);
                Candy candy = field.GetCandy(pos);
                Brick brick = field.BricksField != null ? field.BricksField.GetBrick(pos) : null;
                string cell = candy != null ? CandyCode(candy) : "";
                if (brick != null && brick.ElementType != ElementType.RegularBrick)
                {
                    cell += "/" + brick.BT;
                }
                sb.Append((cell.Length == 0 ? "." : cell).PadRight(8));
            }
            sb.AppendLine();
        }
        sb.Append("   ");
        for (int x = 1; x <= field.CandyField.Width; x++)
        {
            sb.Append(x.ToString().PadRight(8));
        }
        return sb.AppendLine().ToString();
    }

    private static string CandyCode(Candy candy)
    {
        string color = candy.Color == CandyColor.DarkBlue ? "D" : candy.Color.ToString().Substring(0, 1);
        switch (candy.ElementType)
        {
            case ElementType.Regular: return color;
            case ElementType.JellyBottle: return color + "b1";
            case ElementType.JellyBottleX2: return color + "b2";
            case ElementType.JellyBottleX3: return color + "b3";
            case ElementType.SuperMatch4H: return color + "-";
            case ElementType.SuperMatch4V: return color + "|";
            case ElementType.SuperDoubleMatch3: return color + "*";
            case ElementType.SuperMatch5: return "@";
            case ElementType.SuperColoredMatch5: return color + "c";
            case ElementType.JellyBear: return "J";
            case ElementType.Swirl: return color + "s";
            default: return color + "f";
        }
    }

    // The active forms (objects carrying a Frame) with their texts, in hierarchy order: each text under its object's
    // name (a button's or toggle's own label under the button's name), a toggle's state, the stars a form shows
    // and the buttons that can be tapped.
    public static string Screen()
    {
        var blocks = new List<StringBuilder> { new StringBuilder() };
        foreach (GameObject root in Runtime.Roots)
        {
            Print(root, blocks[0], blocks);
        }
        var sb = new StringBuilder();
        blocks.ForEach(b => sb.Append(b));
        GameField field = Object.FindObjectOfType<GameField>();
        if (field != null && field.CandyField != null && field.CandyField.Width > 0 && GameRules.I != null)
        {
            sb.AppendLine("[Board]");
            sb.Append(Board(field));
        }
        // texts of objects of one name that follow each other (the map's level labels) share a line
        var lines = new List<string>();
        foreach (string line in sb.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            int colon = line.IndexOf(": ");
            if (colon > 0 && lines.Count > 0 && lines[lines.Count - 1].StartsWith(line.Substring(0, colon + 2)))
            {
                lines[lines.Count - 1] += " " + line.Substring(colon + 2);
                continue;
            }
            lines.Add(line);
        }
        return string.Join("\n", lines) + "\n";
    }

    private static void Print(GameObject go, StringBuilder sb, List<StringBuilder> blocks)
    {
        if (!go.activeInHierarchy)
        {
            return;
        }
        Frame frame = go.GetComponent<Frame>();
        StringBuilder tail = null;
        if (frame != null)
        {
            // a form is on screen while it is shown (Frame.IsActive)
            if (!frame.IsActive)
            {
                return;
            }
            sb = new StringBuilder("[" + go.name + "]\n");
            blocks.Add(sb);
            tail = new StringBuilder();
            Image[] stars = go.GetComponentsInChildren<Image>(true)
                .Where(i => System.Text.RegularExpressions.Regex.IsMatch(i.name, "^Star\\d(Enabled)?$")).ToArray();
            if (stars.Length > 0)
            {
                tail.AppendLine("  stars: " + stars.Count(i => i.enabled && i.gameObject.activeInHierarchy) + "/" + stars.Length);
            }
            string buttons = string.Join(" ", go.GetComponentsInChildren<Selectable>()
                .Where(b => b.interactable && (b is UnityEngine.UI.Button || b is Toggle)).Select(b => b.name).Distinct());
            if (buttons.Length > 0)
            {
                tail.AppendLine("  buttons: " + buttons);
            }
        }
        string indent = sb == blocks[0] ? "" : "  ";
        Text text = go.GetComponent<Text>();
        TextMesh mesh = go.GetComponent<TextMesh>();
        Toggle toggle = go.GetComponent<Toggle>();
        string name = text != null && go.transform.parent != null && (go.name == "Text" || go.name == "Label")
            ? go.transform.parent.name : go.name;
        if (toggle != null)
        {
            sb.AppendLine(indent + name + ": [" + (toggle.isOn ? "on" : "off") + "]");
        }
        string shown = text != null && text.enabled ? text.text : mesh != null ? mesh.text + MapStars(go) : null;
        if (!string.IsNullOrEmpty(shown))
        {
            sb.AppendLine(indent + name + ": " + shown.Replace("\n", " / "));
        }
        for (int i = 0; i < go.transform.childCount; i++)
        {
            Print(go.transform.GetChild(i).gameObject, sb, blocks);
        }
        if (tail != null)
        {
            sb.Append(tail);
        }
    }

    // a map level button's stars, shown beside its number ("12**")
    private static string MapStars(GameObject label)
    {
        Transform button = label.transform.parent;
        if (button == null || button.GetComponent<LevelButton>() == null)
        {
            return "";
        }
        return new string('*', button.GetComponentsInChildren<SpriteRenderer>().Count(r => r.enabled && r.name.StartsWith("Star")));
    }
}
