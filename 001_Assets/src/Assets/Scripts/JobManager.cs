/*
 * Runs threaded jobs with at most MaxJobs active at once. Callers queue jobs through the static
 * Start, and each frame Update polls every occupied slot, freeing it once the job's Update returns
 * true. Empty slots are filled from the queue in first-in, first-out order. Abort either stops an
 * active job or removes a pending one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class JobManager : MonoBehaviour
{
    public const int MaxJobs = 10;

    public static readonly ThreadedJob[] JobList = new ThreadedJob[MaxJobs];
    private static readonly Queue<ThreadedJob> JobQueue = new Queue<ThreadedJob>();

    private static JobManager _instance;

    private void Awake()
    {
        if (_instance == null) _instance = this;
    }

    private void Update()
    {
        for (var i = 0; i < JobList.Length; i++)
        {
            var job = JobList[i];
            if (job != null)
            {
                if (job.Update())
                {
                    Debug.Log(String.Format("===>[{0}]FINISH", i));
                    // A slot freed here is refilled only on the next frame, because the else
                    // branch is skipped in this iteration.
                    JobList[i] = null;
                }
            }
            else
            {
                if (JobQueue.Count > 0)
                {
                    job = JobQueue.Dequeue();
                    JobList[i] = job;

                    Debug.Log(String.Format("===>[{0}]START", i));
                    job.Start();
                }
            }
        }
    }

    public static void Start(ThreadedJob job)
    {
        JobQueue.Enqueue(job);
    }

    public static void Abort(ThreadedJob job)
    {
        foreach (var j in JobList)
        {
            if (j == job)
            {
                job.Abort();
                return;
            }
        }

        // If the job was not active, the queue is rebuilt without any matching entries, and the
        // other jobs keep their order.
        var pending = JobQueue.ToArray();
        JobQueue.Clear();
        foreach (var p in pending)
        {
            if (p != job)
            {
                JobQueue.Enqueue(p);
            }
        }
    }
}
