/*
 * Holds player progress exchanged with a server: coins, last opened level, a purchase flag and
 * per-level score and stars. UserData either snapshots local game state (parameterless
 * constructor, refreshed by UpdateLocalData) or wraps server values (which SetServerData pushes
 * into the game managers), and a readonly flag fixed at construction decides which. Level records
 * travel as a raw string of "num;score;stars|" entries, built by GetRawFromLevelsData and parsed
 * by GetLevelsDataFromRaw. NeedsAnUpdate compares two instances field by field, and
 * PlayerRankingData sorts a level list to find the highest level and look up scores.
 */
using System;
using System.Linq;
using UnityEngine;

public class PlayerSyncData
{
    public string Id;
    public int Coins;

    public LevelData[] LevelsData;
}

public class PlayerRankingData
{
    private LevelData[] _levelsData;
    private int _maxLevel;
    private bool _isSet;
    private string _socialId;

    /// <summary>
    /// A null levelsData returns early, leaving IsSet false and every field at its default; an
    /// empty array instead yields a single level 1 record with zero score and stars, so MaxLevel is
    /// 1.
    /// </summary>
    public PlayerRankingData(string id, LevelData[] levelsData)
    {
        if(null == levelsData) return;
        if (levelsData.Length == 0)
        {
            _levelsData = new[] { new LevelData(1, 0, 0) };
            _maxLevel = 1;
        }
        else
        {
            // Sorting by level number makes the last element the highest, e.g. levels 3, 1, 7 give
            // MaxLevel 7.
            _levelsData = levelsData.OrderBy(i => i.lvlNum).ToArray();
            _maxLevel = _levelsData[_levelsData.Length-1].lvlNum;
        }
        _socialId = id;

        _isSet = true;
    }

    public string SocialId
    {
        get { return _socialId; }
        private set { _socialId = value; }
    }

    public LevelData[] LevelsData
    {
        get { return _levelsData; }
        private set { _levelsData = value; }
    }

    public int MaxLevel
    {
        get { return _maxLevel; }
        private set { _maxLevel = value; }
    }

    public bool IsSet
    {
        get { return _isSet; }
        private set { _isSet = value; }
    }

    /// <summary>
    /// Linear search returning the score of the first record whose lvlNum matches, or -1 when none
    /// matches or no data was set.
    /// </summary>
    public int LevelScore(int level)
    {
        if(null == _levelsData)
            return -1;

        foreach (var data in _levelsData)
        {
            if (data.lvlNum == level)
            {
                return data.lvlScore;
            }
        }
        return -1;
    }
}

public struct FriendProgress
{
    public string SocialId;
    public int MaxLevel;

    public FriendProgress(string id, int maxLevel)
    {
        SocialId = id;
        MaxLevel = maxLevel;
    }
}

public struct LevelData
{
    public int lvlNum;
    public int lvlScore;
    public int lvlStars;

    public LevelData(int levelNumber, int levelScore, int levelStarsAmount)
    {
        lvlNum = levelNumber;
        lvlScore = levelScore;
        lvlStars = levelStarsAmount;
    }
}

public class UserData
{
    public int Coins { get; private set; }
    public string PlayerId { get; private set; }
    public int LastOpenedLevel { get; private set; }
    public LevelData[] LevelsData { get; private set; }
    public string RawLevelsData { get; private set; }
    public bool Purchased { get; set; }
    /// <summary>
    /// True only for instances built by the parameterless constructor; it decides which of
    /// UpdateLocalData and SetServerData does any work.
    /// </summary>
    private readonly bool _isLocalData;

    public UserData()
    {
        _isLocalData = true;
        UpdateLocalData();
    }

    public UserData(string id, int coins, int lastOpenedLevel, bool purchased, string rawLevelData)
    {
        Coins = coins;
        PlayerId = id;
        LastOpenedLevel = lastOpenedLevel;
        Purchased = purchased;
        // Only a true value writes the preference; false leaves an existing key untouched.
        if (purchased) PlayerPrefs.SetInt("Purchased", 1);
        RawLevelsData = rawLevelData;
        LevelsData = GetLevelsDataFromRaw(rawLevelData);

        _isLocalData = false;
    }

