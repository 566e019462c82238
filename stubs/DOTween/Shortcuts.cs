// Stand-in for DOTween's shortcut extensions (DG.Tweening): DOMove, DOScale, DOFade, DOKill... on
// the engine stand-in's Transform, RectTransform, Graphic and Material.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static readonly System.Random random = new System.Random();

        static Vector3 Round(Vector3 v) => new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z));
        static float Wrap(float angle) => angle - 360 * MathF.Round(angle / 360);

        public static Tweener DOMove(this Transform tr, Vector3 endValue, float duration, bool snapping = false) =>
            Tweener.Vector(tr, () => tr.position, v => tr.position = snapping ? Round(v) : v, endValue, duration);

        public static Tweener DOMoveX(this Transform tr, float endValue, float duration) =>
            Tweener.Float(tr, () => tr.position.x, x => { var p = tr.position; p.x = x; tr.position = p; }, endValue, duration);

        public static Tweener DOMoveY(this Transform tr, float endValue, float duration) =>
            Tweener.Float(tr, () => tr.position.y, y => { var p = tr.position; p.y = y; tr.position = p; }, endValue, duration);

        public static Tweener DOLocalMoveX(this Transform tr, float endValue, float duration) =>
            Tweener.Float(tr, () => tr.localPosition.x, x => { var p = tr.localPosition; p.x = x; tr.localPosition = p; }, endValue, duration);

        public static Tweener DOScale(this Transform tr, Vector3 endValue, float duration) =>
            Tweener.Vector(tr, () => tr.localScale, v => tr.localScale = v, endValue, duration);

        public static Tweener DOScale(this Transform tr, float endValue, float duration) =>
            tr.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleY(this Transform tr, float endValue, float duration) =>
            Tweener.Float(tr, () => tr.localScale.y, y => { var s = tr.localScale; s.y = y; tr.localScale = s; }, endValue, duration);

        // Works on euler angles: Fast takes the shortest way on each axis, FastBeyond360 turns by the whole change.
        public static Tweener DORotate(this Transform tr, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Tweener.Vector(tr, () => tr.eulerAngles, v => tr.eulerAngles = v, endValue, duration,
                mode == RotateMode.Fast ? d => new Vector3(Wrap(d.x), Wrap(d.y), Wrap(d.z)) : null);

        // Adds the tween's change of each frame to the position, so several such tweens combine.
        public static Tweener DOBlendableMoveBy(this Transform tr, Vector3 byValue, float duration)
        {
            Vector3 done = Vector3.zero;
            return Tweener.Vector(tr, () => done = Vector3.zero, v => { tr.position += v - done; done = v; }, byValue, duration);
        }

        // Moves through the start position and the points at constant speed, in straight lines or along a Catmull-Rom curve.
        public static Tweener DOPath(this Transform tr, Vector3[] path, float duration, PathType pathType = PathType.Linear)
        {
            var points = new List<Vector3>();
            var at = new List<float>(); // distance along the path at each point
            Func<float> build = () =>
            {
                points.Clear(); at.Clear();
                points.Add(tr.position); points.AddRange(path); at.Add(0);
                for (int i = 1; i < points.Count; i++) at.Add(at[i - 1] + Vector3.Distance(points[i - 1], points[i]));
                return 0f;
            };
            Func<float, Vector3> point = f =>
            {
                int last = points.Count - 1;
                if (f >= 1 || last == 0) return points[last];
                float d = f * at[last];
                int i = 0;
                while (i < last - 1 && d > at[i + 1]) i++;
                float len = at[i + 1] - at[i], u = len > 0 ? (d - at[i]) / len : 1;
                Vector3 p1 = points[i], p2 = points[i + 1];
                if (pathType == PathType.Linear) return p1 + (p2 - p1) * u;
                Vector3 p0 = points[Math.Max(i - 1, 0)], p3 = points[Math.Min(i + 2, last)];
                return 0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (u * u) + (3 * p1 - p0 - 3 * p2 + p3) * (u * u * u));
            };
            return Tweener.Make(tr, duration, build, f => tr.position = point(f), (rel, s) => 1f,
                (a, b, f) => f, (a, b) => at[at.Count - 1]);
        }

        // Random offsets in the x-y plane, vibrato of them, each turned about 180 degrees (give or take
        // randomness) from the last and shrinking to zero: ends at the start position.
        public static Tweener DOShakePosition(this Transform tr, float duration, float strength, int vibrato, float randomness, bool snapping)
        {
            Vector3 start = Vector3.zero;
            var offsets = new Vector3[Math.Max(vibrato, 2) + 1];
            Func<float> build = () =>
            {
                start = tr.position;
                int n = offsets.Length - 1;
                double angle = random.NextDouble() * 360;
                for (int i = 1; i < n; i++)
                {
                    angle += 180 + (random.NextDouble() * 2 - 1) * randomness;
                    float r = strength * (1 - (float)i / n), rad = (float)(angle * Math.PI / 180);
                    offsets[i] = new Vector3(MathF.Cos(rad) * r, MathF.Sin(rad) * r, 0);
                }
                return 0f;
            };
            Action<float> set = f =>
            {
                float k = f * (offsets.Length - 1);
                int i = Math.Min((int)k, offsets.Length - 2);
                Vector3 p = start + offsets[i] + (offsets[i + 1] - offsets[i]) * (k - i);
                tr.position = snapping ? Round(p) : p;
            };
            return Tweener.Make(tr, duration, build, set, (rel, s) => 1f, (a, b, f) => f, (a, b) => 0f).SetEase(Ease.Linear);
        }

        public static Tweener DOAnchorPos(this RectTransform rt, Vector2 endValue, float duration) =>
            Tweener.Vector(rt, () => rt.anchoredPosition, v => rt.anchoredPosition = v, endValue, duration);

        public static Tweener DOFade(this Graphic g, float endValue, float duration) =>
            Tweener.Float(g, () => g.color.a, a => { var c = g.color; c.a = a; g.color = c; }, endValue, duration);

        public static Tweener DOColor(this Graphic g, Color endValue, float duration) =>
            Tweener.Make(g, duration, () => g.color, c => g.color = c, (rel, s) => rel ? s + endValue : endValue,
                (a, b, f) => a + (b - a) * f, (a, b) => Math.Abs(b.r - a.r) + Math.Abs(b.g - a.g) + Math.Abs(b.b - a.b) + Math.Abs(b.a - a.a));

        public static Tweener DOFade(this Material m, float endValue, float duration) =>
            Tweener.Float(m, () => m.color.a, a => { var c = m.color; c.a = a; m.color = c; }, endValue, duration);

        // Stops the target's tweens without completing them.
        public static int DOKill(this Component target) => DOTween.Kill(target);
        /// <summary>
        /// Neither overload takes the optional complete argument of DOTween's DOKill, so a kill
        /// here can never first jump the tweens to their end values.
        /// </summary>
        public static int DOKill(this Material target) => DOTween.Kill(target);
    }
}
