// Kinds of event time kept by PPManager.GetLastEventTime/SetLastEventTime.
public enum TimeType
{
    Lives
}
