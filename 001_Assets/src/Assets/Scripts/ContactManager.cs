/*
 * Keeps the player's social inbox and outbox in static lists and mirrors both into PlayerPrefs as
 * numbered string slots plus a count key. Start loads the inbox at once, but loads the outbox only
 * after SocialAPIHelper's server-time check succeeds, so expiry checks see a current time. The
 * static add, delete and clear methods edit the lists and then save through Instance, so they
 * depend on Awake having run. The delete and clear methods also refresh the map form's counter,
 * which Start fetches. Outbox entries are matched by target and message text, and inbox requests
 * by sender and message text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ContactManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start; it is null before then.
    /// </summary>
    private static MapForm _mapForm;

    private static List<Message> _outboxRequests = new List<Message>();

    public static List<Message> InboxMessages = new List<Message>();

    public static SocialItemData[] SocialItemsData;

    /// <summary>
    /// Slot keys are the prefix plus an index, e.g. "inbox_message_0" or "outbox_request_3". The
    /// count key holds how many slots the last save wrote.
    /// </summary>
    public const string InboxMessageKey = "inbox_message_";
    public const string InboxMessageCountKey = "inbox_message_count";
    public const string OutboxRequestKey = "outbox_request_";
    public const string OutboxRequestCountKey   = "outbox_request_count";
    public static ContactManager Instance;
    /// <summary>
    /// Slot count read at load. Each save deletes this many old slots before writing, and the value
    /// is not changed after load.
    /// </summary>
    private int _inboxMessagesCountOnStart;
    private int _outboxRequestCountOnStart;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        _mapForm = GuiManager.Instance.GuiMapForm;
        // The outbox load runs as the success callback, after CurrentTime holds a server time,
        // because loading drops requests by day. If the check fails, the outbox is not loaded.
        SocialAPIHelper.CheckInternetConnection(()=>LoadOutboxRequests());
        LoadInboxMessages();
    }

    public static void AddOutboxMessage(string ID, string outboxMessage)
    {
        // Drops an existing entry with the same target and text, so a repeated request is replaced
        // with a fresh timestamp instead of being duplicated.
        DeleteOutboxMessage(ID, outboxMessage);

        var msg = new Message
        {
            TargetId   = ID,
            Msg        = outboxMessage,
            TimeStamp        = SocialAPIHelper.CurrentTime
        };

        _outboxRequests.Add(msg);

        Instance.SaveOutboxRequests();
    }

    private static void DeleteOutboxMessage(string ID, string outboxMessage)
    {
        for (var i = 0; i < _outboxRequests.Count; i++)
            if (_outboxRequests[i].EqualsToOutbox(ID, outboxMessage))
            {
                _outboxRequests.RemoveAt(i);
                Instance.SaveOutboxRequests();
                // Only the first match is removed. Stopping here also avoids reading shifted
                // indices after RemoveAt.
                break;
            }
    }

    /// <summary>
    /// Compares whole server days, not elapsed time. With current time 172800 (day 2) and message
    /// time 86399 (day 0) it returns true, while 86400 and 172799 both fall on day 1 and return
    /// false. When offline it returns false, so nothing expires without a server time.
    /// </summary>
    public static bool TimeExceeded(int messageTime)
    {
        if (!SocialAPIHelper.InternetIsAvailable)
            return false;

        var currentTime = SocialAPIHelper.CurrentTime;

        currentTime = DayFromSeconds(currentTime);
        messageTime = DayFromSeconds(messageTime);

        if (currentTime > messageTime)
            return true;
        return false;
    }

    private static int MinuteFromSeconds(int seconds)
    {
        return seconds / 60;
    }

    /// <summary>
    /// Integer division by 86400 truncates, so every second of one day maps to the same number.
    /// </summary>
    private static int DayFromSeconds(int seconds)
    {
        return seconds / (24 * 60 * 60);
    }

    public static void AddInboxMessage(Message message, bool needSave)
    {
        if (string.IsNullOrEmpty(message.Name))
            message.Name = SocialFeaturesHelper.GetFriendsName(message.SenderId);

        // Answers are appended as they are, so several gifts from one sender each stay. Lives and
        // unblock requests are deduplicated by sender. Any other text, including an unblock
        // answer, is not stored, though needSave still triggers a save.
        if (message.Msg == LivesRequest.livesAnswer)
            InboxMessages.Add(message);
        else if (message.Msg == LivesRequest.livesRequest || message.Msg == UnblockRequest.unblockRequest)
            AddMessageOrReplace(message);

        // Passing false lets a batch load defer writing until its last item.
        if (needSave) Instance.SaveInboxMessages();
    }

    private static void AddMessageOrReplace(Message message)
    {
        foreach (var msg in InboxMessages)
            if (msg.SenderId == message.SenderId && msg.Msg == message.Msg)
            {
                // Remove and then Add moves the replaced entry to the end. The return is required
                // because a foreach over a List that has changed throws on its next step.
                InboxMessages.Remove(msg);
                InboxMessages.Add(message);
                return;
            }
        InboxMessages.Add(message);
    }

    /// <summary>
    /// foreach casts each element to Message, so an element of another type throws
    /// InvalidCastException. Items not found in the inbox are ignored.
    /// </summary>
    public static void DeleteInboxMessages(IEnumerable messages)
    {
        foreach (Message message in messages) InboxMessages.Remove(message);

        Instance.SaveInboxMessages();
        // Requires Start to have set _mapForm.
        _mapForm.UpdateInboxMessagesCounter(InboxMessages.Count);
    }

    public static void ClearInboxMessages()
    {
        InboxMessages.Clear();
        Instance.SaveInboxMessages();
        _mapForm.UpdateInboxMessagesCounter(InboxMessages.Count);
    }

    private void LoadInboxMessages()
    {
        try
        {
            _inboxMessagesCountOnStart = PlayerPrefs.GetInt(InboxMessageCountKey, 0);
            for (var i = 0; i < _inboxMessagesCountOnStart; i++)
            {
                // "null" is the default for a missing slot, and such slots are skipped.
                var inboxMessageCandidate = PlayerPrefs.GetString(InboxMessageKey + i, "null");

                if (inboxMessageCandidate == "null") continue;
                try
                {
                    var message = DeserializeMessage(inboxMessageCandidate);
                    if (message == null) continue;
                    if (message.Name == null)
                        message.Name = SocialFeaturesHelper.GetFriendsName(message.SenderId);
                    // Saving only on the last slot writes once, after the whole load. If that slot
                    // is missing or fails to load, no save happens during the load.
                    var needSave = i == _inboxMessagesCountOnStart - 1;

                    AddInboxMessage(message, needSave);
                }
                catch (Exception ee)
                {
                    // Failures are caught per slot, so one unreadable entry does not stop the rest
                    // from loading.
                    Debug.Log("exeption while deserilizing: " + ee);
                }
            }
        }
        catch (Exception e)
        {
            DebugConsole.Log("LoadInboxMessages error: " + e);
        }
    }

    private void SaveInboxMessages()
    {
        // Deletes the slots that existed at load, then rewrites indices 0 to Count-1, so the saved
        // slots are compacted without gaps.
        for (var i = 0; i < _inboxMessagesCountOnStart; i++) PlayerPrefs.DeleteKey(InboxMessageKey + i);
        for (var i = 0; i < InboxMessages.Count; i++)
        {
            var msg = SerializeMessage(InboxMessages[i]);

            if (msg != string.Empty)
                PlayerPrefs.SetString(InboxMessageKey + i, msg);
        }
        PlayerPrefs.SetInt(InboxMessageCountKey, InboxMessages.Count);
        PPManager.Save();
    }

    private void LoadOutboxRequests()
    {
        _outboxRequestCountOnStart = PlayerPrefs.GetInt(OutboxRequestCountKey, 0);

        for (var i = 0; i < _outboxRequestCountOnStart; i++)
        {
            var msg = PlayerPrefs.GetString(OutboxRequestKey + i, "null");
            if (msg == "null")
                continue;

            try
            {
                var message = DeserializeMessage(msg);

                // Expired or unreadable entries have their slot deleted and never enter the list.
                // The count key is not rewritten here.
                if (message == null || TimeExceeded(message.TimeStamp))
                    PlayerPrefs.DeleteKey(OutboxRequestKey + i);
                else
                    _outboxRequests.Add(message);
            }
            catch (Exception e)
            {
                Debug.Log("!!! " +e);
            }
        }

        // Persists the slot deletions made above.
        PPManager.Save();
    }

    private void SaveOutboxRequests()
    {
        // Same compaction as the inbox: clear the slots from load time, then write the list from
        // index 0.
        for (var i = 0; i < _outboxRequestCountOnStart; i++) PlayerPrefs.DeleteKey(OutboxRequestKey + i);

        for (var i = 0; i < _outboxRequests.Count; i++)
        {
            var msg = SerializeMessage(_outboxRequests[i]);

            PlayerPrefs.SetString(OutboxRequestKey + i, msg);
        }

        PlayerPrefs.SetInt(OutboxRequestCountKey, _outboxRequests.Count);

        PPManager.Save();
    }

    private static string SerializeMessage(Message msg)
    {
        return  string.Empty;
    }

    private static Message DeserializeMessage(string serializedInboxMessage)
    {
        return new Message();
    }
}
