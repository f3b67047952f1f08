// Stand-in for DOTween (Demigiant): the DOTween entry class (Init, Sequence, To, ToAlpha, Shake) and the tween manager
// that advances every playing top-level tween by Time.deltaTime on each engine frame.
using System;
using System.Collections.Generic;
using PluginStandIns;
using UnityEngine;

namespace DG.Tweening
{
    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    public static class DOTween
    {
        sealed class Settings : IDOTweenInit
        {
            public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
            {
                // This only raises the list's starting capacity and never lowers it, while DOTween
                // itself sets its tweener and sequence capacities to exactly these values.
                _playing.Capacity = Math.Max(_playing.Capacity, tweenersCapacity + sequencesCapacity);
                return this;
            }
        }

        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;

        static readonly List<Tween> _playing = new List<Tween>();
        static bool _hooked;

        public static IDOTweenInit Init()
        {
            Hook();
            return new Settings();
        }

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            Register(sequence);
            return sequence;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Create(getter, setter, endValue, duration,
                (a, b, t) => new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t), (a, b) => a + b);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, LerpVector3, (a, b) => a + b);
        }

        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return To(() => getter().a, a =>
            {
                Color c = getter();
                c.a = a;
                setter(c);
            }, endValue, duration);
        }

        // Shakes the value around its start and brings it back there at the end.
        public static Tweener Shake(DOGetter<Vector3> getter, DOSetter<Vector3> setter, float duration, Vector3 strength,
            int vibrato = 10, float randomness = 90f, bool ignoreZAxis = true)
        {
            Vector3 start = Vector3.zero;
            var tween = Create<float>(() => 0f, p =>
            {
                // k is a sine of vibrato half-waves, damped linearly to zero, for example k =
                // sin(0.5π)·0.95 = 0.95 at p = 0.05 with vibrato 10. randomness is ignored, so the
                // shake is the same on every run and moves only along strength, whereas DOTween
                // shakes in random directions.
                float k = (float)Math.Sin(p * Math.Max(1, vibrato) * Math.PI) * (1f - p);
                setter(new Vector3(start.x + strength.x * k, start.y + strength.y * k,
                    ignoreZAxis ? start.z : start.z + strength.z * k));
            }, 1f, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
            tween.ease = Ease.Linear;
            tween.onStartup = t => start = getter();
            return tween;
        }

        internal static TweenerCore<T> Create<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            var tween = new TweenerCore<T>(getter, setter, endValue, duration, lerp, add);
            Register(tween);
            return tween;
        }

        internal static Vector3 LerpVector3(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        internal static void Register(Tween tween)
        {
            Hook();
            if (tween.parent == null && !_playing.Contains(tween))
            {
                _playing.Add(tween);
            }
        }

        internal static void Unregister(Tween tween)
        {
            _playing.Remove(tween);
        }

        static void Hook()
        {
            var loop = StandInLoop.Instance;
            if (!_hooked)
            {
                _hooked = true;
                StandInLoop.FrameUpdate += Update;
                StandInLoop.Destroyed += KillAll;
            }
        }

        static void KillAll()
        {
            foreach (var tween in _playing.ToArray())
            {
                tween.active = false;
            }
            _playing.Clear();
        }

        static void Update(float deltaTime)
        {
            foreach (var tween in _playing.ToArray())
            {
                if (!tween.active || !tween.isPlaying || tween.isComplete || tween.parent != null)
                {
                    continue;
                }
                try
                {
                    tween.Goto(Math.Max(tween.position, 0f) + deltaTime);
                }
                catch (Exception e)
                {
                    // DOTween's safe mode: a tween whose target fails (e.g. was destroyed) is killed.
                    Debug.LogWarning("DOTween: tween killed after an error in its target: " + e.Message);
                    tween.Kill(false);
                }
            }
        }
    }
}
