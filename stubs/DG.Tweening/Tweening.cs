// Stand-in for the DOTween tween library: tweens that move their values frame by frame with an
// ease and a delay, call OnComplete once at the end, and stop without completing on Kill. Like
// DOTween itself, it drives its tweens from a behaviour of its own.
using System;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, InQuad, OutQuad, OutQuart, OutCirc, OutBounce, OutBack }

    public class Tween
    {
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool started, killed;
        internal Action begin;
        internal Action<float> apply;

        /// <summary>
        /// Kill(true) here only calls onComplete and leaves the values where they are, whereas
        /// DOTween first moves the tween to its end values.
        /// </summary>
        public void Kill(bool complete = false)
        {
            if (killed) return;
            killed = true;
            DOTween.running.Remove(this);
            if (complete && onComplete != null) onComplete();
        }

        /// <summary>Moves the tween on by dt; true once it has ended.</summary>
        internal bool advance(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) return false;
            if (!started)
            {
                started = true;
                begin();
            }
            float t = duration <= 0 ? 1f : Math.Min(1f, (elapsed - delay) / duration);
            apply(Evaluate(ease, t));
            return t >= 1f;
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.OutQuart: return 1f - (float)Math.Pow(1f - t, 4);
                case Ease.OutCirc: return (float)Math.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.OutBack:
                    const float s = 1.70158f;
                    return 1f + (s + 1f) * (float)Math.Pow(t - 1f, 3) + s * (float)Math.Pow(t - 1f, 2);
                case Ease.OutBounce:
                    if (t < 1f / 2.75f) return 7.5625f * t * t;
                    if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
                default: return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        internal static readonly List<Tween> running = new List<Tween>();
        private static GameObject driver;

        /// <summary>The behaviour that moves every tween once a frame.</summary>
        private sealed class DOTweenComponent : MonoBehaviour
        {
            private void Update()
            {
                foreach (var t in running.ToArray())
                {
                    if (t.killed) continue;
                    bool ended = false;
                    try { ended = t.advance(Time.deltaTime); }
                    catch (Exception e) { Debug.LogException(e); t.Kill(); continue; }
                    if (!ended) continue;
                    t.killed = true;
                    running.Remove(t);
                    try { if (t.onComplete != null) t.onComplete(); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }

        internal static Tweener Start(float duration, Action begin, Action<float> apply)
        {
            if (driver == null)
            {
                // This driver is not marked DontDestroyOnLoad, unlike DOTween's own, so a scene
                // load destroys it and running tweens stop advancing until the next Start makes a
                // new one.
                driver = new GameObject("[DOTween]");
                driver.AddComponent<DOTweenComponent>();
            }
            var tween = new Tweener { duration = duration, begin = begin, apply = apply };
            running.Add(tween);
            return tween;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float from = 0f;
            return Start(duration, () => from = getter(), t => setter(from + (endValue - from) * t));
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored in this stub; DOTween rounds the moved value to whole numbers when
        /// it is true.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return DOTween.Start(duration, () => from = target.localPosition.x, t =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(from + (endValue - from) * t, p.y, p.z);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = Vector3.zero;
            return DOTween.Start(duration, () => from = target.localScale, t => target.localScale = from + (endValue - from) * t);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
}
