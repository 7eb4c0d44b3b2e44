// Stand-in for DOTween's shortcut extensions (DG.Tweening.ShortcutExtensions): the DO... calls the game makes on transforms, UI and cameras.
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Tweener floatTween(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float>(getter, setter, endValue, duration, Lerp.Float);
        }

        // Fast turns the shortest way to the end rotation; FastBeyond360 turns by the full difference of the angles.
        static Tweener rotate(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, DOGetter<Vector3> eulerGetter, DOSetter<Vector3> eulerSetter, Vector3 endValue, float duration, RotateMode mode)
        {
            // Quaternion.Slerp clamps its fraction to 0..1, so in this stub a Fast rotation never
            // passes the end rotation and OutBack or OutElastic give no overshoot, while DOTween's
            // rotation tweens do overshoot.
            if (mode == RotateMode.Fast) return new TweenerCore<Quaternion>(getter, setter, Quaternion.Euler(endValue), duration, Quaternion.Slerp);
            return new TweenerCore<Vector3>(eulerGetter, eulerSetter, endValue, duration, Lerp.V3);
        }

        // Transform
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3>(() => target.position, v => target.position = v, endValue, duration, Lerp.V3);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return floatTween(() => target.localPosition.x, v => { Vector3 p = target.localPosition; target.localPosition = new Vector3(v, p.y, p.z); }, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return floatTween(() => target.localPosition.y, v => { Vector3 p = target.localPosition; target.localPosition = new Vector3(p.x, v, p.z); }, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return rotate(() => target.rotation, v => target.rotation = v, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return rotate(() => target.localRotation, v => target.localRotation = v, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration, mode);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new TweenerCore<Vector3>(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration, Lerp.V3);
        }

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            return new TweenerCore<Vector3>(() => target.localScale, v => target.localScale = v, punch, duration,
                (s, e, f) => Lerp.AddScaled(s, e, Lerp.Punch(f, vibrato, elasticity)));
        }

        // randomness is not used: the shake is the same every time.
        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            return new TweenerCore<Vector3>(() => target.localScale, v => target.localScale = v, strength, duration,
                (s, e, f) => Lerp.AddScaled(s, e, Lerp.Shake(f, vibrato, fadeOut)));
        }

        // The path starts at the current position; the gizmo colour is only for the editor.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution, Color gizmoColor)
        {
            Path walk = null;
            return new TweenerCore<Vector3>(() => target.position, v => target.position = v, path[path.Length - 1], duration,
                (s, e, f) => { if (walk == null) walk = new Path(s, path, resolution); return walk.getPoint(f); });
        }

        // RectTransform
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return new TweenerCore<Vector2>(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, Lerp.V2);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            return floatTween(() => target.anchoredPosition.x, v => target.anchoredPosition = new Vector2(v, target.anchoredPosition.y), endValue, duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            FloatOptions options = new FloatOptions { snapping = snapping };
            return new TweenerCore<float>(() => target.anchoredPosition.y, v => target.anchoredPosition = new Vector2(target.anchoredPosition.x, v), endValue, duration,
                (s, e, f) => options.apply(Lerp.Float(s, e, f)));
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return new TweenerCore<Vector2>(() => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, Lerp.V2);
        }

        // UI
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return floatTween(() => target.alpha, v => target.alpha = v, endValue, duration);
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(() => target.color, v => target.color = v, endValue, duration, Lerp.Col);
        }

        public static Tweener DOColor(this Text target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(() => target.color, v => target.color = v, endValue, duration, Lerp.Col);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return floatTween(() => target.fillAmount, v => target.fillAmount = v, endValue, duration);
        }

        // Camera
        public static Tweener DOFieldOfView(this Camera target, float endValue, float duration)
        {
            return floatTween(() => target.fieldOfView, v => target.fieldOfView = v, endValue, duration);
        }

        // The strength applies to every axis; randomness is not used.
        public static Tweener DOShakeRotation(this Camera target, float duration, float strength, int vibrato, float randomness, bool fadeOut)
        {
            Transform t = target.transform;
            return new TweenerCore<Vector3>(() => t.eulerAngles, v => t.eulerAngles = v, new Vector3(strength, strength, strength), duration,
                (s, e, f) => Lerp.AddScaled(s, e, Lerp.Shake(f, vibrato, fadeOut)));
        }
    }
}
