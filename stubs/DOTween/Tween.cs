// Stand-in for DOTween's core (DG.Tweening: Tween, Tweener, Sequence, DOTween, the settings and control calls): real tweens advanced once a frame by the host.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// DOTween has many more eases, such as InOutQuad, InCubic and InOutBack; here SetEase can only
    /// take these twelve.
    /// </summary>
    public enum Ease { Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, OutCubic, OutExpo, InBack, OutBack, OutBounce, OutElastic }
    public enum LoopType { Restart, Yoyo, Incremental }
    /// <summary>
    /// DOTween's RotateMode also has WorldAxisAdd and LocalAxisAdd, its PathType has Linear, and
    /// its PathMode has Ignore, TopDown2D and Sidescroller2D.
    /// </summary>
    public enum RotateMode { Fast, FastBeyond360 }
    public enum PathType { CatmullRom }
    public enum PathMode { Full3D }

    public abstract class Tween
    {
        internal object id;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool autoKill = true, unscaled, playing = true, killed, complete, startedUp, startFired;
        internal float delay, duration, position;
        internal int completedLoops, version;
        internal Sequence sequence;
        internal TweenCallback onStart, onUpdate, onStepComplete, onComplete;

        internal Tween() { DOTween.tweens.Add(this); }

        internal float fullDuration { get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; } }

        // Reads the start values the first time the tween starts.
        internal abstract void startup();
        // Shows the state at fraction p (0..1, already mirrored for a yoyo) of loop number 'loop'.
        internal abstract void render(float p, int loop);

        // Moves to a time (delay included) and fires the callbacks that this crosses.
        internal void goTo(float time)
        {
            int v = version;
            position = Math.Min(time, fullDuration);
            if (position < delay) { if (startedUp) render(0f, 0); return; }
            if (!startedUp) { startedUp = true; startup(); }
            if (!startFired) { startFired = true; if (onStart != null) onStart(); if (v != version) return; }
            float t = position - delay;
            bool end = loops >= 0 && position >= fullDuration;
            int done = end ? loops : duration > 0f ? (int)(t / duration) : 0;
            int loop = end ? loops - 1 : done;
            float p = end || duration <= 0f ? 1f : (t - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1f - p;
            render(p, loop);
            if (onUpdate != null) onUpdate();
            while (completedLoops < done && v == version) { completedLoops++; if (onStepComplete != null) onStepComplete(); }
            if (!end || complete || v != version) return;
            complete = true;
            playing = false;
            if (onComplete != null) onComplete();
            if (autoKill && sequence == null && v == version) kill();
        }

        // Back to the start, ready to play again (callbacks re-armed).
        internal void rewind()
        {
            version++;
            complete = false;
            completedLoops = 0;
            startFired = false;
            position = 0f;
            if (startedUp) render(0f, 0);
        }

        internal void kill()
        {
            killed = true;
            playing = false;
            DOTween.tweens.Remove(this);
        }
    }

    public abstract class Tweener : Tween
    {
        internal bool isFrom;

        public abstract Tweener ChangeEndValue(object newEndValue, float newDuration, bool snapStartValue);
    }

    // A timeline of tweens: the children stop running on their own and follow the sequence's time.
    public class Sequence : Tween
    {
        List<Tween> children = new List<Tween>();
        List<float> starts = new List<float>(), spans = new List<float>();
        float lastStart;

        internal Sequence() { ease = Ease.Linear; }

        internal override void startup() { }

        internal Sequence insert(float at, Tween t)
        {
            DOTween.tweens.Remove(t);
            t.sequence = this;
            float span = t.delay + t.duration * Math.Max(t.loops, 1);
            int i = starts.Count;
            while (i > 0 && starts[i - 1] > at) i--;
            children.Insert(i, t);
            starts.Insert(i, at);
            spans.Insert(i, span);
            lastStart = at;
            duration = Math.Max(duration, at + span);
            return this;
        }

        internal Sequence append(Tween t) { return insert(duration, t); }
        internal Sequence join(Tween t) { return insert(lastStart, t); }

        float local(int i, float t) { return t >= starts[i] + spans[i] ? spans[i] : t - starts[i]; }

        internal override void render(float p, int loop)
        {
            float t = p * duration;
            // Going back: rewind the children that are past this time, the latest first.
            for (int i = children.Count - 1; i >= 0; i--)
            {
                Tween c = children[i];
                if (!c.killed && (c.position > 0f || c.startFired) && local(i, t) < c.position) c.rewind();
            }
            // Going forward: in start order, so a later child wins on a shared property.
            for (int i = 0; i < children.Count; i++)
            {
                Tween c = children[i];
                float l = local(i, t);
                if (!c.killed && l >= 0f && (l > c.position || !c.startFired)) c.goTo(l);
            }
        }
    }

    public static class DOTween
    {
        internal static List<Tween> tweens = new List<Tween>();

        // Called by UnityEngine.EngineHost.runFrame once per frame, after LateUpdate.
        internal static void hostUpdate(float scaledDelta, float unscaledDelta)
        {
            foreach (Tween t in tweens.ToArray())
                if (t.playing && !t.killed) t.goTo(t.position + (t.unscaled ? unscaledDelta : scaledDelta));
        }

        public static Sequence Sequence() { return new Sequence(); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float>(getter, setter, endValue, duration, Lerp.Float);
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return new TweenerCore<int>(getter, setter, endValue, duration, (s, e, f) => (int)Math.Round(s + (e - s) * f));
        }

        // The end is given as Euler angles.
        public static Tweener To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration)
        {
            // Built on Quaternion.Slerp, which clamps its fraction, so overshooting eases stop at
            // the end rotation, unlike DOTween.
            return new TweenerCore<Quaternion>(getter, setter, Quaternion.Euler(endValue), duration, Quaternion.Slerp);
        }

        /// <summary>
        /// These return nothing; DOTween's versions return the number of tweens affected.
        /// </summary>
        public static void Play(object id) { foreach (Tween t in withId(id)) t.Play(); }
        public static void Pause(object id) { foreach (Tween t in withId(id)) t.Pause(); }
        public static void Kill(object id, bool complete = false) { foreach (Tween t in withId(id)) t.Kill(complete); }

        /// <summary>
        /// Matches ids only; DOTween also matches a tween's target, such as the transform of a
        /// DOMove, which these tweens never record.
        /// </summary>
        static List<Tween> withId(object id) { return tweens.FindAll(t => id.Equals(t.id)); }
    }

    // Settings, chained: each returns the tween it was given (null stays null).
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { if (t != null) t.ease = ease; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { if (t != null) t.autoKill = autoKillOnCompletion; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { if (t != null) t.id = id; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { if (t != null) t.unscaled = isIndependentUpdate; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (t != null) t.delay = delay; return t; }
        public static T From<T>(this T t) where T : Tweener { if (t != null) t.isFrom = true; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onComplete = action; return t; }

        // loops: -1 repeats forever; 0 counts as 1.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (t == null) return t;
            t.loops = loops == 0 ? 1 : loops < 0 ? -1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t) { return s == null ? s : s.append(t); }
        public static Sequence Join(this Sequence s, Tween t) { return s == null ? s : s.join(t); }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { return s == null ? s : s.insert(atPosition, t); }
    }

    // Control calls; all of them do nothing on a null or killed tween.
    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { if (t != null && !t.killed && !t.complete) t.playing = true; return t; }
        public static T Pause<T>(this T t) where T : Tween { if (t != null) t.playing = false; return t; }

        public static void TogglePause(this Tween t)
        {
            if (t != null && !t.killed && !t.complete) t.playing = !t.playing;
        }

        public static bool IsPlaying(this Tween t) { return t != null && t.playing && !t.killed; }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t == null || t.killed) return;
            t.rewind();
            t.playing = true;
            t.goTo(includeDelay ? 0f : t.delay);
        }

        // Jumps to the end, firing the callbacks on the way (not for endless loops).
        public static void Complete(this Tween t)
        {
            if (t != null && !t.killed && t.loops >= 0) t.goTo(t.fullDuration);
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.killed) return;
            if (complete) t.Complete();
            t.kill();
        }
    }
}
