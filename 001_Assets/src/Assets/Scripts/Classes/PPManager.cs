using System;
using System.Globalization;
using UnityEngine;

// The game's PlayerPrefs wrapper: flags, one-time flags, event times, lives, player id and promo timing.
public static class PPManager
{
    private const string LivesKey = "Lives";
    private const string PlayerIdKey = "PlayerID";
    private const string EventTimeKeyPrefix = "EventTime_";
    private const string DisposableKeyPrefix = "Disposable_";
    private const string LastPromoSyncKey = "LastPromoSyncTime";
    private const string SecondsSincePromoKey = "SecondsSincePromoShown";

    public static void Save()
    {
        PlayerPrefs.Save();
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    // A one-time flag: active until it is deactivated, then never again.
    public static bool DisposableBoolActive(string key)
    {
        return !PlayerPrefs.HasKey(DisposableKeyPrefix + key);
    }

    public static void DeactivateDisposableBool(string key)
    {
        PlayerPrefs.SetInt(DisposableKeyPrefix + key, 1);
    }

    // UTC time of the last event; new DateTime() if none was saved.
    public static DateTime GetLastEventTime(string key)
    {
        long ticks;
        string saved = PlayerPrefs.GetString(EventTimeKeyPrefix + key, string.Empty);
        return long.TryParse(saved, NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks) && ticks >= 0 && ticks <= DateTime.MaxValue.Ticks
            ? new DateTime(ticks, DateTimeKind.Utc)
            : new DateTime();
    }

    public static DateTime SetLastEventTime(string key, DateTime time)
    {
        PlayerPrefs.SetString(EventTimeKeyPrefix + key, time.Ticks.ToString(CultureInfo.InvariantCulture));
        return time;
    }

    public static DateTime GetLastEventTime(TimeType type)
    {
        return GetLastEventTime(type.ToString());
    }

    public static DateTime SetLastEventTime(TimeType type, DateTime time)
    {
        return SetLastEventTime(type.ToString(), time);
    }

    public static int GetLives()
    {
        return PlayerPrefs.GetInt(LivesKey, LivesCounter.MaxLives);
    }

    public static void SetLives(int lives)
    {
        PlayerPrefs.SetInt(LivesKey, lives);
    }

    public static string GetPlayerID()
    {
        return PlayerPrefs.GetString(PlayerIdKey, string.Empty);
    }

    public static void SavePlayerID(string id)
    {
        PlayerPrefs.SetString(PlayerIdKey, id);
    }

    // Promo timing counts the time the game runs: the sync time is reset at start, and each sync adds
    // the seconds since the previous one to the seconds since the promo was last shown.
    public static void UpdateLastPromoSyncTime()
    {
        SetLastEventTime(LastPromoSyncKey, DateTime.UtcNow);
    }

    public static void ClearSecondsSincePromoShown()
    {
        PlayerPrefs.SetInt(SecondsSincePromoKey, 0);
    }

    public static int SyncPromoTime()
    {
        DateTime now = DateTime.UtcNow;
        DateTime last = GetLastEventTime(LastPromoSyncKey);
        double passed = last == new DateTime() || last > now ? 0 : (now - last).TotalSeconds;
        int seconds = (int)Math.Min(int.MaxValue, PlayerPrefs.GetInt(SecondsSincePromoKey, 0) + passed);
        PlayerPrefs.SetInt(SecondsSincePromoKey, seconds);
        SetLastEventTime(LastPromoSyncKey, now);
        return seconds;
    }
}
