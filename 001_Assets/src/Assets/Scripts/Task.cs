/*
 * Runs an IEnumerator as a Unity coroutine on one shared hidden runner object that is created on
 * first use and survives scene loads. Wrap steps the enumerator and checks Running before each
 * step, so Stop takes effect at the next resume. DoDelayed builds a task that waits, then calls
 * back.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// a coroutine that runs without a MonoBehaviour of its own (on a hidden runner object) and can be stopped
/// </summary>
public class Task
{
    private class TaskRunner : MonoBehaviour
    {
    }

    private static TaskRunner _runner;
    private readonly IEnumerator _coroutine;

    public bool Running { get; private set; }

    public Task(IEnumerator coroutine, bool autoStart = true)
    {
        _coroutine = coroutine;
        if (autoStart)
        {
            Start();
        }
    }

    private static TaskRunner Runner
    {
        get
        {
            if (_runner == null)
            {
                var go = new GameObject("TaskRunner");
                // Keeps tasks started in one scene running after another scene loads.
                UnityEngine.Object.DontDestroyOnLoad(go);
                _runner = go.AddComponent<TaskRunner>();
            }
            return _runner;
        }
    }

    public void Start()
    {
        Running = true;
        // The runner drives Wrap, not the raw enumerator, so the Running flag is checked on each
        // step.
        Runner.StartCoroutine(Wrap());
    }

    public void Stop()
    {
        Running = false;
    }

    private IEnumerator Wrap()
    {
        // Stop only clears the flag; the current step finishes and the loop exits before the next
        // MoveNext.
        while (Running && _coroutine.MoveNext())
        {
            yield return _coroutine.Current;
        }
        Running = false;
    }

    public static Task DoDelayed(float seconds, Action callback)
    {
        return new Task(Delayed(seconds, callback));
    }

    private static IEnumerator Delayed(float seconds, Action callback)
    {
        yield return new WaitForSeconds(seconds);
        // Never runs if the task is stopped during the wait.
        callback();
    }
}
