// Stand-in for DOTween (DG.Tweening): tweens, sequences and their settings, advanced by the
// engine stand-in's frames (EngineHost.FrameUpdate).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease { Linear, InOutSine, InCubic, OutCubic, InOutCubic, OutQuad, InBack, OutBack, InBounce, OutBounce }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360 }
    public enum PathType { Linear, CatmullRom }
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }
    public interface IDOTweenInit { }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delay;   // duration of one loop; a speed until the start when speedBased
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool unscaled, relative, speedBased, started, complete, killed;
        internal Sequence parent;
        internal TweenCallback onComplete;
        double time;                      // seconds since creation, delay included

        internal float Full => loops < 0 ? float.PositiveInfinity : duration * loops;
        internal virtual bool TargetGone => target is UnityEngine.Object o && o == null;

        // Captures the start values; returns the distance to travel (for speed-based tweens).
        internal abstract float Startup();
        // Applies an eased fraction of one loop (0 = start, 1 = end).
        internal abstract void Apply(float eased, int loop, bool forward);

        internal void Step(float dt)
        {
            time += dt;
            if (time >= delay) Goto(time - delay);
        }

        // Shows the tween as it is t seconds after its start (delay excluded).
        internal void Goto(double t)
        {
            if (!started)
            {
                started = true;
                float distance = Startup();
                if (speedBased) duration = duration > 0 ? distance / duration : 0;
            }
            bool end = duration <= 0 || t >= Full - 1e-6;
            int loop = end ? Math.Max(loops, 1) - 1 : (int)(t / duration);
            float f = end ? 1 : (float)(t / duration - loop);
            bool forward = loopType != LoopType.Yoyo || loop % 2 == 0;
            Apply(Evaluate(ease, forward ? f : 1 - f), loop, forward);
            complete = end;
        }

        static float Evaluate(Ease e, float x)
        {
            if (x <= 0) return 0;
            if (x >= 1) return 1;
            const float s = 1.70158f;
            switch (e)
            {
                case Ease.Linear: return x;
                case Ease.InOutSine: return (1 - MathF.Cos(MathF.PI * x)) / 2;
                case Ease.InCubic: return x * x * x;
                case Ease.OutCubic: return 1 - (1 - x) * (1 - x) * (1 - x);
                case Ease.InOutCubic: return x < 0.5f ? 4 * x * x * x : 1 - MathF.Pow(2 - 2 * x, 3) / 2;
                case Ease.InBack: return x * x * ((s + 1) * x - s);
                case Ease.OutBack: x -= 1; return x * x * ((s + 1) * x + s) + 1;
                case Ease.InBounce: return 1 - Bounce(1 - x);
                case Ease.OutBounce: return Bounce(x);
                default: return x * (2 - x); // OutQuad
            }
        }

        static float Bounce(float x)
        {
            const float k = 7.5625f, d = 2.75f;
            if (x < 1 / d) return k * x * x;
            if (x < 2 / d) { x -= 1.5f / d; return k * x * x + 0.75f; }
            if (x < 2.5f / d) { x -= 2.25f / d; return k * x * x + 0.9375f; }
            x -= 2.625f / d;
            return k * x * x + 0.984375f;
        }
    }

    public class Tweener : Tween
    {
        internal Func<float> startup;
        internal Action<float> set;       // fraction of the way from start to end (beyond 1 for Incremental loops)

        internal override float Startup() => startup();
        internal override void Apply(float eased, int loop, bool forward) =>
            set(loopType == LoopType.Incremental ? loop + eased : eased);

        // A tween from the value get() gives at its start to end (or start + end when relative).
        internal static Tweener Make<T>(object target, float duration, Func<T> get, Action<T> set, Func<bool, T, T> end,
            Func<T, T, float, T> lerp, Func<T, T, float> distance)
        {
            var t = new Tweener { target = target, duration = duration };
            T s = default, e = default;
            t.startup = () => { s = get(); e = end(t.relative, s); return distance(s, e); };
            t.set = f => set(f == 1 ? e : f == 0 ? s : lerp(s, e, f));
            DOTween.Add(t);
            if (duration <= 0) t.Goto(0);
            return t;
        }

        internal static Tweener Float(object target, Func<float> get, Action<float> set, float end, float duration) =>
            Make(target, duration, get, set, (rel, s) => rel ? s + end : end, (a, b, f) => a + (b - a) * f, (a, b) => Math.Abs(b - a));

        // fix, when given, turns the change end - start into the change to make (shortest rotation).
        internal static Tweener Vector(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration,
            Func<Vector3, Vector3> fix = null) =>
            Make(target, duration, get, set, (rel, s) => rel ? s + end : fix == null ? end : s + fix(end - s),
                (a, b, f) => a + (b - a) * f, Vector3.Distance);
    }

    public class Sequence : Tween
    {
        readonly List<(Tween tween, float at)> items = new List<(Tween, float)>();
        float lastAt;

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) => Insert(duration, t);
        public Sequence Join(Tween t) => Insert(lastAt, t);
        public Sequence Insert(float atPosition, Tween t)
        {
            t.parent = this;
            items.Add((t, atPosition));
            lastAt = atPosition;
            duration = Math.Max(duration, atPosition + t.Full);
            return this;
        }
        public float Duration(bool includeLoops = true) => includeLoops ? Full : duration;

        internal override bool TargetGone => items.Exists(i => i.tween.TargetGone);
        internal override float Startup() => 0;
        internal override void Apply(float eased, int loop, bool forward)
        {
            float now = eased * duration;
            for (int n = 0; n < items.Count; n++)
            {
                var (t, at) = items[forward ? n : items.Count - 1 - n];
                // Nested tweens advance only through this call, and DOTween.Update drops them from
                // the active list, so their OnComplete callbacks are not run here. DOTween itself
                // does invoke the callbacks of tweens nested in a sequence.
                if (now >= at || t.started) t.Goto(Math.Clamp(now - at, 0, t.Full));
            }
        }
    }

    public static class DOTween
    {
        sealed class InitResult : IDOTweenInit { }
        static readonly List<Tween> active = new List<Tween>();

        /// <summary>
        /// Ignores all three arguments, where DOTween applies them. Tweens are never recycled, and
        /// Update kills a top-level tween whose target is destroyed whatever safeMode was given.
        /// </summary>
        public static IDOTweenInit Init(bool recycle, bool safeMode, LogBehaviour log) => new InitResult();

        public static Sequence Sequence() => Add(new Sequence());

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            Tweener.Vector(null, () => getter(), v => setter(v), endValue, duration);

        // Stops the target's tweens without completing them.
        internal static int Kill(object target)
        {
            int n = 0;
            foreach (var t in active)
                if (t.target == target && !t.killed) { t.killed = true; n++; }
            return n;
        }

        internal static T Add<T>(T t) where T : Tween
        {
            active.Add(t);
            EngineHost.FrameUpdate -= Update; // subscribed once, even after a host reset
            EngineHost.FrameUpdate += Update;
            return t;
        }

        static void Update()
        {
            foreach (var t in active.ToArray())
            {
                if (!t.killed && t.parent == null && t.TargetGone) t.killed = true;
                if (t.killed || t.parent != null) { active.Remove(t); continue; }
                if (!t.complete) t.Step(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
                if (t.complete) { active.Remove(t); t.onComplete?.Invoke(); }
            }
        }
    }

    public static class TweenSettings
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween { t.speedBased = isSpeedBased; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.relative = isRelative; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
}
