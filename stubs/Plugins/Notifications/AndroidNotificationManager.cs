// Stand-in for Stan's Assets Android Native local notifications (AndroidNotificationManager): records what the game
// schedules and cancels in AndroidNotificationManager.StandInRecords (for tests); nothing is shown.
using System.Collections.Generic;
using UnityEngine;

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
    public class Record
    {
        public string Action;
        public int Id;
        public int Seconds;
    }

    // Every schedule/cancel call in order; Action is "Schedule" or "CancelAll".
    public static readonly List<Record> StandInRecords = new List<Record>();

    static int _lastId;
    static readonly List<Record> _pending = new List<Record>();

    // The notifications scheduled and not cancelled.
    public static List<Record> StandInPending
    {
        get { return new List<Record>(_pending); }
    }

    public int ScheduleLocalNotification(string title, string message, int seconds)
    {
        var record = new Record
        {
            Action = "Schedule",
            Id = ++_lastId,
            Seconds = seconds
        };
        StandInRecords.Add(record);
        _pending.Add(record);
        Debug.Log("[Notifications] scheduled #" + record.Id + " in " + seconds + " s: " + title + " - " + message);
        return record.Id;
    }

    public void CancelAllLocalNotifications()
    {
        StandInRecords.Add(new Record { Action = "CancelAll" });
        _pending.Clear();
        Debug.Log("[Notifications] all cancelled");
    }
}
