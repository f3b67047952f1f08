// Stand-in for the Facebook Unity SDK (6.x shape: global FB, FBResult, delegates; Facebook.HttpMethod):
// signs in the user of a local data file and answers the Graph calls from it. Nothing leaves the machine.
using System;
using System.Collections.Generic;
using Facebook;
using PluginStandIns;
using UnityEngine;

public delegate void InitDelegate();

public delegate void HideUnityDelegate(bool isGameShown);

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }

    public FBResult(WWW www)
    {
        Text = www.error == null ? www.text : string.Empty;
        Error = www.error;
    }

    public string Text { get; private set; }

    public string Error { get; private set; }
}

public static class FB
{
    static readonly List<string> _permissions = new List<string>();

    public static bool IsInitialized { get; private set; }

    public static bool IsLoggedIn { get; private set; }

    public static string UserId { get; private set; } = string.Empty;

    public static string AccessToken { get; private set; } = string.Empty;

    // Test switch: when true (or FB_STANDIN_REFUSE=1) every sign-in is refused as if the user cancelled it.
    public static bool StandInRefuseLogin { get; set; }

    // Test switch: users file to read; null = FB_STANDIN_USERS, else Plugins/facebook-users.json in the output folder.
    public static string StandInUsersPath { get; set; }

    // What the game posted to the feed (the form fields of each "me/feed" POST), for tests.
    public static readonly List<Dictionary<string, string>> StandInPosts = new List<Dictionary<string, string>>();

    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
    {
        // Init completes at once: onInitComplete runs inside this call, onHideUnity is never
        // called and authResponse is ignored, while the SDK reports completion only after its own
        // setup.
        IsInitialized = true;
        Debug.Log("[FB stand-in] initialized");
        if (onInitComplete != null)
        {
            onInitComplete();
        }
    }

    public static void ActivateApp()
    {
        // This only logs, whereas the SDK sends an app activation event.
        Debug.Log("[FB stand-in] app activated");
    }

    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        StandInLoop.Post(() => Deliver(callback, SignIn(scope)));
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        UserId = string.Empty;
        AccessToken = string.Empty;
        _permissions.Clear();
    }

    public static void API(string query, HttpMethod method, FacebookDelegate callback = null, WWWForm formData = null)
    {
        var fields = formData == null ? null : StandInGraph.ReadForm(formData);
        StandInLoop.Post(() => Deliver(callback, Graph(query, method, fields)));
    }

    static void Deliver(FacebookDelegate callback, FBResult result)
    {
        if (callback != null)
        {
            callback(result);
        }
    }

    static FBResult SignIn(string scope)
    {
        string refuse = Environment.GetEnvironmentVariable("FB_STANDIN_REFUSE");
        if (StandInRefuseLogin || refuse == "1")
        {
            Logout();
            return new FBResult("{\"is_logged_in\":false,\"user_id\":\"\",\"access_token\":\"\",\"cancelled\":true}");
        }
        StandInGraph users;
        try
        {
            users = StandInGraph.Load(UsersPath());
        }
        catch (Exception e)
        {
            Logout();
            return new FBResult(string.Empty, "Facebook stand-in: cannot read users file: " + e.Message);
        }
        IsLoggedIn = true;
        UserId = users.MeId;
        // A made-up token that the Graph API would not accept.
        AccessToken = "standin-token-" + UserId;
        _permissions.Clear();
        // Every permission named in scope counts as granted. Unlike the SDK's dialog, the user
        // cannot decline any of them.
        foreach (var p in (scope ?? string.Empty).Split(','))
        {
            if (p.Trim().Length > 0)
            {
                _permissions.Add(p.Trim());
            }
        }
        _current = users;
        var answer = new Dictionary<string, object>
        {
            { "is_logged_in", true },
            { "user_id", UserId },
            { "access_token", AccessToken },
            { "granted_permissions", new List<string>(_permissions) }
        };
        return new FBResult(Facebook.MiniJSON.Json.Serialize(answer));
    }

    static StandInGraph _current;

    static string UsersPath()
    {
        if (!string.IsNullOrEmpty(StandInUsersPath))
        {
            return StandInUsersPath;
        }
        string env = Environment.GetEnvironmentVariable("FB_STANDIN_USERS");
        if (!string.IsNullOrEmpty(env))
        {
            return env;
        }
        return System.IO.Path.Combine(AppContext.BaseDirectory, "Plugins", "facebook-users.json");
    }

    static FBResult Graph(string query, HttpMethod method, Dictionary<string, string> form)
    {
        if (!IsLoggedIn || _current == null)
        {
            return new FBResult(string.Empty, "(#2500) An active access token must be used to query information about the current user.");
        }
        string error;
        string text = _current.Answer(query, method, form, _permissions, out error);
        if (error == null && method == HttpMethod.POST && query.TrimStart('/').StartsWith("me/feed", StringComparison.Ordinal))
        {
            StandInPosts.Add(form ?? new Dictionary<string, string>());
        }
        return new FBResult(error == null ? text : string.Empty, error);
    }
}

namespace Facebook
{
    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }
}

namespace Facebook.Unity
{
    // The game only imports this namespace (SDK 7's); it uses none of its members.
    public class AccessToken
    {
    }
}
