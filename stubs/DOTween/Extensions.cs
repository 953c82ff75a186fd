// Stand-in for DOTween (DG.Tweening; the plugin is not here): the settings, control and shortcut
// extension methods the code calls (ShortcutExtensions, DOTweenModuleUI and friends).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.m_eEase = ease; return t; }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.m_eEase = ease; t.m_fOvershoot = overshoot; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.m_n32Loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.m_n32Loops = loops; t.m_eLoopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.m_fDelay = delay; return t; }
        public static T SetAutoKill<T>(this T t) where T : Tween { t.m_bAutoKill = true; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.m_bAutoKill = autoKillOnCompletion; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { t.onRewind = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.m_fLastAppendAt = s.m_fDuration;
            s.Add(s.m_fDuration, t, null);
            return s;
        }

        public static Sequence Join(this Sequence s, Tween t) { s.Add(s.m_fLastAppendAt, t, null); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { s.Add(atPosition, t, null); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.m_fDuration += interval; return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Add(s.m_fDuration, null, callback); return s; }
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween { t.m_bPlaying = false; return t; }
        public static T Play<T>(this T t) where T : Tween { t.m_bPlaying = true; return t; }
        public static void Kill(this Tween t, bool complete = false) { DOTween.Kill(t, complete); }
        public static bool IsPlaying(this Tween t) { return t.m_bPlaying && !t.m_bKilled; }
        public static bool IsActive(this Tween t) { return !t.m_bKilled; }

        public static void PlayForward(this Tween t)
        {
            t.m_bBackwards = false;
            t.m_bPlaying = true;
        }

        public static void PlayBackwards(this Tween t)
        {
            t.m_bBackwards = true;
            t.m_bPlaying = true;
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1)
        {
            if (t.m_bKilled)
                return;
            if (changeDelayTo >= 0f)
                t.m_fDelay = changeDelayTo;
            t.m_bBackwards = false;
            t.Goto(includeDelay ? 0f : t.m_fDelay);
            t.m_bPlaying = true;
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (t.m_bKilled)
                return;
            // includeDelay is ignored, so the tween always returns to time 0, before its delay;
            // DOTween skips the delay when it is false.
            t.Goto(0f);
            t.m_bPlaying = false;
            t.onRewind?.Invoke();
        }

        public static void Complete(this Tween t)
        {
            if (t.m_bKilled || t.m_n32Loops < 0)
                return;
            t.Goto(t.FullDuration);
            if (t.m_bAutoKill && t.m_pcParent == null)
                DOTween.Kill(t, false);
        }
    }

    public static class ShortcutExtensions
    {
        static float Get(Vector3 v, int n32Axis)
        {
            return n32Axis == 0 ? v.x : n32Axis == 1 ? v.y : v.z;
        }

        static Vector3 With(Vector3 v, int n32Axis, float f)
        {
            return new Vector3(n32Axis == 0 ? f : v.x, n32Axis == 1 ? f : v.y, n32Axis == 2 ? f : v.z);
        }

        static Tweener Axis(Transform t, bool bLocal, int n32Axis, float endValue, float duration)
        {
            return DOTween.Make<float>(t, () => Get(bLocal ? t.localPosition : t.position, n32Axis), v =>
            {
                if (bLocal)
                    t.localPosition = With(t.localPosition, n32Axis, v);
                else
                    t.position = With(t.position, n32Axis, v);
            }, endValue, duration, DOTween.Lerp);
        }

        static Tweener Scale(Transform t, int n32Axis, float endValue, float duration)
        {
            return DOTween.Make<float>(t, () => Get(t.localScale, n32Axis), v => t.localScale = With(t.localScale, n32Axis, v), endValue, duration, DOTween.Lerp);
        }

        static Tweener Rotate(Transform t, bool bLocal, Vector3 endValue, float duration, RotateMode mode)
        {
            return DOTween.Make(t, () => bLocal ? t.localEulerAngles : t.eulerAngles, v =>
            {
                if (bLocal)
                    t.localEulerAngles = v;
                else
                    t.eulerAngles = v;
            }, endValue, duration, DOTween.Lerp, (s, e) =>
            {
                if (mode == RotateMode.FastBeyond360)
                    return e;
                if (mode != RotateMode.Fast)
                    return new Vector3(s.x + e.x, s.y + e.y, s.z + e.z);
                return new Vector3(s.x + Wrap(e.x - s.x), s.y + Wrap(e.y - s.y), s.z + Wrap(e.z - s.z));
            });
        }

        static float Wrap(float fAngle)
        {
            fAngle %= 360f;
            return fAngle > 180f ? fAngle - 360f : fAngle < -180f ? fAngle + 360f : fAngle;
        }

        /// <summary>
        /// The snapping argument is ignored here and in the other move and anchor shortcuts;
        /// DOTween rounds the tweened values to whole numbers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, () => target.position, v => target.position = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, false, 0, endValue, duration); }
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, false, 1, endValue, duration); }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, true, 0, endValue, duration); }
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Axis(target, true, 1, endValue, duration); }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, () => target.localScale, v => target.localScale = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration) { return target.DOScale(new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScaleX(this Transform target, float endValue, float duration) { return Scale(target, 0, endValue, duration); }
        public static Tweener DOScaleY(this Transform target, float endValue, float duration) { return Scale(target, 1, endValue, duration); }
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, false, endValue, duration, mode); }
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, true, endValue, duration, mode); }
        /// <summary>
        /// This stub turns the quaternion into Euler angles and tweens them with the Fast rule;
        /// DOTween tweens localRotation as a quaternion.
        /// </summary>
        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) { return Rotate(target, true, endValue.eulerAngles, duration, RotateMode.Fast); }

        /// <summary>Shakes the scale around its start by punch, dying out, and ends where it began.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // elasticity is ignored here; in DOTween it sets how far, from 0 to 1, the backward
            // swings go past the start value.
            float fTurns = Math.Max(1, vibrato);
            return DOTween.Make(target, () => target.localScale, v => target.localScale = v, punch, duration, (s, p, t) =>
            {
                float f = t >= 1f ? 0f : (float)Math.Sin(t * Math.PI * fTurns) * (1f - t);
                return new Vector3(s.x + p.x * f, s.y + p.y * f, s.z + p.z * f);
            }).SetEase(Ease.Linear);
        }

        /// <summary>Kills the tweens whose target is this component.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static Tweener DOFieldOfView(this Camera target, float endValue, float duration)
        {
            return DOTween.Make(target, () => target.fieldOfView, v => target.fieldOfView = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOFarClipPlane(this Camera target, float endValue, float duration)
        {
            return DOTween.Make(target, () => target.farClipPlane, v => target.farClipPlane = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            return DOTween.Make(target, () => target.GetFloat(property), v => target.SetFloat(property, v), endValue, duration, DOTween.Lerp);
        }
    }

    public static class DOTweenModuleUI
    {
        static Tweener Fade(Graphic target, float endValue, float duration)
        {
            return DOTween.Make(target, () => target.color, v => target.color = v, new Color(0f, 0f, 0f, endValue), duration, DOTween.Lerp, (s, e) => new Color(s.r, s.g, s.b, e.a));
        }

        public static Tweener DOFade(this Image target, float endValue, float duration) { return Fade(target, endValue, duration); }
        public static Tweener DOFade(this Text target, float endValue, float duration) { return Fade(target, endValue, duration); }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.Make(target, () => target.alpha, v => target.alpha = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return DOTween.Make(target, () => target.color, v => target.color = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return DOTween.Make(target, () => target.fillAmount, v => target.fillAmount = v, endValue, duration, DOTween.Lerp);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, DOTween.Lerp);
        }

        /// <summary>Types the end text in, character by character.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            // richTextEnabled, scrambleMode and scrambleChars are ignored, so rich-text tags are
            // revealed character by character like plain text. DOTween skips over tags when
            // richTextEnabled is true.
            return DOTween.Make(target, () => target.text, v => target.text = v, endValue ?? "", duration,
                (s, e, t) => t >= 1f ? e : e.Substring(0, Math.Min(e.Length, (int)(e.Length * Math.Max(t, 0f)))));
        }
    }
}
