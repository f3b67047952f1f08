// Stand-in for DOTween (Demigiant) tweens: Tween, Tweener and Sequence advanced each frame by the plug-in loop,
// with easing, loops, nested sequences, callbacks, pause/restart/complete/kill.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Only five of DOTween's many ease types exist in this stub.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        OutQuad,
        OutBack,
        InOutExpo
    }

    /// <summary>
    /// DOTween also has WorldAxisAdd and LocalAxisAdd, which this stub lacks.
    /// </summary>
    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }

    public enum PathType
    {
        Linear,
        CatmullRom
    }

    public enum PathMode
    {
        Ignore,
        Full3D,
        TopDown2D,
        Sidescroller2D
    }

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal Ease ease = DOTween.defaultEaseType;
        internal bool isRelative;
        internal bool autoKill = DOTween.defaultAutoKill;
        internal bool isPlaying = true;
        internal bool active = true;
        internal bool isComplete;
        internal Sequence parent;
        // Total time applied so far over all loops; -1 = nothing applied yet.
        internal float position = -1f;
        internal TweenCallback onUpdate;
        internal TweenCallback onComplete;

        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : duration * loops; }
        }

        // Applies the state at local time "to" of one loop, coming from "from" (-1 = loop start).
        internal abstract void ApplyLocal(float from, float to);

        // Puts the target back to its state at time 0 (captured start values are kept).
        internal abstract void Rewind();

        internal void Goto(float total)
        {
            if (!active)
            {
                return;
            }
            if (duration <= 0f && loops < 0)
            {
                loops = 1;
            }
            float full = FullDuration;
            if (total > full)
            {
                total = full;
            }
            if (total < 0f)
            {
                total = 0f;
            }
            int fromLoop = LoopOf(Math.Max(position, 0f));
            float fromLocal = position < 0f ? -1f : position - fromLoop * duration;
            int toLoop = LoopOf(total);
            while (fromLoop < toLoop && active)
            {
                ApplyLocal(fromLocal, duration);
                Rewind();
                fromLocal = -1f;
                fromLoop++;
            }
            if (!active)
            {
                return;
            }
            ApplyLocal(fromLocal, total - toLoop * duration);
            position = total;
            if (onUpdate != null)
            {
                onUpdate();
            }
            if (active && total >= full && !isComplete)
            {
                isComplete = true;
                if (onComplete != null)
                {
                    onComplete();
                }
                if (parent == null && autoKill)
                {
                    Kill(false);
                }
            }
        }

        int LoopOf(float total)
        {
            if (duration <= 0f)
            {
                return 0;
            }
            int loop = (int)(total / duration);
            if (loops >= 0 && loop >= loops)
            {
                loop = loops - 1;
            }
            if (loop > 0 && total - loop * duration <= 0f)
            {
                loop--;
            }
            return loop;
        }

        internal void Restart()
        {
            if (!active)
            {
                return;
            }
            Rewind();
            position = -1f;
            isComplete = false;
            isPlaying = true;
            DOTween.Register(this);
        }

        internal void Kill(bool complete)
        {
            if (!active)
            {
                return;
            }
            if (complete)
            {
                CompleteNow();
            }
            active = false;
            DOTween.Unregister(this);
        }

        internal void CompleteNow()
        {
            if (!active || isComplete || loops < 0)
            {
                return;
            }
            Goto(FullDuration);
        }

        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f)
            {
                return 0f;
            }
            if (t >= 1f)
            {
                return 1f;
            }
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutBack:
                    {
                        const float s = 1.70158f;
                        float u = t - 1f;
                        return u * u * ((s + 1f) * u + s) + 1f;
                    }
                case Ease.InOutExpo:
                    return t < 0.5f
                        ? 0.5f * (float)Math.Pow(2, 20 * t - 10)
                        : 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
                default:
                    return -t * (t - 2f);
            }
        }
    }

    public abstract class Tweener : Tween
    {
        internal abstract void SetFrom(bool relative);

        public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false);
    }

    // A tweener of one value of type T between a start (read from the getter when the tween starts) and an end.
    public class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> _getter;
        readonly DOSetter<T> _setter;
        readonly Func<T, T, float, T> _lerp;
        readonly Func<T, T, T> _add;
        internal Action<TweenerCore<T>> onStartup;
        internal T startValue;
        internal T endValue;
        internal T changeValue;
        bool _startupDone;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            _getter = getter;
            _setter = setter;
            _lerp = lerp;
            _add = add;
            this.endValue = endValue;
            changeValue = endValue;
            this.duration = duration < 0f ? 0f : duration;
        }

        void Startup()
        {
            _startupDone = true;
            startValue = _getter();
            if (isRelative && _add != null)
            {
                endValue = _add(startValue, changeValue);
            }
            if (onStartup != null)
            {
                onStartup(this);
            }
        }

        internal override void ApplyLocal(float from, float to)
        {
            if (!_startupDone)
            {
                Startup();
            }
            float t = duration <= 0f ? 1f : to / duration;
            _setter(_lerp(startValue, endValue, Evaluate(ease, t)));
        }

        internal override void Rewind()
        {
            if (_startupDone)
            {
                _setter(startValue);
            }
            isComplete = false;
            position = -1f;
        }

        // DOTween's From(): the target jumps to the given value now and tweens back to where it was.
        internal override void SetFrom(bool relative)
        {
            T current = _getter();
            startValue = relative && _add != null ? _add(current, changeValue) : changeValue;
            endValue = current;
            _startupDone = true;
            _setter(startValue);
        }

        public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false)
        {
            // A value of another type is converted here with Convert.ChangeType, which may throw,
            // and a tween nested in a Sequence is not refused; DOTween logs an error and leaves
            // the tween unchanged in both cases.
            T value = newEndValue is T typed ? typed : (T)Convert.ChangeType(newEndValue, typeof(T));
            changeValue = value;
            endValue = value;
            if (snapStartValue || !_startupDone)
            {
                _startupDone = false;
            }
            else if (isRelative && _add != null)
            {
                endValue = _add(startValue, value);
            }
            position = -1f;
            isComplete = false;
            return this;
        }
    }

    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float time;
            public Tween tween;
            public TweenCallback callback;
        }

        readonly List<Item> _items = new List<Item>();
        float _lastAppendTime;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal void Add(float time, Tween tween)
        {
            if (tween == null || !tween.active || tween.parent != null)
            {
                return;
            }
            DOTween.Unregister(tween);
            tween.parent = this;
            tween.isPlaying = true;
            Insert(new Item { time = time, tween = tween });
            duration = Math.Max(duration, time + tween.FullDuration);
        }

        public Sequence Append(Tween t)
        {
            _lastAppendTime = duration;
            Add(duration, t);
            return this;
        }

        public Sequence Join(Tween t)
        {
            Add(_lastAppendTime, t);
            return this;
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            _lastAppendTime = atPosition;
            Add(atPosition, t);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += Math.Max(0f, interval);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            return InsertCallback(duration, callback);
        }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            Insert(new Item { time = atPosition, callback = callback });
            duration = Math.Max(duration, atPosition);
            return this;
        }

        // Instance forms of two settings, so that a chain also works where DG.Tweening is not imported.
        public Sequence SetEase(Ease ease)
        {
            return TweenSettingsExtensions.SetEase(this, ease);
        }

        public Sequence OnComplete(TweenCallback action)
        {
            return TweenSettingsExtensions.OnComplete(this, action);
        }

        void Insert(Item item)
        {
            int i = _items.Count;
            while (i > 0 && _items[i - 1].time > item.time)
            {
                i--;
            }
            _items.Insert(i, item);
        }

        internal override void ApplyLocal(float from, float to)
        {
            if (duration > 0f && ease != Ease.Linear)
            {
                to = duration * Math.Min(1f, Evaluate(ease, to / duration));
                if (from > 0f)
                {
                    from = duration * Math.Min(1f, Evaluate(ease, from / duration));
                }
            }
            foreach (var item in _items.ToArray())
            {
                if (!active)
                {
                    return;
                }
                if (item.callback != null)
                {
                    if (from < item.time && item.time <= to)
                    {
                        item.callback();
                    }
                    continue;
                }
                var child = item.tween;
                if (to < item.time || !child.active || child.isComplete && from >= item.time + child.FullDuration)
                {
                    continue;
                }
                child.Goto(Math.Min(to - item.time, child.FullDuration));
            }
        }

        internal override void Rewind()
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                var child = _items[i].tween;
                if (child != null && child.position >= 0f)
                {
                    child.Rewind();
                }
            }
            isComplete = false;
            position = -1f;
        }
    }

    // Stand-in for DOTween's TweenParams: settings applied to a tween with SetAs.
    public class TweenParams
    {
        /// <summary>
        /// Only loops and ease are kept here; DOTween's TweenParams also carries settings such as
        /// id, delay, relative and callbacks.
        /// </summary>
        internal int loops = 1;
        internal Ease ease = Ease.Unset;

        public TweenParams SetLoops(int loops)
        {
            this.loops = loops;
            return this;
        }

        public TweenParams SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }
    }
}
