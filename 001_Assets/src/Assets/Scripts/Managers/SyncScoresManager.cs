/*
 * Keeps a player's progress (coins, level data, last opened level, purchase flag) in step with a
 * remote server through form POSTs to one endpoint. SetUniqueUserId has to run first: it hashes
 * the device ID, marks the manager ready and fetches the server copy for the session, and until
 * then SyncData just reports success. Later SyncData calls refresh the local snapshot and post
 * only what differs, fetching first if the session fetch has not yet succeeded. Each request
 * carries a hash built from fixed keys, the user ID and the action name, and fetched data must end
 * in a matching 64-character hash before it is parsed. A ranking section fetches friends' level
 * data in batches of ten and maps hashed IDs back to social IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SyncScoresManager : MonoBehaviour
{
    #region access_data
    private const string PhpUrl = "http://sync-server.example/sodadatasync";
    private const string HashKey = "HASH_KEY_PLACEHOLDER";
    private const string HashKey2 = "HASH_KEY2_PLACEHOLDER";
    private const string Datakey = "DATA_KEY_PLACEHOLDER";
    private const string Salt = "SALT_PLACEHOLDER";
    #endregion
    /// <summary>
    /// Static handle assigned in Awake; callers such as the social helper reach the manager through
    /// it, so it is null until Awake has run.
    /// </summary>
    public static SyncScoresManager I;

    /// <summary>
    /// Salted hash of the device ID, sent as userID in every request; it stays empty until
    /// SetUniqueUserId accepts an ID.
    /// </summary>
    private string _uniqueUserId = string.Empty;

    /// <summary>
    /// Last snapshot parsed from the server; UpdataServerDataForm diffs it field by field against
    /// _localData.
    /// </summary>
    private UserData _serverData;
    private UserData _localData;

    private bool _idIsSet;
    /// <summary>
    /// True only when the "FirstSync" preference has never been written on this install; the first
    /// successful fetch then restores server data over local data.
    /// </summary>
    private bool _firstSync;

    /// <summary>
    /// Cleared after the first successful fetch of this session; while it is set, SyncData fetches
    /// before it updates, and a failed fetch leaves it set so the next call retries.
    /// </summary>
    private bool _sessionFirstSync = true;
    private List<PlayerRankingData> _friendsData;
    /// <summary>
    /// Maps each hashed friend ID back to the raw social ID it came from; GetRankingForm fills it.
    /// </summary>
    private Dictionary<string, string> _dbIdToSocialId;

    public string ShowId
    {
        get
        {
            if (_serverData != null)
            {
                // The first six characters of the hashed ID followed by the server's player ID; it
                // is empty until a fetch has succeeded.
                return _uniqueUserId.Substring(0, 6) + _serverData.PlayerId;
            }
            return string.Empty;
        }
    }

    public string UniqueSocialId { get; private set; }

    private void Awake()
    {
        I = this;
        _firstSync = !PlayerPrefs.HasKey("FirstSync");
        _friendsData = new List<PlayerRankingData>();
        _dbIdToSocialId = new Dictionary<string, string>();
    }

    public void SetUniqueUserId(string id)
    {
        // IDs shorter than eight characters are ignored, so the manager stays not ready and
        // SyncData keeps reporting success without contacting the server.
        if (id.Length < 8)
        {
            return;
        }
        // The hash has to be stored before SessionFirstSync runs, because the fetch form reads
        // _uniqueUserId.
        _uniqueUserId = GetHashFromID(id);
        _idIsSet = true;
        SessionFirstSync();
    }

    public string GetHashFromID(string id)
    {
        // The salt is appended before hashing, so a given ID always maps to the same hash;
        // GetRankingForm relies on this to hash friends' IDs the same way.
        return Encryptor.SHA256Hash(id + Salt);
    }

    public void SetUniqueSocialId(string id, Action onSuccess = null, Action onFail = null)
    {
        // Social IDs shorter than five characters are dropped without calling either callback.
        if (id.Length < 5)
        {
            return;
        }
        UniqueSocialId = GetHashFromID(id);
        // Passing -1 coins and no product makes the update take the offline coin-reconciliation
        // branch.
        SyncData(-1, -1, string.Empty, onSuccess, onFail);
    }

    public void SyncData(int oldCoins = -1, int newCoins = -1, string product = "", Action OnSuccess = null, Action OnFail = null)
    {
        // When no ID is set, success is reported so callers carry on offline.
        if (!_idIsSet)
        {
            if (OnSuccess != null)
            {
                OnSuccess();
            }
            return;
        }
        if (_localData == null)
        {
            _localData = new UserData();
        }
        else
        {
            // The first call creates the snapshot and later calls refresh it, so the diff sees
            // current values.
            _localData.UpdateLocalData();
        }
        if (_sessionFirstSync)
        {
            // The update runs only as the fetch's success callback, so _serverData exists before
            // it is diffed.
            SessionFirstSync(() => UpdateServerData(oldCoins, newCoins, product, OnSuccess, OnFail), OnFail);
        }
        else
        {
            UpdateServerData(oldCoins, newCoins, product, OnSuccess, OnFail);
        }
    }

    private void SessionFirstSync(Action OnSuccess = null, Action OnFail = null)
    {
        if (_localData == null)
        {
            _localData = new UserData();
        }
        StartCoroutine(SessionFirstSyncRoutine(OnSuccess, OnFail));
    }

    private IEnumerator SessionFirstSyncRoutine(Action OnSuccess = null, Action OnFail = null)
    {
        WWW www = new WWW(PhpUrl, RetreiveDataForm());
        yield return www;
        if (www.error == null)
        {
            if (!IsError(www.text) && IntegrityCheck(www.text))
            {
                // The trailing 64-character hash is stripped before parsing, and the yield waits
                // one frame before the session is marked as synced.
                _serverData = XmlParser.ParsePlayerSyncData(www.text.Remove(www.text.Length - 64));
                yield return null;
                _sessionFirstSync = false;
                // On first run the server copy is applied locally and the user is told; OnFail is
                // invoked instead of OnSuccess, so an update queued by SyncData does not run.
                if (_firstSync)
                {
                    _firstSync = false;
                    PlayerPrefs.SetInt("FirstSync", 1);
                    _serverData.SetServerData();
                    RestoreDataMessage();
                    if (OnFail != null)
                    {
                        OnFail();
                    }
                }
                else if (OnSuccess != null)
                {
                    OnSuccess();
                }
                else if (_localData.NeedsAnUpdate(_serverData))
                {
                    SyncData();
                }
            }
            else if (OnFail != null)
            {
                OnFail();
            }
        }
        else
        {
            if (OnFail != null)
            {
                OnFail();
            }
        }
        www.Dispose();
    }

    private WWWForm RetreiveDataForm()
    {
        WWWForm form = new WWWForm();
        form.AddField("action", "RetrieveData");
        form.AddField("userID", _uniqueUserId);
        // The request hash is HashKey, "-", user ID, "-RetrieveData-", HashKey2; the UpdateData
        // and GetFriendsData forms follow the same pattern with their own action names.
        form.AddField("hash", Encryptor.SHA256Hash(HashKey + "-" + _uniqueUserId + "-RetrieveData-" + HashKey2));
        return form;
    }

    private void UpdateServerData(int oldCoins = -1, int newCoins = -1, string product= "", Action OnSuccess = null, Action OnFail = null)
    {
        StartCoroutine(UpdateServerDataRoutine(oldCoins, newCoins, product, OnSuccess, OnFail));
    }

    private IEnumerator UpdateServerDataRoutine(int oldCoins = -1, int newCoins = -1, string product = "", Action OnSuccess = null, Action OnFail = null)
    {
        WWWForm form = UpdataServerDataForm(oldCoins, newCoins, product);

        WWW www = new WWW(PhpUrl, form);
        yield return www;
        if (www.error == null && !IsError(www.text))
        {            
            if (OnSuccess != null)
            {
                OnSuccess.Invoke();
            }
        }
        else if (OnFail != null)
        {
            OnFail.Invoke();
        }
        www.Dispose();
    }

    private WWWForm UpdataServerDataForm(int oldCoins = -1, int newCoins = -1, string product = "")
    {
        WWWForm form = new WWWForm();

        form.AddField("action", "UpdateData");
        form.AddField("hash", Encryptor.SHA256Hash(HashKey + "-" + _uniqueUserId + "-UpdateData-" + HashKey2));
        form.AddField("userID", _uniqueUserId);

        // Purchase branch, example oldCoins 100, newCoins 150, product "iap_x": coins 150, price
        // 50, purchase 1, dataHash over Datakey + "-150". Both coin values must be positive.
        if (!string.IsNullOrEmpty(product) && oldCoins > 0 && newCoins > 0)
        {
            form.AddField("coins", newCoins);
            form.AddField("product", product);
            form.AddField("price", newCoins - oldCoins);
            if (product.StartsWith("iap_"))
            {
                form.AddField("purchase", 1);
            }
            form.AddField("dataHash", Encryptor.SHA256Hash(Datakey + "-" + newCoins));
        }
        else if (newCoins < 0 && _serverData.Coins != _localData.Coins)
        {
            form.AddField("coins", _localData.Coins);
            form.AddField("product", "offline");
            form.AddField("price", _serverData.Coins - _localData.Coins);
            if (_localData.Coins > _serverData.Coins)
            {
                form.AddField("purchase", 1);
            }
            form.AddField("dataHash", Encryptor.SHA256Hash(Datakey + "-" + _localData.Coins));
        }
        // Level data and opened level are sent only when they differ from the server; socialId is
        // sent whenever one is set.
        if (_serverData.RawLevelsData != _localData.RawLevelsData)
        {
            form.AddField("levels", _localData.RawLevelsData);
        }
        if (_serverData.LastOpenedLevel != _localData.LastOpenedLevel)
        {
            form.AddField("opLevel", _localData.LastOpenedLevel);
        }
        if (!string.IsNullOrEmpty(UniqueSocialId))
        {
            form.AddField("socialId", UniqueSocialId);
        }
        return form;
    }

    private void RestoreDataMessage()
    {
        GuiManager.Instance.OnDataHasBeenRestored();
    }

    private bool IsError(string text)
    {
        if (text.StartsWith("Error"))
        {
            // Server errors come back as text starting with "Error"; the full text is logged as an
            // analytics event.
            GA.API.Design.NewEvent("DataSync:RecieveDataFromTheServer:" + text);
            return true;
        }
        return false;
    }

    private bool IntegrityCheck(string text)
    {
        // The last 64 characters are the hash and the rest is content; the expected value is the
        // SHA-256 of content + "-" + Datakey.
        var hash = text.Substring(text.Length - 64);
        string content = text.Remove(text.Length - 64);
        var hashContent = Encryptor.SHA256Hash(content + "-" + Datakey);
        var result = hash == hashContent;
        if (!result)
        {
            GA.API.Design.NewEvent("DataSync:RecieveDataFromTheServer:Error:" + "IntegrityCheckFailed");
        }
        return result;
    }
    
    #region ranking
    /// <summary>
    /// onComplete receives the input IDs and the byte count of the last batch that succeeded, or 0
    /// when none did, because each batch overwrites size.
    /// </summary>
    public void GetFriendsScores(string[] friendsSocialIds, Action<string[], int> onComplete = null)
    {
        StartCoroutine(RetrieveFriendsDataRoutine(friendsSocialIds, onComplete));
    }

    /// <summary>
    /// Ranks friends by their score on the level and returns null when no friend data is loaded.
    /// The array always has three slots, and any slot beyond the friend count keeps its default.
    /// </summary>
    public HighScore[] GetLevelHighScore(int level)
    {
        if (_friendsData == null || _friendsData.Count == 0)
        {
            return null;
        }
        HighScore[] lst = new HighScore[3];

        PlayerRankingData[] lstFriendsData = _friendsData.OrderByDescending(d => d.LevelScore(level)).ToArray();
        for (int i = 0; i < Mathf.Min(3, lstFriendsData.Length); i++)
        {
            if (lstFriendsData[i] == null)
            {
                break;
            }
            lst[i].SocialId = DbIdToSocialId(lstFriendsData[i].SocialId);
            lst[i].Level = level;
            lst[i].Score = lstFriendsData[i].LevelScore(level);
        }
        return lst;
    }

    public FriendProgress[] GetFriendsProgress()
    {
        if (_friendsData == null || _friendsData.Count == 0)
        {
            return null;
        }
        // One slot per loaded friend, in the same order as _friendsData.
        FriendProgress[] lst = new FriendProgress[_friendsData.Count];

        for (int i = 0; i < _friendsData.Count; i++)
        {
            if (_friendsData[i].SocialId != null)
            {
                lst[i] = new FriendProgress(DbIdToSocialId(_friendsData[i].SocialId), _friendsData[i].MaxLevel);
            }
        }
        return lst;
    }

    private IEnumerator RetrieveFriendsDataRoutine(string[] friendsSocialIds, Action<string[], int> onComplete = null)
    {
        int size = 0;
        // Splits the IDs into requests of at most ten, so 23 IDs give batches of 10, 10 and 3.
        // Each batch is awaited, then followed by a two-second pause, including after the last
        // one.
        for (int i = 0; i < friendsSocialIds.Length; i += 10)
        {
            string[] ids = new string[friendsSocialIds.Length - i > 10 ? 10 : friendsSocialIds.Length - i];
            for (int j = 0; j < 10 && i + j < friendsSocialIds.Length; j++)
            {
                ids[j] = friendsSocialIds[i + j];
            }
            yield return StartCoroutine(RetriveBatch(ids, b => size = b));
            yield return new WaitForSeconds(2);
        }
        yield return null;

        if (onComplete != null)
        {
            onComplete(friendsSocialIds, size);
        }
    }

    private IEnumerator RetriveBatch(string[] friendsSocialIds, Action<int> getSize)
    {
        WWWForm form = GetRankingForm(friendsSocialIds);
        if (form == null)
        {
            yield break;
        }
        WWW www = new WWW(PhpUrl, form);
        yield return www;

        if (www.error == null && !IsError(www.text))
        {
            if (getSize != null)
            {
                getSize(www.bytesDownloaded);
            }
            // Entries without a social ID are dropped. Duplicates are checked only against earlier
            // entries in the same response, not against what _friendsData already holds.
            PlayerRankingData[] lst = XmlParser.ParseFriendsPlayerRankingData(www.text).Where(p => p != null && p.SocialId != null).ToArray();
            for (int i = 0; i < lst.Count(); i++)
            {
                var p = lst[i];
                bool dup = false;

                for (int j = 0; j < i; j++)
                {
                    if (p.SocialId == lst[j].SocialId)
                    {
                        dup = true;
                        break;
                    }
                }
                if (!dup)
                {
                    _friendsData.Add(p);
                }
            }
        }
        else
        {
            // A failed batch is logged and skipped; the caller learns of it only through size not
            // being updated.
            Debug.Log(www.error);
        }
    }

    private WWWForm GetRankingForm(string[] friendsSocialIds)
    {
        if (friendsSocialIds == null || friendsSocialIds.Length == 0)
        {
            return null;
        }
        WWWForm form = new WWWForm();
        form.AddField("action", "GetFriendsData");
        form.AddField("hash", Encryptor.SHA256Hash(HashKey + "-" + _uniqueUserId + "-GetFriendsData-" + HashKey2 ));
        form.AddField("userID", _uniqueUserId);
        // The form sends amount plus friend_0 to friend_n-1, each a salted hash, and records hash
        // to raw ID so results can be translated back.
        form.AddField("amount", friendsSocialIds.Length);

        for (int i = 0; i < friendsSocialIds.Length; i++)
        {
            string id = GetHashFromID(friendsSocialIds[i]);
            _dbIdToSocialId[id] = friendsSocialIds[i];
            form.AddField("friend_" + i, id);
        }
        return form;
    }

    private string DbIdToSocialId(string dbId)
    {
        string socialId = string.Empty;
        // TryGetValue overwrites the initial empty string, so an unknown hash yields null.
        _dbIdToSocialId.TryGetValue(dbId, out socialId);
        return socialId;
    }
    #endregion

    public bool Purchased
    {
        // Stays false until a local snapshot has been created by a sync.
        get { return _localData != null && _localData.Purchased; }
    }
}
