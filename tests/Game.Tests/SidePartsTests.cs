// 002_BBNotificationHelper over the native uNotifier stand-in, and the Som client of 003_Events over the server stand-in.
using System;
using System.Collections.Generic;
using BlackBerryTools;
using SocialMessaging;
using UnityEngine.StandIn;
using Xunit;

public class SidePartsTests : GameTest
{
    // The caller that the game leaves to whoever uses Som: it names the game and the player.
    private class Player : ISomable
    {
        /// <summary>
        /// Each admin message is kept as "message:argument", so a test can compare them as plain
        /// strings.
        /// </summary>
        public readonly List<string> Admin = new List<string>();
        public string SomGameId { get { return "soda"; } }
        public string PlayerId { get; private set; }
        public void Init(string playerId) { PlayerId = playerId; }
        public void AdminMessage(string message, int argument) { Admin.Add(message + ":" + argument); }
        /// <summary>
        /// Each request builds a new Som over this caller; no Som is kept between calls.
        /// </summary>
        public void GetMessages(Action<SomMessage[]> onSuccess, Action<string> onFail) { new Som(this).GetMessages(onSuccess, onFail); }
        public void SendMessages(SomMessage[] messages, Action onSuccess, Action<string> onFail) { new Som(this).SendMessages(messages, onSuccess, onFail); }
    }

    /// <summary>
    /// Init must run before any request, since PlayerId stays null until then.
    /// </summary>
    private static Player NewPlayer(string id)
    {
        var player = new Player();
        player.Init(id);
        return player;
    }

    [Fact]
    public void TwoMessagesFromOnePlayerAreReadBackByTheOther()
    {
        Player alice = NewPlayer("alice"), bob = NewPlayer("bob");
        bool sent = false;
        string error = null;
        // Both callbacks only set variables, so the engine is run until either one fires. A 10
        // second timeout fails the assert.
        alice.SendMessages(new[] { new SomMessage("bob", "life", 1), new SomMessage("bob", "unlock", 12) },
            () => sent = true, e => error = e);
        Assert.True(Runtime.RunUntil(() => sent || error != null, 10f));
        Assert.Null(error);

        SomMessage[] received = null;
        bob.GetMessages(m => received = m, e => error = e);
        Assert.True(Runtime.RunUntil(() => received != null || error != null, 10f));
        Assert.Null(error);
        // The two messages must come back in the order they were sent. Each is flattened to
        // "message:argument:sender", and the sender is the sending player's id.
        Assert.Equal(new[] { "life:1:alice", "unlock:12:alice" },
            Array.ConvertAll(received, m => m.Message + ":" + m.MessageArgument + ":" + m.SenderId));
        Assert.All(received, m => Assert.Equal("bob", m.ReceiverId));
    }

    [Fact]
    public void AnAdminMessageGoesToTheCallerNotToTheInbox()
    {
        Player bob = NewPlayer("bob");
        // An admin message is posted on the server for the receiver. GetMessages must then return
        // an empty array and hand the message to the caller's AdminMessage instead.
        Server.PostAdminMessage("soda", "bob", "bonus", 5);
        SomMessage[] received = null;
        string error = null;
        bob.GetMessages(m => received = m, e => error = e);
        Assert.True(Runtime.RunUntil(() => received != null || error != null, 10f));
        Assert.Empty(received);
        Assert.Equal(new[] { "bonus:5" }, bob.Admin.ToArray());
    }

    [Fact]
    public void InvalidMessagesAreRefusedWithTheClientsOwnErrors()
    {
        Player alice = NewPlayer("alice");
        var errors = new List<string>();
        // Both sends must fail through onFail, in call order: first the empty array, then a
        // message with an empty receiver. A "sent" entry in the list would mean a success callback
        // ran.
        alice.SendMessages(new SomMessage[0], () => errors.Add("sent"), errors.Add);
        alice.SendMessages(new[] { new SomMessage("", "life") }, () => errors.Add("sent"), errors.Add);
        Runtime.Advance(1f);
        Assert.Equal(new[] { "Som:Error:Messages array is null or empty!", "Som:Error:Invalid Messages For Sending (check the data)" }, errors.ToArray());
    }

    [Fact]
    public void AnUnreachableServerFailsTheRequest()
    {
        // Clearing GAME_SERVER_URL leaves no address to reach. The request must fail within 5
        // seconds with an error that starts with "Cannot resolve".
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        string error = null;
        NewPlayer("bob").GetMessages(m => error = "got messages", e => error = e);
        Assert.True(Runtime.RunUntil(() => error != null, 5f));
        Assert.StartsWith("Cannot resolve", error);
    }

    [Fact]
    public void ABlackBerryNotificationIsPendingUntilCancelled()
    {
        // A notification started with 0 must count as arrived at once, and one started with 3600
        // must not. CancelNotification with the same id clears it.
        Assert.True(NotificationHelper.Check());
        NotificationHelper.StartNotification("soda", "Lives are full", "Come back", 0);
        Assert.True(NotificationHelper.HasNotifyArrived());
        NotificationHelper.CancelNotification("soda");
        Assert.False(NotificationHelper.HasNotifyArrived());
        NotificationHelper.StartNotification("soda", "Lives are full", "Come back", 3600);
        Assert.False(NotificationHelper.HasNotifyArrived());
        // Cancelled so that no pending notification is left for a later test.
        NotificationHelper.CancelNotification("soda");
    }
}
