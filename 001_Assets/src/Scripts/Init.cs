/*
 * Runs the game's startup sequence in a coroutine. It records the promo sync time and notification
 * analytics, waits for the social helper to exist, then checks the internet connection. If online,
 * it loads promo data and tries a Facebook connection. A logged-in social id is then registered
 * with the score sync manager, and on success friends' scores are requested. Each asynchronous
 * call becomes a wait: its callbacks set isDone, and the coroutine yields every frame until it
 * flips.
 */
using System.Linq;
using UnityEngine;
using Facebook.Unity;
using System.Collections;

public class Init : MonoBehaviour
{
    static Init Instance { get; set; }
    public static Coroutine InitProcess { get; private set; }

    void Awake()
    {
        PPManager.UpdateLastPromoSyncTime();
        NotificationsController.CollectWP8NotificationsAnalytics();
        InitProcess = StartCoroutine(DoDelayedActions());
        // Instance keeps only the first Init that wakes; later ones still start their own startup
        // coroutine.
        if (Instance == null) Instance = this;
    }

    IEnumerator DoDelayedActions()
    {
        var isDone = false;
        var socID = string.Empty;
        var haveInternetConnection = false;
        var uniqueSocialIdIsSetSuccefully = false;

        while (SocialAPIHelper.Instance == null)
            yield return null;

        Log("[SYSTEM] Getting server time ...");
        // Both callbacks set isDone so the wait ends either way; only success marks the connection
        // as available.
        SocialAPIHelper.CheckInternetConnection(() => { isDone = haveInternetConnection = true; },
                                                () => { isDone = true; });

        while (!isDone)
            yield return null;

        if(haveInternetConnection)
        {
            Log("[SYSTEM] Success.");

            Log("[PROMO] Loading ...");
            PromoController.I.StartPromoController((success, s) => Log("[PROMO] Done (" + s + " bytes)."));

            Log("[FACEBOOK] Trying to connect ...");
            isDone = false;
            FacebookAPI.TryConnect(() =>
            {
                Log("[FACEBOOK] Done.");
                if (FB.IsLoggedIn)
                    socID = SocialFeaturesHelper.SocialUserId;
                isDone = true;
            }, (() =>
            {
                Log("[FACEBOOK] Failed.");
                isDone = true;
            }));
            while (!isDone)
            {
                Debug.Log("wait for FacebookAPI.TryConnect");
                yield return null;
            }
        }
        else
        {
            Debug.Log("no internet!");
            Log("[SYSTEM] failed.");
        }

        // socID stays empty when offline, when the Facebook connection fails or when no user is
        // logged in, so social setup is skipped.
        if (!string.IsNullOrEmpty(socID))
        {
            Log("[SOCIAL] Initializing ...");
            isDone = false;
            SyncScoresManager.I.SetUniqueSocialId(socID, () => { isDone = uniqueSocialIdIsSetSuccefully = true; }, () => { isDone = true; }); 

            while (!isDone)
                yield return null;

            if (uniqueSocialIdIsSetSuccefully)
                yield return RequestFriendScores();
            else
            {
                Debug.Log("[SOCIAL] failed.");
                Log("[SOCIAL] failed.");
            }
        }
        else
        {
            Debug.Log("[SOCIAL] socID == null.");
            Log("[SOCIAL] socID == null.");
        }
    }

    public static Coroutine RequestFriendScores(System.Action<string[], int> cb = null)
    {
        // With no Instance nothing is started, null is returned and cb is never called.
        return Instance ? Instance.StartCoroutine(Instance.RequestFriendScoresCoroutine(cb)) : null;
    }

    private IEnumerator RequestFriendScoresCoroutine(System.Action<string[], int> cb)
    {
        var isDone = false;
        var size = 0;
        // The player's own id is filtered out so only friends' ids are requested.
        var idList = SocialFeaturesHelper.GetFriends().Where(c => c.ID != SocialFeaturesHelper.SocialUserId).Select(c => c.ID).ToArray();
        Log("[SOCIAL] self id: " + SocialFeaturesHelper.SocialUserId);
        Log("[SOCIAL] friends:\n" + Utils.ToStr(idList, null, "\n", "\n"));

        string[] returnedIds = null;
        // cb later receives this requested id array together with the size the callback reports.
        SyncScoresManager.I.GetFriendsScores(idList, (ids, s) => { returnedIds = idList; size = s; isDone = true; });
        while (!isDone)
            yield return null;
        Log("[SOCIAL] succeeded (" + size + " bytes).");

        if (cb != null)
            cb(returnedIds, size);
    }

    static void Log(string s)
    {
    }
}
