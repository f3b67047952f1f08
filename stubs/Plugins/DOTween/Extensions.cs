// Stand-in for DOTween's extension methods: tween settings/control (TweenSettingsExtensions, TweenExtensions)
// and the Transform shortcuts (ShortcutExtensions) that the game calls.
using System;
using System.Collections;
using PluginStandIns;
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// These setters dereference t, so a null tween throws here, while DOTween's setters hand
        /// back a null or inactive tween untouched.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease == Ease.Unset ? DOTween.defaultEaseType : ease;
            return t;
        }

        public static T SetAs<T>(this T t, TweenParams tweenParams) where T : Tween
        {
            // Only loops and ease are copied here, while DOTween's SetAs also applies the other
            // settings in the TweenParams, such as delay, id and callbacks.
            t.loops = tweenParams.loops == 0 ? 1 : tweenParams.loops;
            if (tweenParams.ease != Ease.Unset)
            {
                t.ease = tweenParams.ease;
            }
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            t.isRelative = isRelative;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T From<T>(this T t, bool isRelative = false) where T : Tweener
        {
            t.SetFrom(isRelative);
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            // like DOTween, a null tween is let pass (DOTween logs it)
            if (t != null && t.parent == null)
            {
                t.Kill(complete);
            }
        }

        public static void Complete(this Tween t)
        {
            if (t != null && t.parent == null)
            {
                t.CompleteNow();
            }
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null) t.isPlaying = false;
            return t;
        }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t != null && t.parent == null)
            {
                // includeDelay is not used here, while DOTween skips the tween's delay on restart
                // when it is false.
                t.Restart();
            }
        }

        public static bool IsComplete(this Tween t)
        {
            return t != null && t.isComplete;
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static YieldInstruction WaitForCompletion(this Tween t)
        {
            return StandInLoop.Instance.StartCoroutine(WaitWhile(() => t.active && !t.isComplete));
        }

        public static YieldInstruction WaitForKill(this Tween t)
        {
            return StandInLoop.Instance.StartCoroutine(WaitWhile(() => t.active));
        }

        static IEnumerator WaitWhile(Func<bool> condition)
        {
            while (condition())
            {
                yield return null;
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, v => target.position = Snap(v, snapping), endValue, duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position.y, y =>
            {
                Vector3 p = target.position;
                target.position = new Vector3(p.x, snapping ? (float)Math.Round(y) : y, p.z);
            }, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, v => target.localPosition = Snap(v, snapping), endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, snapping ? (float)Math.Round(y) : y, p.z);
            }, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale.x, x =>
            {
                Vector3 s = target.localScale;
                target.localScale = new Vector3(x, s.y, s.z);
            }, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale.y, y =>
            {
                Vector3 s = target.localScale;
                target.localScale = new Vector3(s.x, y, s.z);
            }, endValue, duration);
        }

        // Rotates the local Euler angles towards endValue the short way round (RotateMode.Fast),
        // or straight to endValue, past 360 (RotateMode.FastBeyond360).
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var tween = DOTween.Create(() => target.localEulerAngles, v => target.localRotation = Quaternion.Euler(v.x, v.y, v.z),
                endValue, duration, DOTween.LerpVector3, (a, b) => a + b);
            tween.onStartup = t =>
            {
                // Every mode but FastBeyond360 gets the shortest-way end angles here, while
                // DOTween's axis-add modes rotate by endValue instead.
                if (mode == RotateMode.FastBeyond360)
                {
                    return;
                }
                Vector3 s = t.startValue;
                Vector3 e = t.endValue;
                t.endValue = new Vector3(Shortest(s.x, e.x), Shortest(s.y, e.y), Shortest(s.z, e.z));
            };
            return tween;
        }

        // Moves the transform along the waypoints, starting from where it is when the tween starts.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D)
        {
            Vector3[] points = null;
            var tween = DOTween.Create(() => 0f, p =>
            {
                target.position = PathPoint(points, p, pathType);
            }, 1f, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
            tween.onStartup = t =>
            {
                points = new Vector3[path.Length + 1];
                points[0] = target.position;
                Array.Copy(path, 0, points, 1, path.Length);
            };
            return tween;
        }

        static Vector3 PathPoint(Vector3[] pts, float p, PathType pathType)
        {
            int segments = pts.Length - 1;
            if (segments < 1)
            {
                return pts[0];
            }
            // Each segment gets an equal share of the tween's time whatever its length, so speed
            // changes between segments, while DOTween maps the percentage by path length for
            // constant speed.
            int seg = Math.Min((int)(p * segments), segments - 1);
            float u = p * segments - seg;
            Vector3 p1 = pts[seg];
            Vector3 p2 = pts[seg + 1];
            if (pathType == PathType.Linear)
            {
                return DOTween.LerpVector3(p1, p2, u);
            }
            Vector3 p0 = pts[Math.Max(seg - 1, 0)];
            Vector3 p3 = pts[Math.Min(seg + 2, segments)];
            float u2 = u * u;
            float u3 = u2 * u;
            return new Vector3(
                CatmullRom(p0.x, p1.x, p2.x, p3.x, u, u2, u3),
                CatmullRom(p0.y, p1.y, p2.y, p3.y, u, u2, u3),
                CatmullRom(p0.z, p1.z, p2.z, p3.z, u, u2, u3));
        }

        static float CatmullRom(float p0, float p1, float p2, float p3, float u, float u2, float u3)
        {
            return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * u2 + (3f * p1 - p0 - 3f * p2 + p3) * u3);
        }

        static float Shortest(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d < -180f)
            {
                d += 360f;
            }
            return from + d;
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
        }
    }
}
