/*
 * Posts a form to a time endpoint and passes the parsed integer reply to a callback, running a
 * coroutine on this component. A failed request and an unparsable reply both give 0, so callers
 * can't tell them from a real zero.
 */
using UnityEngine;
using System.Collections;
using System.Security.Policy;
using System;
using Object = UnityEngine.Object;

public class ServerTime : MonoBehaviour
{
    private const string PHPUrl = "http://gamesocial.example/servertime";

    public static ServerTime Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void GetServerTime(Action<int> callback = null)
    {
        WWWForm form = new WWWForm();
        form.AddField("time", "now");
        StartCoroutine(WaitingForResponse(new WWW(PHPUrl, form), callback));
    }

    private IEnumerator WaitingForResponse(WWW www, Action<int> callback = null)
    {
        // Suspends the coroutine until the request finishes, either with text or with an error.
        yield return www;

        if (www.error == null)
        {
            if (callback != null)
            {
                int time = ConvertStringToInt(www.text);
                callback(time);
                callback = null;
            }
        }
        else if(callback != null)
        {
            callback(0);
            callback = null;
        }

        // Runs whether or not a callback was given, so the request is released either way.
        www.Dispose();
    }

    private int ConvertStringToInt(string s)
    {
        int result;
        // A reply like " 42\n" parses to 42 because surrounding whitespace is allowed, while
        // "42.5" fails and yields 0.
        bool parsed = Int32.TryParse(s, out result);
        if (parsed)
        {
            return result;
        }

        return 0;
    }
}
