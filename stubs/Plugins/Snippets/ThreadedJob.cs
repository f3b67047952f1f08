// Stand-in for the public ThreadedJob snippet: ThreadFunction runs on a real thread after Start(); Update() (called
// each frame by the game's JobManager) returns true once it is done, after calling OnFinished on the main thread.
using System.Threading;

public class ThreadedJob
{
    readonly object _handle = new object();
    bool _isDone;
    volatile bool _aborted;
    Thread _thread;

    public bool IsDone
    {
        get
        {
            lock (_handle)
            {
                return _isDone;
            }
        }
        set
        {
            lock (_handle)
            {
                _isDone = value;
            }
        }
    }

    public virtual void Start()
    {
        _thread = new Thread(Run);
        _thread.IsBackground = true;
        _thread.Start();
    }

    // .NET cannot abort a thread: the job is marked aborted and interrupted, and counts as done.
    public virtual void Abort()
    {
        _aborted = true;
        if (_thread != null)
        {
            _thread.Interrupt();
        }
        IsDone = true;
    }

    protected virtual void ThreadFunction()
    {
    }

    protected virtual void OnFinished()
    {
    }

    public virtual bool Update()
    {
        if (!IsDone)
        {
            return false;
        }
        if (!_aborted)
        {
            OnFinished();
        }
        return true;
    }

    void Run()
    {
        try
        {
            ThreadFunction();
        }
        catch (ThreadInterruptedException)
        {
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
        IsDone = true;
    }
}