    public void UpdateServerData(UserData data)
    {
        Coins = data.Coins;
        LastOpenedLevel = data.LastOpenedLevel;
        RawLevelsData = data.RawLevelsData;
        LevelsData = data.LevelsData;
    }

    public void UpdateLocalData()
    {
        if (!_isLocalData)
        {
            Debug.Log("This class instance was created for external data! Data wil not be updated!");
            return;
        }
        Coins = CoinsManager.Coins;
        LastOpenedLevel = LevelsController.LastOpenedLevel;
        LevelsData = GetLocalLevelData();

        RawLevelsData = GetRawFromLevelsData(LevelsData);

        // The presence of the key, not its stored value, marks a purchase.
        Purchased = PlayerPrefs.HasKey("Purchased");
    }

    public void SetServerData()
    {
        if(_isLocalData) return;

        CoinsManager.Coins = Coins;
        LevelsController.LastOpenedLevel = LastOpenedLevel;
        // Starts at 1 so boosters are opened for at least level 1 when there is no level data;
        // otherwise it ends as the highest lvlNum seen.
        int lastLevel = 1;
        foreach (var level in LevelsData ?? new LevelData[0])
        {
            LevelsController.SetLevelData(level.lvlNum, level.lvlStars, level.lvlScore);
            if (lastLevel < level.lvlNum) lastLevel = level.lvlNum;
        }

        BoosterManager.OpenBoosters(lastLevel, true);
    }

    public static LevelData[] GetLevelsDataFromRaw(string rawLevelData)
    {
        try
        {
            var splitedData = rawLevelData.Split("|".ToCharArray());
            // Pieces shorter than five characters are skipped both in this count and in the loop,
            // so the array size matches the parsed entries; e.g. "1;500;3|2;80;1|" splits into
            // "1;500;3", "2;80;1" and "", giving two records.
            var levels = new LevelData[splitedData.Count(item => item.Length > 4)];
            int n = 0;
            for (int i = 0; i < splitedData.Length; i++)
            {
                if (splitedData[i].Length < 5)
                    continue;

                var splt = splitedData[i].Split(";".ToCharArray());
                levels[n].lvlNum = XmlParser.ConvertStringToInt(splt[0]);
                levels[n].lvlScore = XmlParser.ConvertStringToInt(splt[1]);
                levels[n++].lvlStars = XmlParser.ConvertStringToInt(splt[2]);
            }
            return levels;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private LevelData[] GetLocalLevelData()
    {
        // No stars on level 1 is taken as no progress at all and returns null without scanning
        // further.
        if (LevelsController.GetStars(1) > 0)
        {
            var res = new System.Collections.Generic.List<LevelData>();
            // Scans levels 1 to 180 and keeps only those with at least one star.
            for (int i = 1; i <= 180; i++)
            {
                if (LevelsController.GetStars(i) > 0)
                {
                    res.Add(new LevelData(i, LevelsController.GetLevelScore(i), LevelsController.GetStars(i)));
                }
            }
            if (res.Count > 0)
                return res.ToArray();
            return null;
        }
        return null;
    }

    private string GetRawFromLevelsData(LevelData[] levelsData)
    {
        if (levelsData == null || levelsData.Length == 0)
            return string.Empty;

        var sb = new System.Text.StringBuilder();
        foreach (var lvl in levelsData)
        {
            sb.Append(lvl.lvlNum);
            sb.Append(";");
            sb.Append(lvl.lvlScore);
            sb.Append(";");
            sb.Append(lvl.lvlStars);
            sb.Append("|");
        }
        return sb.ToString();
    }

    public bool NeedsAnUpdate(UserData serverData)
    {
        // RawLevelsData is compared as string content, so the same levels listed in another order
        // count as a difference.
        return serverData.Purchased != Purchased ||
               serverData.Coins != Coins ||
               serverData.LastOpenedLevel != LastOpenedLevel ||
               serverData.RawLevelsData != RawLevelsData;
    }
}
