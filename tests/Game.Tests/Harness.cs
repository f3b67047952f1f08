// What the tests share: the engine stand-in reset before each test, the server stand-in on a loopback port,
// and PlayerPrefs in a file of the test's own. Tests run one at a time: the engine is one per process.
using System;
using System.IO;
using GameServerStandIn;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly GameServer Server;
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    protected GameTest()
    {
        Server = GameServer.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Server.Url);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", PrefsFile);
        Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "7");
        Runtime.Reset();
        Runtime.CreateEmptyScene();
    }

    public virtual void Dispose()
    {
        Runtime.Reset();
        Server.Dispose();
        File.Delete(PrefsFile);
    }
}
