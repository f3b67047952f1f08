/*
 * Handles Facebook login, caching of the friend list, and wall posting through static members,
 * with one MonoBehaviour instance used only to run coroutines. Awake must run before any login or
 * post, because it sets that instance, reloads cached friends from PlayerPrefs and creates the
 * one-day post timer. A login first goes through FB.Init and OnInitComplete when needed, then
 * FB.Login and LoginCallback, then GetFriends and GetFriendsCallback, which caches and saves
 * friends and then invokes the stored callback. The pending callback, request type and failure
 * action are kept in static fields so they survive the asynchronous steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook;
using Facebook.MiniJSON;


public class FacebookAPI : MonoBehaviour
{
    /// <summary>
    /// Persistent keys: the connected flag and the last post time are read through PPManager, while
    /// the login-reward key names a disposable flag that can be consumed once.
    /// </summary>
    private const string WasConnectedOnceKey = "FB_was_connected_once";
    private const string LastPostTimeKey = "last_fb_post_time";
    private const string loginRewardKey = "oneTimeFBLoginReward";
    /// <summary>
    /// Set only in OnInitComplete, from FB.IsInitialized, so a failed FB.Init leaves it false and
    /// the next Login tries Init again.
    /// </summary>
    private static bool isInited = false;
    private static FacebookAPI Instance;

    /// <summary>
    /// The number of friend entries found in PlayerPrefs when Awake ran; the save step deletes
    /// exactly that many old entries before it writes new ones.
    /// </summary>
    private static int friendsCountOnStart = 0;
    private static bool _friendsCollected = false;

    /// <summary>
    /// Each friend is stored under FRIEND_KEY plus its index, for example "friend_0" and
    /// "friend_1", and FRIENDS_COUNT_KEY holds how many were written.
    /// </summary>
    private const string SELF_ID_KEY = "self_if";
    private const string FRIEND_KEY = "friend_";
    private const string FRIENDS_COUNT_KEY = "friend_count";

	/// <summary>
	/// Created in Awake; reading ExtraLivesForPostAvailable or running PostCallback before Awake
	/// would dereference null.
	/// </summary>
	private static EventTimer _eventTimer;

    static FacebookAPI()
    {
        SelfId = string.Empty;
    }

    public static string SelfId { get; private set; }
    /// <summary>
    /// Kept in PlayerPrefs so TryConnect can decide whether to log in automatically on later
    /// launches; every write is saved at once.
    /// </summary>
    public static bool WasConnectedOnce
    {
        get
        {
            return PPManager.GetBool(WasConnectedOnceKey, false);
        }

        private set
        {
            PPManager.SetBool(WasConnectedOnceKey, value);
            PPManager.Save();
        }
    }
    /// <summary>
    /// The in-memory friend cache, filled from PlayerPrefs in Awake and from the Graph API in
    /// GetFriendsCallback, and cleared by Logout.
    /// </summary>
    private static readonly List<FacebookFriend> facebookFriends = new List<FacebookFriend>();
    /// <summary>
    /// Filled by GetSelfData after a fresh FB.Login; its Name stays "You" and only ID, UserName and
    /// ImageUrl are updated.
    /// </summary>
    public static readonly FacebookFriend SelfData = new FacebookFriend { Name = "You" };
    public static bool FriendsCollected
    {
        get { return _friendsCollected; }
    }

    public static string GetSelfID()
    {
        return PlayerPrefs.GetString(SELF_ID_KEY, string.Empty);
    }

    public static void SetSelfID(string id)
    {
        PlayerPrefs.SetString(SELF_ID_KEY, id);
        PPManager.Save();
    }

    public static int GetFriendCount()
    {
        return PlayerPrefs.GetInt(FRIENDS_COUNT_KEY, 0);
    }

    public static void SetFriendCount(int count)
    {
        PlayerPrefs.SetInt(FRIENDS_COUNT_KEY, count);
        PPManager.Save();
    }

    public static string GetFriend(int index)
    {
        return PlayerPrefs.GetString(FRIEND_KEY + index, string.Empty);
    }

    public static void DeleteFriend(int index)
    {
        PlayerPrefs.DeleteKey(FRIEND_KEY + index);
        PPManager.Save();
    }

    public static void SetFriend(int index, string name)
    {
        PlayerPrefs.SetString(FRIEND_KEY + index, name);
        PPManager.Save();
    }

    /// <summary>
    /// Must run before any static call that starts a coroutine, because StartWaitingForLogin and
    /// StopWaitingForLogin use Instance.
    /// </summary>
    void Awake()
    {
        Instance = this;
        LoadDataFromPlayerPrefs();

		TimeSpan timeToWaitBetwenPosts = TimeSpan.FromDays(1);
        _eventTimer = new EventTimer(timeToWaitBetwenPosts, PPManager.GetLastEventTime(LastPostTimeKey));
	}

    /// <summary>
    /// The failure action from TryConnect; every failure path invokes it at most once and then sets
    /// it to null, so a later failure does not repeat it.
    /// </summary>
    private static System.Action _connectFailed;

    /// <summary>
    /// If the player never connected, onSuccess runs at once and no login happens. Otherwise
    /// onSuccess runs only when the friends arrive within the six-second wait, because the wrapper
    /// lambda is the callback that WaitLabelTimer discards.
    /// </summary>
    public static void TryConnect(Action onSuccess, Action onFailed)
    {
        _connectFailed = onFailed;
        if (WasConnectedOnce == true)
        {
            Login(callback: rt => onSuccess());
        }
        else
        {
            onSuccess();
        }
    }

    /// <summary>
    /// The pending callback and request type are carried across the asynchronous login steps and
    /// passed back into Login from OnInitComplete and OnHideUnity.
    /// </summary>
    private static SocialWindowCallback _friendsCollectedCallback;
    private static RequestType _currRequestType = RequestType.None;

    /// <summary>
    /// Called again from OnInitComplete, so the first call only triggers initialization and the
    /// second does the actual work.
    /// </summary>
    public static void Login(SocialWindowCallback callback = null, RequestType type = RequestType.None)
    {
        Log("[FACEBOOK] Login()");

        // Shows the loading form and starts the six-second timeout before any asynchronous step
        // can complete.
        StartWaitingForLogin();
        _friendsCollectedCallback = callback;
        _currRequestType = type;

        if (!isInited)
        {
            Init();
        }
        else
        {
            // An already active session skips FB.Login, so no coins are granted and GetSelfData is
            // not called here, unlike in LoginCallback.
            if (FB.IsLoggedIn)
            {
                WasConnectedOnce = true;
                SelfId = FB.UserId;

                if (OneTimeLoginRewardAvailable())
                {
                    PPManager.DeactivateDisposableBool(loginRewardKey);
                    GAMessageManager.OnUniqueUserLoginToFacebook();
                }
                else
                {
                    GAMessageManager.OnSuccessfulLoginToFacebook();
                }
                GetFriends();
            }
            else
            {
                try
                {
                    Log("[FACEBOOK] FB.Login()");
                    FB.Login("email,user_friends,public_profile,publish_actions", LoginCallback);
                }
                catch (Exception e)
                {
                    Log(e.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Starts the coroutine by its name string, so StopWaitingForLogin can stop it by the same
    /// name.
    /// </summary>
    private static void StartWaitingForLogin()
    {
        Debug.Log("StartWaitingForLogin");
        Instance.StartCoroutine("WaitLabelTimer");
    }

    private static void StopWaitingForLogin()
    {
        Instance.StopCoroutine("WaitLabelTimer");
        GuiManager.Instance.GuiLoadingForm.Hide();
    }

    /// <summary>
    /// Acts as a login timeout: after 6 seconds the pending callback is dropped. If the friends
    /// arrive at 7 seconds, they are still cached, but nothing is invoked.
    /// </summary>
    IEnumerator WaitLabelTimer()
    {
        Debug.Log("WaitLabelTimer, 6 seconds");
        GuiManager.Instance.GuiLoadingForm.Show();
        yield return new WaitForSeconds(6.0f);
        _friendsCollectedCallback = null;
        GuiManager.Instance.GuiLoadingForm.Hide();
    }

    /// <summary>
    /// The loading form shown here is hidden by PostCallback, because FeedRequest passes
    /// PostCallback as the Graph API callback.
    /// </summary>
    public static void Post()
    {
        GuiManager.Instance.GuiLoadingForm.Show();

        FeedRequest(
            string.Empty
            , "http://game-social.example/candy_soda_link_redirect"
            , "Candy Slash Cola"
            , " "
            , "Candy Slash Cola is a match 3 puzzle game. Try this awesome and addicting game! Available for iOS, Windows Phone 8, Blackberry 10 and Android!"
            , "http://game-social.example/fb/SSS_fb.png"
            , ""
            , ""
            , ""
            , ""
            , null
            , PostCallback
        );
    }

    private static void StartPostCallbackStub()
    {
        Instance.StartCoroutine("PostCallbackStub");
    }

    IEnumerator PostCallbackStub()
    {
        yield return new WaitForSeconds(1f);

        PostCallback(new FBResult("some test data"));
        GuiManager.Instance.GuiLoadingForm.Hide();
    }


    /// <summary>
    /// Does nothing when no session is active; the friends saved in PlayerPrefs stay stored, and
    /// only the in-memory list is cleared.
    /// </summary>
    public static void Logout()
    {
        if (FB.IsLoggedIn)
        {
            FB.Logout();

            WasConnectedOnce = false;

            _friendsCollected = false;
            facebookFriends.Clear();
        }
    }

    /// <summary>
    /// Builds a new list on each call that holds only friends whose Installed flag is true; it is
    /// empty when none are cached.
    /// </summary>
    public static List<Contact> GetInstalledFriends()
    {
        List<Contact> contacts = new List<Contact>();
        if (facebookFriends != null)
        {
            foreach (FacebookFriend friend in facebookFriends)
            {
                if (friend.Installed == true)
                {
                    contacts.Add(new Contact(friend.Name, friend.ID, friend.ImageUrl));
                }
            }
        }
        return contacts;
    }

    /// <summary>
    /// Returns the name of the first friend with a matching ID, or the localized fallback under
    /// YourFriend when none matches.
    /// </summary>
    public static string GetFriendsNameByID(string id)
    {
        foreach (FacebookFriend friend in facebookFriends)
        {
            if (friend.ID == id)
                return friend.Name;
        }
        return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YourFriend);
    }

    private void LoadDataFromPlayerPrefs()
    {

        SelfId = GetSelfID();

        // Without a saved self ID, no cached friends are loaded and friendsCountOnStart stays 0.
        if (String.IsNullOrEmpty(SelfId))
        {
            return;
        }
        friendsCountOnStart = GetFriendCount();

        // With a stored count of 3, this reads friend_0 to friend_2; entries that fail
        // TryDeserialize are skipped, and Contains uses FacebookFriend's own equality to avoid
        // duplicates.
        for (int i = 0; i < friendsCountOnStart; i++)
        {
            string ser = GetFriend(i);
            FacebookFriend fb = new FacebookFriend();
            if (fb.TryDeserialize(ser))
            {
                Log("[FACEBOOK] deserialized! name: " + fb.Name + "; ID: " + fb.ID);
                if (!facebookFriends.Contains(fb))
                    facebookFriends.Add(fb);
            }
        }

        SelfId = GetSelfID();
    }

    private static void SaveFieldsToPlayerPrefs()
    {
        // Nothing is written until a friend request has succeeded, so an empty list never
        // overwrites the cached entries.
        if (!_friendsCollected)
        {
            return;
        }

        for (int i = 0; i < friendsCountOnStart; i++)
        {
            DeleteFriend(i);
        }

        int friendsToSave = 0;
        for (int i = 0; i < facebookFriends.Count; i++)
        {
            if (facebookFriends[i] == null)
                continue;
            string ser = facebookFriends[i].Serialize();
            Log("[FACEBOOK] serr friend: " + ser);
            // Friends whose serialization is empty are skipped and not counted.
            if (ser != string.Empty)
            {
                SetFriend(i, ser);
                ++friendsToSave;
            }
        }
        SetFriendCount(friendsToSave);

        if (!String.IsNullOrEmpty(SelfId))
        {
            SetSelfID(SelfId);
        }
    }

    /// <summary>
    /// Runs FB.Init with OnInitComplete and OnHideUnity when the SDK is not yet initialized.
    /// </summary>
    private static void Init()
    {
        Log("[FACEBOOK] Init()");
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
            Login(callback: _friendsCollectedCallback, type: _currRequestType);
        }
    }

    /// <summary>
    /// Completes the deferred login: on success it activates the app and re-enters Login with the
    /// saved callback and type, and on failure it reports through _connectFailed.
    /// </summary>
    private static void OnInitComplete()
    {
        Log("[FACEBOOK] OnInitComplete()");
        isInited = FB.IsInitialized;
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
            Login(callback: _friendsCollectedCallback, type: _currRequestType);
        }
        else
        {
            Log("[FACEBOOK] isn't initialized.");
            if (_connectFailed != null)
            {
                _connectFailed();
                _connectFailed = null;
            }
        }
    }

    private static FacebookDelegate loginDelegate;
    private static FacebookDelegate getImageDelegate;


    /// <summary>
    /// WasConnectedOnce is set to true before the result is checked, and each failure branch resets
    /// it to false.
    /// </summary>
    private static void LoginCallback(FBResult result)
    {
        Log("[FACEBOOK] Login callback text: " + result.Text + " error: " + result.Error);

        WasConnectedOnce = true;
        SelfId = FB.UserId;

        if (result.Error == null)
        {
            if (FB.IsLoggedIn)
            {
                if (OneTimeLoginRewardAvailable())
                {
                    // The reward is granted only here, on a fresh FB.Login, and only while the
                    // disposable flag is still active; consuming the flag makes later logins take
                    // the other branch.
                    CoinsManager.Coins += 20;
                    PPManager.DeactivateDisposableBool(loginRewardKey);
                    GAMessageManager.OnUniqueUserLoginToFacebook();
                }
                else
                {
                    GAMessageManager.OnSuccessfulLoginToFacebook();
                }
                GetFriends();
                GetSelfData();
            }
            else
            {
                // A result without an error but without a session counts as a failure, for example
                // a cancelled dialog.
                StopWaitingForLogin();
                if (_connectFailed != null)
                {
                    _connectFailed();
                    _connectFailed = null;
                }

				// Здесь мы записываем в player prefs, что мы не логинились. Для того, чтобы не попасть под бесконечную цепочку вызовов.
				WasConnectedOnce = false;
				MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CheckICTry));
            }
        }
        else
        {
            StopWaitingForLogin();
            if (_connectFailed != null)
            {
                _connectFailed();
                _connectFailed = null;
            }

            // Здесь мы записываем в player prefs, что мы не логинились. Для того, чтобы не попасть под бесконечную цепочку вызовов.
            WasConnectedOnce = false;
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CheckICTry));
        }
    }

    public static bool OneTimeLoginRewardAvailable()
    {
        return PPManager.DisposableBoolActive(loginRewardKey);
    }

    /// <summary>
    /// Requests id, first_name, installed and picture for each friend; the result is handled by
    /// GetFriendsCallback.
    /// </summary>
    private static void GetFriends()
    {
        Log("[FACEBOOK] GetFriends()");
        FB.API("me/friends?fields=id,first_name,installed,picture", HttpMethod.GET, GetFriendsCallback);
    }

    private static void GetSelfData()
    {
        Log("[FACEBOOK] GetSelfData()");
        FB.API("me?fields=id,first_name,picture", HttpMethod.GET, (FBResult result) =>
        {
            try
            {
                var jsonDict = (Dictionary<string, object>)Json.Deserialize(result.Text);
                // Expects the shape picture.data.url; a missing key or a failed cast is caught and
                // logged, so SelfData keeps its earlier values.
                var data = (IDictionary)((IDictionary)jsonDict["picture"])["data"];
                SelfData.ImageUrl = data["url"].ToString();
                SelfData.ID = SelfId;
                SelfData.UserName = jsonDict["first_name"].ToString();
            }
            catch (Exception ex)
            {
                Log("[FACEBOOK]\n" + ex.ToString());
            }
        });
    }

    private static void GetFriendsCallback(FBResult result)
    {
        Log("[FACEBOOK] GetFriendsCallback");
        // On error, _friendsCollected stays unchanged and the cache is not saved.
        if (result.Error != null)
        {
            Log("[FACEBOOK] get friends error: " + result.Error);
            StopWaitingForLogin();
            if (_connectFailed != null)
            {
                _connectFailed();
                _connectFailed = null;
            }
            return;
        }
        // An empty response skips parsing but still marks the friends as collected and delivers
        // the callback.
        if (result.Text != string.Empty)
        {
            IDictionary json = (IDictionary)Json.Deserialize(result.Text);
            IList friendsData = (IList)json["data"];
            foreach (IDictionary friendData in friendsData)
            {
                // Installed is true whenever the key is present, whatever its value.
                FacebookFriend friend = new FacebookFriend
                {
                    ID = friendData["id"].ToString(),
                    Name = friendData["first_name"].ToString(),
                    Installed = friendData.Contains("installed")
                };

                if (friendData.Contains("picture"))
                {
                    try
                    {
                        var data = (IDictionary)((IDictionary)friendData["picture"])["data"];
                        friend.ImageUrl = data["url"].ToString();
                    }
                    catch (Exception)
                    {
                        Log("[FACEBOOK] Got error while trying to get image url.");
                    }
                }
                else
                {
                    Log("[FACEBOOK] No picture reseived.");
                }

                if (friendData.Contains("username"))
                {
                    friend.UserName = friendData["username"].ToString();
                }

                if (!facebookFriends.Contains(friend))
                    facebookFriends.Add(friend);
            }
            SaveFieldsToPlayerPrefs();
        }

        // Reached after every successful response, even when the pending callback has already been
        // dropped by the timeout.
        _friendsCollected = true;
        GuiManager.Instance.GuiMenuForm.UpdateFBButton();
        StopWaitingForLogin();

        Log("[FACEBOOK] facebook instantiated");
        // The callback is delivered once with the saved request type, and then both fields are
        // reset; the permissions request afterwards only logs its result.
        if (_friendsCollectedCallback != null)
        {
            _friendsCollectedCallback(_currRequestType);
            Log("[FACEBOOK] callback from facebook");
            _friendsCollectedCallback = null;
            _currRequestType = RequestType.None;

            FB.API("me/permissions", HttpMethod.GET, fbResult =>
            {
                Log("[FACEBOOK] fbResult=" + fbResult.Text);
            });
        }
    }
        
	/// <summary>
	/// Hides the loading form in both branches; on error the post time is not recorded.
	/// </summary>
	private static void PostCallback(FBResult result)
    {
        Log("[FACEBOOK] result Text: " + result.Text);
        if (result.Error != null)
        {
            Log("[FACEBOOK] Result Errore: " + result.Error);
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ErrorOccurredFB));
        }
        else
        {
            // Extra lives are checked before the post time is reset, so the first successful post
            // after the interval gives 2 lives and an immediate second post gives none.
            if (ExtraLivesForPostAvailable())
            {
                LivesCounter.CurrLives += 2;
            }
			_eventTimer.LastEvent = PPManager.SetLastEventTime (LastPostTimeKey, DateTime.UtcNow);
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.FBPostOnWall));
            GuiManager.Instance.GuiSocialForm.ProcessShareOnFB();
        }
        
        GuiManager.Instance.GuiLoadingForm.Hide();
    }
    
    
    /// <summary>
    /// True when the timer, built with a one-day interval in Awake, reports a positive value.
    /// </summary>
    public static bool ExtraLivesForPostAvailable()
    {
		return _eventTimer.TimeExceeded (false) > 0;
    }

    /// <summary>
    /// Called by the SDK when the game is hidden or shown: hiding restarts the loading form and
    /// timeout, and showing again with an active session re-enters Login with the pending callback.
    /// </summary>
    private static void OnHideUnity(bool isGameShown)
    {
        Log("[FACEBOOK] OnHideUnity(" + isGameShown + ")");
        StopWaitingForLogin();
        if (!isGameShown)
        {
            Log("[FACEBOOK]: Suspending");
            StartWaitingForLogin();
        }
        else
        {
            Log("[FACEBOOK]: Resumed");
            if (FB.IsLoggedIn)
                Login(callback: _friendsCollectedCallback, type: _currRequestType);
        }
    }

    private static IEnumerator GetFBResult(string url, WWWForm form, FacebookDelegate fbDelegate)
    {
        WWW www = new WWW(url, form);

        yield return www;

        if (fbDelegate != null)
            fbDelegate(new FBResult(www));
    }

    /// <summary>
    /// Returns silently when no session is active, so the callback is never invoked. Only link,
    /// name, caption, description and picture are added to the form, and each only when it is
    /// non-empty.
    /// </summary>
    public static void FeedRequest(
        string toId = "",
        string link = "",
        string linkName = "",
        string linkCaption = "",
        string linkDescription = "",
        string picture = "",
        string mediaSource = "",
        string actionName = "",
        string actionLink = "",
        string reference = "",
        Dictionary<string, string[]> properties = null,
        FacebookDelegate callback = null)
    {
        if (!FB.IsLoggedIn)
            return;

        WWWForm query = new WWWForm();
        if (link.Length > 0)
            query.AddField("link", link);
        if (linkName.Length > 0)
            query.AddField("name", linkName);
        if (linkCaption.Length > 0)
            query.AddField("caption", linkCaption);
        if (linkDescription.Length > 0)
            query.AddField("description", linkDescription);
        if (picture.Length > 0)
            query.AddField("picture", picture);

        FB.API("me/feed", Facebook.HttpMethod.POST, callback, query);
    }

    private static void Log(string s)
    {
        Debug.Log(s);
    }
}
