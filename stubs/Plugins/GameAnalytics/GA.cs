// Stand-in for the GameAnalytics Unity SDK (GA.API.Design/Business, GA.SettingsGA): records every event it is sent
// in GA.StandInEvents (for tests) and logs it; nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

public static class GA
{
    public class Event
    {
        public string Category;
        public string EventName;
        public string Currency;
        public int Amount;
        public string UserId;

        public override string ToString()
        {
            return Category + ":" + EventName + (Currency == null ? string.Empty : " " + Amount + " " + Currency);
        }
    }

    public class Api
    {
        public readonly DesignApi Design = new DesignApi();
        public readonly BusinessApi Business = new BusinessApi();
    }

    public class DesignApi
    {
        public void NewEvent(string eventName)
        {
            Record(new Event { Category = "design", EventName = eventName });
        }
    }

    public class BusinessApi
    {
        public void NewEvent(string eventName, string currency, int amount)
        {
            Record(new Event { Category = "business", EventName = eventName, Currency = currency, Amount = amount });
        }
    }

    public class Settings
    {
        public string Build = "1.0";
        public string CustomUserID { get; private set; }

        public void SetCustomUserID(string customID)
        {
            CustomUserID = customID;
        }
    }

    public static readonly Api API = new Api();
    public static readonly Settings SettingsGA = new Settings();

    // Every event sent, oldest first (tests read and clear it).
    public static readonly List<Event> StandInEvents = new List<Event>();

    static void Record(Event e)
    {
        e.UserId = SettingsGA.CustomUserID;
        lock (StandInEvents)
        {
            StandInEvents.Add(e);
        }
        Debug.Log("[GA] " + e);
    }
}
