/*
 * Holds the lives count as static state clamped to 0..MaxLives, persists it and the last
 * regeneration time through PPManager, and mirrors it to an ILivesGoldPanel. Init must run first
 * because the setter and timer methods use the panel and EventTimer it creates. The coroutine
 * methods also need Awake to have set Instance.
 */
using System;
using UnityEngine;
using System.Collections;

public class LivesCounter : MonoBehaviour
{
	public const int MaxLives = 5 ;

	private static ILivesGoldPanel _livesHolder ;
	private static EventTimer _timer ;

	private static int _currLives;

    public static LivesCounter Instance = null;

    private IEnumerator _updateLivesRoutine;

    public static int CurrLives
    {
        get { return _currLives; }
        set
        {
            // Only a drop from exactly full to one below restarts regeneration from now; the check
            // uses the unclamped value, so PlusLife at 5 passes 6, skips it, and is clamped back
            // to 5.
            if (value == MaxLives - 1 && _currLives == MaxLives)
            {
                _timer.LastEvent = DateTime.UtcNow;
                PPManager.SetLastEventTime(TimeType.Lives, _timer.LastEvent);
            }

	        _currLives = Mathf.Clamp(value, 0, MaxLives);
            _livesHolder.UpdateLivesCounter(_currLives);
            _livesHolder.ShowTimer(_currLives != MaxLives);
            PPManager.SetLives(_currLives);
        }
    }

    public static void Init(ILivesGoldPanel timerHolder)
    {
        var lastEvent = PPManager.GetLastEventTime(TimeType.Lives);
        var diff = lastEvent - DateTime.UtcNow;
        if (diff > new TimeSpan(0))
        {
            // A stored time in the future is pushed further ahead by the same gap: 10 minutes
            // ahead becomes 20 minutes ahead.
            lastEvent = lastEvent + diff;
        }

        _timer = new EventTimer(Defines.LifeAddRate, lastEvent, MaxLives);

        _currLives = PPManager.GetLives();

        _livesHolder = timerHolder;

        GiveLives();

        // Runs the stored count through the setter so the panel and PPManager are refreshed even
        // when GiveLives added nothing.
        CurrLives = _currLives;
    }

    private void Awake()
    {
        Instance = this;
    }


    public static void PlusLife()
    {
        CurrLives++;
    }

    public static void MinusLife()
    {
        CurrLives--;
    }

    public static void SetMaxLives()
    {
        CurrLives = MaxLives;
        NotificationsController.DisableMaxLivesNotification();
    }

    public static void GiveLives()
    {
        var livesToAdd = _timer.TimeExceeded(true);

        if (livesToAdd <= 0)
            return;

        CurrLives += livesToAdd;

        PPManager.SetLastEventTime(TimeType.Lives, _timer.LastEvent) ;

    }

    public static void StartUpdateLivesTimer()
    {
        // The enumerator is kept so StopUpdateLivesTimer can pass the same instance to
        // StopCoroutine.
        Instance._updateLivesRoutine = Instance.UpdateLivesTimer();
        Instance.StartCoroutine(Instance._updateLivesRoutine);
    }

    public static void StopUpdateLivesTimer()
    {
        if (Instance._updateLivesRoutine != null)
            Instance.StopCoroutine(Instance._updateLivesRoutine);
    }

    IEnumerator UpdateLivesTimer()
    {
        while (true)
        {
            var livesToAdd = _timer.TimeExceeded(true);

            if (livesToAdd > 0)
            {
                CurrLives += livesToAdd;
                PPManager.SetLastEventTime(TimeType.Lives, _timer.LastEvent);

                if (CurrLives == MaxLives)
                {
                    _livesHolder.UpdateLivesTimer(_timer.TimeLeftTillMinutes);
                    yield break;
                }
            }

            _livesHolder.UpdateLivesTimer(_timer.TimeLeftTillMinutes);

            yield return new WaitForSeconds(0.5f);
        }
    }

    public static DateTime GetMaxLivesTime()
    {
        if (CurrLives == MaxLives)
        {
            // DateTime(0) is returned as the value for "already full".
            return new DateTime(0);
        }

        // Adds the next life's remaining time plus one full LifeAddRate per further missing life:
        // with 2 lives that is TimeLeft plus 2 × LifeAddRate, since 5 − 2 − 1 = 2.
        return new DateTime(DateTime.Now.Ticks + _timer.TimeLeft.Ticks + Defines.LifeAddRate.Ticks * (MaxLives - CurrLives - 1));
    }
}
