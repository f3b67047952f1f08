// Stand-in for the plug-ins' native/main-thread dispatch: one hidden updater object that drives DOTween each frame
// and delivers the plug-ins' deferred callbacks (store and Facebook answers) on the next frame, as the real ones do.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PluginStandIns
{
    internal class StandInLoop : MonoBehaviour
    {
        static StandInLoop _instance;
        static readonly List<Action> _pending = new List<Action>();

        internal static event Action<float> FrameUpdate;

        // Raised when the updater object is destroyed (the engine's world was reset): pending work is dropped.
        internal static event Action Destroyed;

        internal static StandInLoop Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("[PluginStandIns]");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    _instance = go.AddComponent<StandInLoop>();
                }
                return _instance;
            }
        }

        // Runs the action on the next frame (the way a plug-in answers from its native side).
        internal static void Post(Action action)
        {
            var unused = Instance;
            lock (_pending)
            {
                _pending.Add(action);
            }
        }

        void Update()
        {
            List<Action> now;
            lock (_pending)
            {
                now = new List<Action>(_pending);
                _pending.Clear();
            }
            foreach (var action in now)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            if (FrameUpdate != null)
            {
                FrameUpdate(Time.deltaTime);
            }
        }

        void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
                lock (_pending)
                {
                    _pending.Clear();
                }
                if (Destroyed != null)
                {
                    Destroyed();
                }
            }
        }
    }
}
