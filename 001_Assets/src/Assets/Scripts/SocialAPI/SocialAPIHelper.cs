/*
 * Wraps the social backend in static helpers. Server time from ServerTime sets CurrentTime, and
 * CheckInternetConnection also sets the online flag; a time of 0 counts as offline. Outgoing
 * messages are buffered and sent as one pack: the first message starts a coroutine on Instance
 * that waits one second, then sends everything buffered by then. Receiving asks the backend for
 * messages newer than a per-user timestamp kept in PlayerPrefs. HandleInboxMessages advances that
 * timestamp and passes valid messages to ContactManager's inbox.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SocialAPIHelper : MonoBehaviour {
	/// <summary>
	/// The social user id is appended, so each account tracks its own last message time.
	/// </summary>
	const string LastHistoryUpdateTimeKey = "last_history_update_time_";

    static List<SocialAPIMessage> messagesBuffer = new List<SocialAPIMessage>();
    /// <summary>
    /// True while a send coroutine is pending, which keeps a second coroutine from starting.
    /// </summary>
    static bool sending = false;

    public static bool InternetIsAvailable { get; private set; }

    /// <summary>
    /// The app is treated as online until a server-time check reports 0.
    /// </summary>
    static SocialAPIHelper() {
        InternetIsAvailable = true;
    }

    public static int CurrentTime { get; private set; }

    public static SocialAPIHelper Instance {
        get;
        private set;
    }

    private void Awake() {
        Instance = this;
    }

    private void Start() {
        UpdateInternetTime();
    }

    /// <summary>
    /// Both callbacks run inside the server-time response, so they fire after the request
    /// completes, not during this call.
    /// </summary>
    public static void CheckInternetConnection(Callback SuccessCallback = null, Callback FailureCallback = null) {
        ServerTime.Instance.GetServerTime((time) => {
            CurrentTime = time;
            if (time != 0) {
                InternetIsAvailable = true;
                if (SuccessCallback != null) {
                    SuccessCallback();
                }
            } else {
                InternetIsAvailable = false;
                if (FailureCallback != null) {
                    FailureCallback();
                }
            }
        });
    }

    /// <summary>
    /// Updates only CurrentTime and leaves InternetIsAvailable unchanged. The callback runs only
    /// for a nonzero time.
    /// </summary>
    public static void UpdateInternetTime(System.Action<int> callback = null) {
        ServerTime.Instance.GetServerTime((time) => {
            CurrentTime = time;
            if (CurrentTime != 0 && callback != null) {
                callback(time);
            }
        });
    }

    public static void SendMessage(string targetID, string message, int levelToUnlock = 0) {
        var msg = new SocialAPIMessage(SocialFeaturesHelper.SocialUserId, targetID, message, messageArg: levelToUnlock);
        
        AddMessageToPack(msg);
    }

    private static string GetLevelsInfo() {
        string Info = string.Empty;
        for (int i = 1; i <= System.Math.Min(LevelsController.LastOpenedLevel, 5); i++) {
            Info = Info + i + ":" + LevelsController.GetLevelScore(i) + ";";
        }

        return Info;
    }

    private static void AddMessageToPack(SocialAPIMessage msg) {
        messagesBuffer.Add(msg);
        // For example, three sends within the same second all go out in one pack.
        if (!sending) {
            sending = true;
            // Needs Instance from Awake to host the coroutine.
            Instance.StartCoroutine(SendMessagesPack());
        }
    }

    static IEnumerator SendMessagesPack() {
        yield return new WaitForSeconds(1.0f);
        // Copies the buffer so the array passed to the backend is not emptied by the Clear below.
        var mesages = messagesBuffer.ToArray();
        SocialAPI.Instance.SendMessage(mesages);
        messagesBuffer.Clear();
        // Reset so that the next message starts a new pack.
        sending = false;
    }

    public static void RecieveMessages() {
        // Adds 1 so the newest second already seen is not fetched again.
        SocialAPI.Instance.RecieveMessages(SocialFeaturesHelper.SocialUserId, (GetLastMessageTime() + 1).ToString(),
            OnMessagesRecieved);
    }

    private static void OnMessagesRecieved(bool success) {
        if (!success)
            Debug.Log("Messages aren't recieved.");
        // The counter is refreshed even when receiving fails.
        GuiManager.Instance.GuiMapForm.UpdateInboxMessagesCounter(ContactManager.InboxMessages.Count);
    }

    public static void HandleInboxMessages(SocialAPIMessage[] inboxMessages)
    {
        foreach (var incommingMsg in inboxMessages)
        {
            // A null field ends the loop with return, so later messages in the same batch are not
            // handled.
            if (incommingMsg.message == null) return;
            if (incommingMsg.receiver == null) {
                Debug.LogError("social: receiver is null");
                return;
            }
            if (incommingMsg.sender == null) {
                Debug.LogError("social: sender is null");
                return;
            }
            // The marker advances before validation, so a message filtered out below still counts
            // as seen.
            if (incommingMsg.timeStamp > GetLastMessageTime())
                SetLastMessageTime(incommingMsg.timeStamp);
            var msg = incommingMsg.ToMessage();

            // Drops messages with an empty sender or target, or a zero time. Each accepted message
            // is saved at once.
            if ((msg.SenderId != string.Empty) && (msg.TimeStamp != 0) && msg.TargetId != string.Empty) {
                ContactManager.AddInboxMessage(msg, true);
            }
        }
    }

    /// <summary>
    /// Defaults to 0 when nothing is stored, so the first fetch asks from time 1.
    /// </summary>
    static int GetLastMessageTime() {
        return PlayerPrefs.GetInt(LastHistoryUpdateTimeKey + SocialFeaturesHelper.SocialUserId, 0);
    }

    static void SetLastMessageTime(int time) {
        PlayerPrefs.SetInt(LastHistoryUpdateTimeKey + SocialFeaturesHelper.SocialUserId, time);
        PPManager.Save();
    }
}
