// What the tests share: the engine stand-in reset before each test, the server stand-in on a loopback port,
// and PlayerPrefs in a file of the test's own. Tests run one at a time: the engine is one per process.
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using GameServerStandIn;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly GameServer Server;
    /// <summary>
    /// A file of the test's own, so PlayerPrefs written by one test never reach another.
    /// </summary>
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    protected GameTest()
    {
        // Statics go back to their first values before the server starts and before anything reads
        // the environment.
        NewSession();
        Server = GameServer.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Server.Url);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", PrefsFile);
        // A fixed value, so every test starts from the same seed.
        Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "7");
        Runtime.Reset();
        Runtime.CreateEmptyScene();
    }

    /// <summary>
    /// The object of each static field, plus a copy of its items for lists and dictionaries, since
    /// those objects can be changed in place.
    /// </summary>
    private static readonly List<(FieldInfo Field, object Value, object[] Items)> Fresh = new List<(FieldInfo, object, object[])>();

    // the statics of the game and of the plug-in stand-ins as a new process has them, taken before any test runs
    [ModuleInitializer]
    internal static void TakeFreshStatics()
    {
        // Open generic types are left out, because reading a static field of one throws.
        IEnumerable<Type> types = typeof(GameRules).Assembly.GetTypes().Concat(typeof(FB).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters);
        // Constants are skipped because they can't be set.
        foreach (FieldInfo f in types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).Where(f => !f.IsLiteral))
        {
            object v = f.GetValue(null);
            // Arrays count as IList but have a fixed size, so Clear and Add can't refill them.
            // Dictionary items are kept as key and value pairs.
            object[] items = v is IList list && !(v is Array) ? list.Cast<object>().ToArray() : v is IDictionary d ? d.Keys.Cast<object>().Select(k => (object)new DictionaryEntry(k, d[k])).ToArray() : null;
            Fresh.Add((f, v, items));
        }
    }

    // a new start of the game, as a new process would give it (the engine keeps one process for all tests)
    protected static void NewSession()
    {
        foreach ((FieldInfo field, object value, object[] items) in Fresh)
        {
            // Readonly statics can't be set by reflection, so they keep their object and only its
            // contents are restored below.
            if (!field.IsInitOnly)
            {
                field.SetValue(null, value);
            }
            // Lists and dictionaries are refilled in place, because the same object may still be
            // held elsewhere.
            if (value is IList list && items != null)
            {
                list.Clear();
                Array.ForEach(items, i => list.Add(i));
            }
            else if (value is IDictionary dict && items != null)
            {
                dict.Clear();
                Array.ForEach(items, i => dict[((DictionaryEntry)i).Key] = ((DictionaryEntry)i).Value);
            }
        }
    }

    public virtual void Dispose()
    {
        Runtime.Reset();
        Server.Dispose();
        File.Delete(PrefsFile);
    }
}

// A test that starts the game the way the host does: the scene Main, then typed steps as a player gives them.
public abstract class SceneTest : GameTest
{
    protected SceneTest()
    {
        Runtime.LoadScene("Main");
        Runtime.Frame();
        // The boot may take up to thirty seconds of game time.
        Assert.True(Runtime.RunUntil(() => Screen().Contains("Tap to continue"), 30f), Screen());
    }

    protected static string Screen()
    {
        return Program.Screen();
    }

    // taps the first active object of that name and lets the game run half a second, as the host's tap does
    protected static void Tap(string name)
    {
        UnityEngine.GameObject target = Runtime.FindActive(name);
        Assert.True(target != null, "no active " + name + " on screen:\n" + Screen());
        Runtime.Tap(target);
        Runtime.Advance(0.5f);
    }

    protected static void Wait(float seconds)
    {
        Runtime.Advance(seconds);
    }

    // from the start screen to the map
    protected void OpenMap()
    {
        Tap("BackgroundMask");
        Assert.True(Runtime.RunUntil(() => Screen().Contains("[Map]"), 10f), Screen());
        Wait(1f);
    }

    // from the map: the level's button, then Play; the level's tutorial, if any, is closed
    protected void PlayLevel(int level)
    {
        Tap("Level" + level);
        Assert.True(Runtime.RunUntil(() => Screen().Contains("[PrepareForm]"), 10f), Screen());
        Tap("btnPlay");
        Assert.True(Runtime.RunUntil(() => Screen().Contains("[Board]"), 10f), Screen());
        Wait(2f);
        if (Screen().Contains("TutorialForm]"))
        {
            Tap("btnOk");
            Wait(1f);
        }
    }

    // swipes a board cell towards a neighbour and lets the board settle; returns the board printed after
    protected static string Swipe(int col, int row, string dir)
    {
        // Console output is captured because Program.Run prints the board. The finally block
        // restores the console even if Run throws, so later tests still write to it.
        var output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            Program.Run(new[] { "swipe", col.ToString(), row.ToString(), dir });
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return output.ToString();
    }
}
