// Facebook, friends, life requests and the inbox, the cloud save, friends' scores and the offline start, against the
// server stand-in. A second install is the game started again in this process with its own PlayerPrefs file and
// Facebook user; the statics that a new process would start afresh are set back first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class SocialTests : SceneTest
{
    private const string Alex = "100000000000001", Maria = "100000000000002";
    private readonly List<string> _files = new List<string>();

    /// <summary>
    /// Temporary files are deleted after the base has reset the engine and stopped the server.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _files.ForEach(File.Delete);
    }

    private string TempFile(string text)
    {
        string path = Path.Combine(Path.GetTempPath(), "social-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    // a second phone: its own device id in a new PlayerPrefs file, and Maria signed in to Facebook, Alex her friend
    private (string Prefs, string Users) MariasPhone()
    {
        // "uniqueID" is the device id in the PlayerPrefs file. Maria's only friend, Alex, has the
        // game installed.
        return (TempFile("{\"uniqueID\":\"BB10maria-phone-02\"}"), TempFile("{\"me\":{\"id\":\"" + Maria + "\",\"first_name\":\"Maria\"},\"friends\":[{\"id\":\""
            + Alex + "\",\"first_name\":\"Alex\",\"installed\":true}]}"));
    }

    // starts the game again as a new process would, on that PlayerPrefs file and Facebook user (null: the stand-in's own)
    private static void Boot(string prefs, string users = null)
    {
        // The engine is reset before the PlayerPrefs path changes, so the new game reads the new
        // file.
        Runtime.Reset();
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        NewSession();
        // Set after NewSession, because NewSession would put this static back to its first value.
        FB.StandInUsersPath = users;
        Runtime.LoadScene("Main");
        Runtime.Frame();
        Assert.True(Runtime.RunUntil(() => Screen().Contains("Tap to continue"), 30f), Screen());
    }

    // from the map: the menu's Facebook button, then back to the map
    private static void FacebookButton()
    {
        Tap("btnMenuOpener");
        Tap("btnFacebook");
        Wait(3f);
        Tap("btnResume");
        Wait(1f);
    }

    // from the map: the envelope, the first inbox item, Accept, then OK on the message
    private static void AcceptFirstInboxItem()
    {
        Tap("Envelope");
        Wait(2f);
        Tap("FriendItem1");
        Tap("btnAsk");
        Wait(2f);
        Tap("btnOk");
        Wait(2f);
    }

    [Fact]
    public void TheBootTakesTheServerTimeAndSignsInAgainAPlayerWhoLoggedInBefore()
    {
        // The boot has already asked the server for the time.
        Assert.InRange(SocialAPIHelper.CurrentTime, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
        OpenMap();
        FacebookButton();
        // The same PlayerPrefs file, so the earlier login signs in again on its own.
        Boot(PrefsFile);
        Assert.True(FB.IsLoggedIn);
        OpenMap();
        Tap("btnMenuOpener");
        Assert.Contains("Log out", Screen());
    }

    [Fact]
    public void ARefusedLoginSaysSoAndGivesNoCoins()
    {
        OpenMap();
        FB.StandInRefuseLogin = true;
        Tap("btnMenuOpener");
        Tap("btnFacebook");
        Wait(3f);
        string screen = Screen();
        Assert.True(screen.Contains("try again") && screen.Contains("Log in"), screen);
        Tap("btnOk");
        Tap("btnResume");
        Wait(1f);
        // Still 50: a refused login gives nothing.
        Assert.Contains("GoldCount: 50", Screen());
    }

    [Fact]
    public void LoggingInGivesTwentyCoinsOnceAndListsTheFriendsWhoPlay()
    {
        OpenMap();
        Assert.Contains("GoldCount: 50", Screen());
        FacebookButton();
        // Logging in gives 20 coins: 50 + 20 = 70.
        Assert.Contains("GoldCount: 70", Screen());

        Tap("/UI/LivesForm/LivesPanel/ClickMask");
        Tap("btnAskLives");
        Wait(2f);
        string friends = Screen();
        Assert.True(friends.Contains("FriendName1: Maria") && friends.Contains("FriendName2: Ivan") && friends.Contains("FriendName3: Chloe") && !friends.Contains("Sam"), friends);
        // Two closes: the friends list, then the lives form.
        Tap("btnClose");
        Tap("btnClose");
        Wait(1f);

        // The second press logs out.
        FacebookButton();
        Tap("btnMenuOpener");
        Assert.Contains("Log in", Screen());
        Assert.DoesNotContain("+20", Screen());
        // logging in again asks for the same friends' scores again, without an error
        var errors = new StringWriter();
        // Anything written to standard error during the second login fails the test. The finally
        // block restores the stream even if a tap fails.
        TextWriter console = Console.Error;
        Console.SetError(errors);
        try
        {
            Tap("btnFacebook");
            Wait(3f);
        }
        finally
        {
            Console.SetError(console);
        }
        Assert.Equal(string.Empty, errors.ToString());
        Assert.Contains("Log out", Screen());
        Tap("btnFacebook");
        Assert.Contains("Log in", Screen());
        Tap("btnResume");
        Wait(1f);
        // Still 70: the second login gives no coins.
        Assert.Contains("GoldCount: 70", Screen());
    }

    [Fact]
    public void ALifeAskedByOnePlayerIsGivenByAFriendAndArrives()
    {
        OpenMap();
        FacebookButton();
        // Two lives spent, leaving 3, so a given life still fits under the maximum.
        LivesCounter.MinusLife();
        LivesCounter.MinusLife();
        Tap("/UI/LivesForm/LivesPanel/ClickMask");
        Tap("btnAskLives");
        Wait(2f);
        Tap("FriendItem1");
        Tap("btnAsk");
        Wait(2f);
        Tap("btnOk");

        (string prefs, string users) = MariasPhone();
        // Maria's first boot and login register her. The second boot reads her inbox at start.
        Boot(prefs, users);
        OpenMap();
        FacebookButton();
        Boot(prefs, users);
        OpenMap();
        Assert.Contains("MessagesNumber: 1", Screen());
        Tap("Envelope");
        Wait(2f);
        Assert.Contains("Alex", Screen());
        Tap("btnClose");
        Wait(2f);
        // Accepting Alex's request sends a life back to him.
        AcceptFirstInboxItem();
        Assert.DoesNotContain("MessagesNumber", Screen());

        Boot(PrefsFile);
        OpenMap();
        // 5 - 2 = 3 lives, with Maria's life waiting in the inbox; accepting it gives 4.
        Assert.Contains("LivesCount: 3", Screen());
        Assert.Contains("MessagesNumber: 1", Screen());
        AcceptFirstInboxItem();
        Assert.Contains("LivesCount: 4", Screen());
    }

    [Fact]
    public void ProgressSavedByOneInstallIsRestoredByANewOne()
    {
        OpenMap();
        LevelsController.SetLevelData(1, 3, 900);
        LevelsController.SetLevelData(2, 2, 450);
        LevelsController.LastOpenedLevel = 3;
        CoinsManager.Coins = 120;
        bool saved = false;
        // The progress and coins set above are saved to the server before the new install starts.
        SyncScoresManager.I.SyncData(-1, -1, string.Empty, () => saved = true);
        Assert.True(Runtime.RunUntil(() => saved, 10f));

        Boot(TempFile("{}"));
        Wait(2f);
        OpenMap();
        Assert.Contains("GoldCount: 120", Screen());
        Assert.Equal(3, LevelsController.LastOpenedLevel);
        Assert.Equal((3, 900, 2, 450), (LevelsController.GetStars(1), LevelsController.GetLevelScore(1), LevelsController.GetStars(2), LevelsController.GetLevelScore(2)));
        Assert.True(PlayerPrefs.HasKey("Purchased"));
    }

    // Maria logs in on her phone and plays levels 1..level (700 points each), then Alex logs in on this one, on the map
    private void MariaPlaysThenAlexLogsIn(int level)
    {
        (string prefs, string users) = MariasPhone();
        // Maria logs in, sets her levels, then boots again and waits, so her scores reach the
        // server before Alex's phone starts.
        Boot(prefs, users);
        OpenMap();
        FacebookButton();
        for (int i = 1; i <= level; i++)
        {
            LevelsController.SetLevelData(i, 2, 700);
        }
        Boot(prefs, users);
        Wait(3f);

        Boot(PrefsFile);
        OpenMap();
        FacebookButton();
        Wait(3f);
    }

    [Fact]
    public void AFriendsBestScoreAppearsOnThePrepareForm()
    {
        MariaPlaysThenAlexLogsIn(1);
        Tap("Level1");
        Wait(2f);
        string prepare = Screen();
        Assert.True(prepare.Contains("FriendName1: Maria") && prepare.Contains("FriendScore1: 7000"), prepare);
    }

    [Fact]
    public void AFriendsFaceIsDownloadedAndShownOnTheMapAtTheLastLevelSheReached()
    {
        MariaPlaysThenAlexLogsIn(3);
        Boot(PrefsFile);
        OpenMap();
        Wait(2f);
        Assert.Equal(new[] { "http://graph.facebook.example/" + Maria + "/picture" }, Faces(3));

        // the player's own face moves on when the opened level does, and stays one face however often the map shows
        Assert.Single(Faces(1));
        // The player's face should go from level 1 to level 2 and appear there once, even after
        // the map shows twice.
        LevelsController.LastOpenedLevel = 2;
        for (int i = 0; i < 2; i++)
        {
            PlayLevel(1);
            Tap("btnMenuOpener");
            Tap("btnLevels");
            Wait(3f);
        }
        Assert.Equal((0, 1), (Faces(1).Length, Faces(2).Length));
    }

    private static string[] Faces(int level)
    {
        return Runtime.FindActive("Level" + level).GetComponentsInChildren<Image>().Where(i => i.name == "Avatar").Select(i => i.sprite.name).ToArray();
    }

    [Fact]
    public void AWallPostGivesTwoLivesOnceADay()
    {
        OpenMap();
        FacebookButton();
        // Three lives spent leaves 2. The first post gives two, 2 + 2 = 4. The second post on the
        // same day is made but gives none.
        for (int i = 0; i < 3; i++)
        {
            LivesCounter.MinusLife();
        }
        Tap("/UI/LivesForm/LivesPanel/ClickMask");
        Tap("btnAskLives");
        Wait(2f);
        Tap("btnInvite");
        Wait(2f);
        Assert.Contains("The post is on your / Facebook wall", Screen());
        Assert.Equal(("Candy Slash Cola", 4), (FB.StandInPosts.Single()["name"], LivesCounter.CurrLives));
        Tap("btnOk");
        Tap("btnInvite");
        Wait(2f);
        Assert.Equal((2, 4), (FB.StandInPosts.Count, LivesCounter.CurrLives));
    }

    [Fact]
    public void WithoutTheServerTheGameSaysItIsOfflineAndStillPlays()
    {
        // The server is stopped before the boot, so the game starts without it.
        Server.Dispose();
        Boot(PrefsFile);
        OpenMap();
        Tap("/UI/GoldForm/GoldPanel/ClickMask");
        Assert.Contains("internet connection / to buy coins", Screen());
        Tap("btnOk");
        Wait(1f);
        PlayLevel(1);
        Assert.Contains("[Board]", Screen());
    }
}
