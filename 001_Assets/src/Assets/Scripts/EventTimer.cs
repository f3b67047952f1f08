/*
 * Tracks an event that recurs at a fixed rate, measured in UTC. The timer reports how long remains
 * until the next occurrence, either as a TimeSpan or as formatted strings. TimeExceeded counts how
 * many whole periods have passed since LastEvent, up to a cap, and moves LastEvent forward by that
 * many periods.
 */
using System;

public class EventTimer
{
    public static readonly TimeSpan zeroTime = new TimeSpan();
    public static readonly DateTime zeroDate = new DateTime();

    public DateTime LastEvent;
    private TimeSpan rate;

    private int maxExceededNum = 5;

    public EventTimer(TimeSpan rate, DateTime lastEvent, int maxExceededNum = 5)
    {
        this.rate = rate;
        // A default DateTime is treated as "no previous event". Backdating by one rate makes
        // TimeLeft zero and makes the first TimeExceeded return at least 1.
        if (lastEvent == zeroDate)
            lastEvent = DateTime.UtcNow - rate;
        LastEvent = lastEvent;
        this.maxExceededNum = maxExceededNum;
    }

    public TimeSpan TimeLeft
    {
        get { return TimeLeftInternal(); }
    }

    public string TimeLeftTillMinutes
    {
        get { return TimeSpanToStringTillMinutes(TimeLeft); }
    }

    public string TimeLeftTillHours
    {
        get { return TimeSpanToStringTillHours(TimeLeft); }
    }

    public string TimeLeftTillDays
    {
        get { return TimeSpanToStringTillDays(TimeLeft); }
    }

    public int TimeExceeded(bool updateLastEvent = true)
    {
        DateTime now = DateTime.UtcNow;
        DateTime last = LastEvent;

        TimeSpan span = now - last;

        // Integer division keeps only whole periods. With a rate of 10 min and a span of 25 min,
        // fact is 2.
        long fact = span.Ticks / rate.Ticks;

        // With a span of 70 min and a rate of 10 min, fact is 7, but the default cap returns 5.
        int exceeded = fact > maxExceededNum
            ? maxExceededNum
            : (int) Math.Truncate(Convert.ToDouble(fact));
        // Only the periods counted are added, so the leftover time is kept. In the example above,
        // LastEvent moves 50 min and the remaining 2 periods are counted on the next call.
        if (updateLastEvent)
            for (int i = 0; i < exceeded; ++i)
                LastEvent += rate;

        return exceeded;
    }

    private TimeSpan TimeLeftInternal()
    {
        // The next event is due at LastEvent + rate. Past-due times are clamped to zero.
        TimeSpan timeLeft = (LastEvent + rate - DateTime.UtcNow);

        if (timeLeft < zeroTime)
            return zeroTime;

        return timeLeft;
    }

    private static string TimeSpanToStringTillMinutes(TimeSpan time)
    {
        // Only the Minutes and Seconds parts are used, so hours are dropped: 1h05m30s gives
        // "05:30".
        return time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
    }

    private static string TimeSpanToStringTillHours(TimeSpan time)
    {
        // Floored TotalHours folds whole days into the hours: 1 day 2 h gives "26:00:00".
        return string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(time.TotalHours), time.Minutes, time.Seconds);
    }

    private static string TimeSpanToStringTillDays(TimeSpan time)
    {
        int days = (int) Math.Floor(time.TotalDays);
        if (days > 0)
            return string.Format("{0:0}days\n{1:00}:{2:00}:{3:00}", days, time.Hours, time.Minutes, time.Seconds);
        else
            return string.Format("{0:0}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
    }
}
