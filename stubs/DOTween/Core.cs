// Stand-in for DOTween's plumbing (DG.Tweening.Core, Plugins.Core.PathCore, Plugins.Options): the typed tweener, the ease curves, value blending, paths and float options.
using System;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    // A tween of one value of type T, read and written through the getter and setter.
    // calc(start, end, f) gives the value at eased progress f (f can pass 1: overshoot, incremental loops).
    public class TweenerCore<T> : Tweener
    {
        DOGetter<T> getter;
        DOSetter<T> setter;
        Func<T, T, float, T> calc;
        internal T startValue, endValue;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> calc)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.calc = calc;
        }

        internal override void startup()
        {
            startValue = getter();
            // The swap happens only here, when the tween first starts after its delay, so the
            // target keeps its value until then; DOTween's From sends the target to the from value
            // as soon as it is set.
            if (!isFrom) return;
            T from = endValue;
            endValue = startValue;
            startValue = from;
        }

        internal override void render(float p, int loop)
        {
            float f = EaseManager.evaluate(ease, p);
            if (loopType == LoopType.Incremental) f += loop;
            setter(calc(startValue, endValue, f));
        }

        /// <summary>
        /// Keeps the tween's position, while DOTween's ChangeEndValue also rewinds the tween
        /// without pausing it.
        /// </summary>
        public override Tweener ChangeEndValue(object newEndValue, float newDuration, bool snapStartValue)
        {
            endValue = (T)newEndValue;
            if (newDuration > 0f) duration = newDuration;
            if (snapStartValue) { startValue = getter(); startedUp = true; }
            return this;
        }
    }

    internal static class EaseManager
    {
        internal static float evaluate(Ease ease, float p)
        {
            const float s = 1.70158f;
            switch (ease)
            {
                case Ease.InSine: return 1f - (float)Math.Cos(p * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(p * Math.PI / 2);
                case Ease.InOutSine: return (1f - (float)Math.Cos(p * Math.PI)) / 2f;
                case Ease.InQuad: return p * p;
                case Ease.OutQuad: return p * (2f - p);
                case Ease.OutCubic: return 1f - (1f - p) * (1f - p) * (1f - p);
                case Ease.OutExpo: return p >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * p);
                case Ease.InBack: return (s + 1f) * p * p * p - s * p * p;
                case Ease.OutBack: return 1f + (s + 1f) * (p - 1f) * (p - 1f) * (p - 1f) + s * (p - 1f) * (p - 1f);
                case Ease.OutBounce: return bounce(p);
                case Ease.OutElastic:
                    if (p <= 0f || p >= 1f) return p;
                    return (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * 2 * Math.PI / 3) + 1);
                default: return p;
            }
        }

        static float bounce(float p)
        {
            const float n = 7.5625f, d = 2.75f;
            if (p < 1f / d) return n * p * p;
            if (p < 2f / d) { p -= 1.5f / d; return n * p * p + 0.75f; }
            if (p < 2.5f / d) { p -= 2.25f / d; return n * p * p + 0.9375f; }
            p -= 2.625f / d;
            return n * p * p + 0.984375f;
        }
    }

    // Unclamped blends and the oscillations used by punches and shakes.
    internal static class Lerp
    {
        internal static float Float(float a, float b, float f) { return a + (b - a) * f; }
        internal static Vector2 V2(Vector2 a, Vector2 b, float f) { return new Vector2(Float(a.x, b.x, f), Float(a.y, b.y, f)); }
        internal static Vector3 V3(Vector3 a, Vector3 b, float f) { return new Vector3(Float(a.x, b.x, f), Float(a.y, b.y, f), Float(a.z, b.z, f)); }
        internal static Color Col(Color a, Color b, float f) { return new Color(Float(a.r, b.r, f), Float(a.g, b.g, f), Float(a.b, b.b, f), Float(a.a, b.a, f)); }
        internal static Vector3 AddScaled(Vector3 a, Vector3 d, float k) { return new Vector3(a.x + d.x * k, a.y + d.y * k, a.z + d.z * k); }

        // Out to the punch and back 'vibrato' times; swings past the start are scaled by elasticity.
        internal static float Punch(float f, int vibrato, float elasticity)
        {
            float w = (float)Math.Sin(Math.PI * Math.Max(vibrato, 1) * Math.Min(f, 1f));
            return w < 0f ? w * elasticity : w;
        }

        // Back and forth 'vibrato' times, optionally dying away; zero at both ends.
        internal static float Shake(float f, int vibrato, bool fadeOut)
        {
            f = Math.Min(f, 1f);
            return (float)Math.Sin(Math.PI * 2 * Math.Max(vibrato, 1) * f) * (fadeOut ? 1f - f : 1f);
        }
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // A Catmull-Rom path through the waypoints, walked at constant speed (segment lengths measured at 'resolution' samples each).
    public class Path
    {
        Vector3[] wps;
        float[] lengths;
        float total;
        int resolution;

        public Path(Vector3 start, Vector3[] waypoints, int resolution)
        {
            wps = new Vector3[waypoints.Length + 1];
            wps[0] = start;
            Array.Copy(waypoints, 0, wps, 1, waypoints.Length);
            this.resolution = Math.Max(resolution, 1);
            lengths = new float[wps.Length - 1];
            for (int i = 0; i < lengths.Length; i++)
            {
                Vector3 prev = wps[i];
                for (int k = 1; k <= this.resolution; k++)
                {
                    Vector3 q = segment(i, (float)k / this.resolution);
                    lengths[i] += distance(prev, q);
                    prev = q;
                }
                total += lengths[i];
            }
        }

        public Vector3 getPoint(float perc)
        {
            if (lengths.Length == 0) return wps[0];
            float d = Math.Max(0f, Math.Min(perc, 1f)) * total;
            int i = 0;
            while (i < lengths.Length - 1 && d > lengths[i]) { d -= lengths[i]; i++; }
            return segment(i, lengths[i] > 0f ? Math.Min(d / lengths[i], 1f) : 1f);
        }

        Vector3 segment(int i, float u)
        {
            Vector3 p0 = wps[Math.Max(i - 1, 0)], p1 = wps[i], p2 = wps[i + 1], p3 = wps[Math.Min(i + 2, wps.Length - 1)];
            return new Vector3(cr(p0.x, p1.x, p2.x, p3.x, u), cr(p0.y, p1.y, p2.y, p3.y, u), cr(p0.z, p1.z, p2.z, p3.z, u));
        }

        static float cr(float a, float b, float c, float d, float u)
        {
            return 0.5f * (2f * b + (c - a) * u + (2f * a - 5f * b + 4f * c - d) * u * u + (3f * b - a - 3f * c + d) * u * u * u);
        }

        static float distance(Vector3 a, Vector3 b)
        {
            float x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    // Options of a float tween: snapping rounds every value to a whole number.
    public struct FloatOptions
    {
        public bool snapping;

        public float apply(float v) { return snapping ? (float)Math.Round(v) : v; }
    }
}
