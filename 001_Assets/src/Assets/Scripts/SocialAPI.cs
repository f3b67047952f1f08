/*
 * Sends and fetches player messages through form posts to a social endpoint. One coroutine awaits
 * each post, checks the reply against known server error texts, then passes the reply to a
 * handler. Sending packs a batch into indexed fields under one sender with a hash. Receiving
 * parses the XML reply into messages for the inbox handler and sets a loaded flag. Both handlers
 * report the reply length to a traffic counter.
 */
using UnityEngine;
using System.Collections;
using System;

public struct SocialAPIMessage
{
    public string sender;
    public string receiver;
    public string message;
    public int messageArg;
    public int timeStamp;

    public SocialAPIMessage(string sender, string receiver, string message, int timeStamp = 0, int messageArg = 0)
    {
        this.sender = sender;
        this.receiver = receiver;
        this.message = message;
        this.timeStamp = timeStamp;
        this.messageArg = messageArg;
    }

    /// <summary>
    /// messageArg becomes the level to unlock.
    /// </summary>
    public Message ToMessage()
    {
        return new Message()
        {
            LevelToUnlock = messageArg,
            Msg = message,
            SenderId = sender,
            TargetId = receiver,
            TimeStamp = timeStamp
        };
    }

    public override string ToString()
    {
        return String.Format("sender: {0}; receiver: {1}; message: {2}; arg: {3}; time: {4}", sender, receiver, message, messageArg, timeStamp);
    }
}

public class SocialAPI : MonoBehaviour 
{
    private const string PHPUrl = "http://gamesocial.example/social";

    /// <summary>
    /// Both keys wrap the sender in the hashed string sent with SendMessage.
    /// </summary>
    private const string hashKey = "HASH_KEY_PLACEHOLDER";
    private const string hashKey2 = "HASH_KEY2_PLACEHOLDER";
    private WWWForm _objWww;
    /// <summary>
    /// Cleared when RecieveMessages starts and set only by LoadXMLData, so it stays false if the
    /// request errors.
    /// </summary>
    private bool _isLoaded = false;

    public static SocialAPI Instance;

    private void Awake()
    {
        Instance = this;
    }

    #region new uri

    /// <summary>
    /// The array must be non-empty: messages[0] supplies the sender and hash for the whole batch,
    /// so an empty array throws there.
    /// </summary>
    public void SendMessage(SocialAPIMessage[] messages)
    {
        WWWForm form = new WWWForm();
        form.AddField("action", "SendMessage");
        // For sender "abc" the hashed text is hashKey + "-abc-" + hashKey2.
        form.AddField("hash", Encryptor.SHA256Hash(hashKey + "-" + messages[0].sender + "-" + hashKey2) );
        form.AddField("sender", messages[0].sender);
        form.AddField("amount", messages.Length);
        for (int i = 0; i < messages.Length; i++)
        {
            // Two messages give amount 2 and the fields receiver_0, message_0, message_arg_0,
            // receiver_1, message_1, message_arg_1.
            SetMsgFormFields(form, i, messages[i]);
        }
        StartCoroutine(WaitingForResponse(new WWW(PHPUrl, form), Checker));
    }

    private void SetMsgFormFields(WWWForm form, int index, SocialAPIMessage msg)
    {
        form.AddField("receiver_" + index, msg.receiver);
        form.AddField("message_" + index, msg.message);
        form.AddField("message_arg_" + index, msg.messageArg);
    }

    /// <summary>
    /// onComplete gets the callback's result only when the request succeeded and a callback exists.
    /// A network error or a null callback gives false.
    /// </summary>
    public IEnumerator WaitingForResponse(WWW www, Func<string, bool> callback, Action<bool> onComplete = null)
    {
        yield return www;
        bool success = false;

        using (www)
        {
            if (www.error == null)
            {
                // Runs before the handler, so a server error text is still passed to the handler
                // afterward.
                ResponceChecker(www.text);

                if (callback != null)
                    success = callback(www.text);
            }
        }  

        if (onComplete != null)
        {
                onComplete(success); 
        }
    }

    /// <summary>
    /// Reports known error texts through GAMessageManager.ServerError. Success texts and any other
    /// reply fall to the default and do nothing.
    /// </summary>
    private void ResponceChecker(string txt)
    {
        switch (txt)
        {
            case "Could not connect to server!":
            case "Could not select levelscores DB!":
            case "Could not select messages DB!":
            case "Hash doesn't match (scores)!":
            case "Unknown action (scores)!":
            case "Hash doesn't match (messages)!":
            case "Unknown action (messages)!":
            case "MySQL SendScore query error!":
            case "MySQL GetLastSavedLevel query error!":
            case "MySQL GetUserDBID query error!":
            case "MySQL RetrieveScores query error!":
            case "MySQL AddNewUser query error!":
            case "MySQL RecieveMessages query error!":
            case "MySQL SendMessage query error!":
            { 
                    GAMessageManager.ServerError(txt);
            } break;
            //Scores
            case "Data was send successfully!":
            //Messages
            case "Message was send successfully!":
            default: break;
        }
    }

    public void RecieveMessages(string reciever, string timeStamp = "0", Action<bool> onComplete = null)
    {
        _isLoaded = false;
        WWWForm form = new WWWForm();
        form.AddField("action", "RecieveMessages");
        form.AddField("receiver", reciever);
        // The time stamp is sent as text. The default "0" is posted when the caller passes none.
        form.AddField("timeStamp", timeStamp);
        StartCoroutine(WaitingForResponse(new WWW(PHPUrl, form), LoadXMLData, onComplete));
    }
    
    public bool LoadXMLData(string str)
    {
        // A null parse result skips inbox handling, but the data is still marked loaded.
        SocialAPIMessage[] msgs = XmlParser.ParseMessageXML(str);
        if (msgs != null)
            SocialAPIHelper.HandleInboxMessages(msgs);

        _isLoaded = true;

        // Exceptions from the GUI update are swallowed so the handler still returns true.
        try
        {
            GuiManager.Instance.GuiCreditsForm.UpdateTraffic(0, str.Length);
        }
        catch { }
        return true;
    }
    public bool Checker(string str)
    {
        try
        {
            // The reply length goes in UpdateTraffic's first argument, whereas LoadXMLData uses
            // the second.
            GuiManager.Instance.GuiCreditsForm.UpdateTraffic(str.Length, 0);
        }
        catch { }
        return true;
    }

    public bool IsLoaded()
    {
        return _isLoaded;
    }

    #endregion
}
