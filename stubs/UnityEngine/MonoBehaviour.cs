// Part of the stand-in for the Unity engine: MonoBehaviour and coroutines (yield instructions).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enabledNow;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!IsAlive || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            Runtime.coroutines.Add(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            Messages.Call(this, methodName, value, value != null, out object r);
            if (!(r is IEnumerator e)) return null;
            Coroutine c = StartCoroutine(e);
            if (c != null) c.methodName = methodName;
            return c;
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Runtime.coroutines) if (c.owner == this && c.stack.Contains(routine)) c.done = true;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Runtime.coroutines) if (c.owner == this && c.methodName == methodName) c.done = true;
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Runtime.coroutines) if (c.owner == this) c.done = true;
        }

    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal string methodName;
        internal bool done, endOfFrame;
        internal object waitFor;
        internal int minFrame;
        internal float resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal bool Ready(bool endOfFramePhase)
        {
            if (done) return false;
            if (endOfFrame) return endOfFramePhase;
            if (endOfFramePhase || Time.frameCount < minFrame) return false;
            if (Time.time < resumeTime) return false;
            switch (waitFor)
            {
                case Coroutine c: return c.done;
                case WWW w: return w.isDone;
            }
            return true;
        }

        internal void Step()
        {
            waitFor = null; endOfFrame = false; resumeTime = 0;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (done) return;
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) { done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                // Any other yielded value, WaitForFixedUpdate included, only waits until the next
                // frame here; Unity resumes after the next fixed update for that one.
                minFrame = Time.frameCount + 1;
                if (y is WaitForSeconds ws) resumeTime = Time.time + ws.seconds;
                else if (y is WaitForEndOfFrame) endOfFrame = true;
                else if (y is Coroutine c && !c.done) waitFor = c;
                else if (y is WWW) waitFor = y;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
}
