// The service classes of 001_Assets that stand on the engine alone: hashing and the server time.
using System;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class ServicesTests : GameTest
{
    [Fact]
    public void Sha256HashIsLowerCaseHex()
    {
        // The expected value is the 32-byte SHA-256 digest of "abc", written as 64 lowercase hex
        // characters.
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Encryptor.SHA256Hash("abc"));
    }

    [Fact]
    public void ServerTimeComesFromTheServerAndIsZeroWhenOffline()
    {
        ServerTime serverTime = new GameObject("ServerTime").AddComponent<ServerTime>();
        int time = -1;
        serverTime.GetServerTime(t => time = t);
        // The callback arrives on a later frame, so frames run until time, started at -1, is set.
        // It must then be within a minute of the local clock.
        Assert.True(Runtime.RunUntil(() => time >= 0, 10f));
        Assert.InRange(time, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);

        // Once the server is disposed, the callback must still come, and with 0.
        Server.Dispose();
        time = -1;
        serverTime.GetServerTime(t => time = t);
        Assert.True(Runtime.RunUntil(() => time >= 0, 10f));
        Assert.Equal(0, time);
    }
}
