// Stand-in for DOTween (DG.Tweening; the plugin is not here): tweens, sequences and the manager
// that the engine's frame loop advances through a hidden MonoBehaviour.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>Only here so `using DG.Tweening.Plugins.Options;` resolves; tweens carry no options.</summary>
    public struct NoOptions
    {
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom,
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public enum ScrambleMode { None }

    public class Tween
    {
        public TweenCallback onComplete;
        public TweenCallback onStart;
        public TweenCallback onUpdate;
        public TweenCallback onPlay;
        public TweenCallback onRewind;
        public TweenCallback onKill;
        public object id;
        public object target;

        internal float m_fDuration;
        internal float m_fDelay;
        internal float m_fTime;
        internal float m_fOvershoot = 1.70158f;
        internal int m_n32Loops = 1;
        internal LoopType m_eLoopType = LoopType.Restart;
        internal Ease m_eEase = Ease.OutQuad;
        internal bool m_bAutoKill = true;
        internal bool m_bPlaying = true;
        internal bool m_bBackwards;
        internal bool m_bStarted;
        internal bool m_bCompleted;
        internal bool m_bKilled;
        internal bool m_bPlayFired;
        internal Sequence m_pcParent;

        internal float FullDuration => m_n32Loops < 0 ? float.PositiveInfinity : m_fDelay + m_fDuration * m_n32Loops;

        /// <summary>Reads the start values, at the first frame after the delay.</summary>
        internal virtual void Startup()
        {
        }

        /// <summary>Sets the value for loop n32Loop at fPos (0..1, not eased yet).</summary>
        internal virtual void Apply(int n32Loop, float fPos)
        {
        }

        /// <summary>Puts the tween at fTime (delay included), firing the callbacks this reaches.</summary>
        internal void Goto(float fTime)
        {
            m_fTime = fTime;
            float fLocal = fTime - m_fDelay;
            if (fLocal < 0f && !m_bStarted)
                return;
            if (!m_bStarted)
            {
                m_bStarted = true;
                Startup();
                onStart?.Invoke();
            }
            fLocal = Math.Max(fLocal, 0f);
            bool bEnd = m_n32Loops >= 0 && fLocal >= m_fDuration * m_n32Loops;
            int n32Loop = 0;
            float fPos = 1f;
            if (bEnd)
                n32Loop = Math.Max(m_n32Loops, 1) - 1;
            else if (m_fDuration > 0f)
            {
                n32Loop = (int)(fLocal / m_fDuration);
                fPos = (fLocal - n32Loop * m_fDuration) / m_fDuration;
            }
            if (m_eLoopType == LoopType.Yoyo && (n32Loop & 1) == 1)
                fPos = 1f - fPos;
            Apply(n32Loop, fPos);
            onUpdate?.Invoke();
            if (!bEnd)
                m_bCompleted = false;
            else if (!m_bCompleted)
            {
                m_bCompleted = true;
                onComplete?.Invoke();
            }
        }

        internal float Evaluate(float t)
        {
            return DOTween.Evaluate(m_eEase, t, m_fOvershoot);
        }
    }

    public class Tweener : Tween
    {
        /// <summary>Sets the value the tween starts from (instead of reading it at start).</summary>
        public virtual Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        {
            return this;
        }
    }

    /// <summary>A tween of one value of type T through a getter and a setter.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> m_fnGetter;
        readonly DOSetter<T> m_fnSetter;
        readonly Func<T, T, float, T> m_fnLerp;
        readonly Func<T, T, T> m_fnEnd;
        readonly T m_tEndArg;
        T m_tStart;
        T m_tEnd;
        bool m_bStartGiven;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float fDuration, Func<T, T, float, T> fnLerp, Func<T, T, T> fnEnd)
        {
            m_fnGetter = getter;
            m_fnSetter = setter;
            m_tEndArg = endValue;
            m_fDuration = fDuration;
            m_fnLerp = fnLerp;
            m_fnEnd = fnEnd;
        }

        internal override void Startup()
        {
            if (!m_bStartGiven)
                m_tStart = m_fnGetter();
            m_tEnd = m_fnEnd == null ? m_tEndArg : m_fnEnd(m_tStart, m_tEndArg);
        }

        internal override void Apply(int n32Loop, float fPos)
        {
            float fEased = Evaluate(fPos);
            m_fnSetter(m_fnLerp(m_tStart, m_tEnd, m_eLoopType == LoopType.Incremental ? n32Loop + fEased : fEased));
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        {
            m_tStart = (T)newStartValue;
            m_bStartGiven = true;
            if (newDuration > 0f)
                m_fDuration = newDuration;
            return this;
        }
    }

    public sealed class Sequence : Tween
    {
        internal readonly List<(float fAt, Tween pcTween, TweenCallback pcCallback)> m_listItems = new List<(float, Tween, TweenCallback)>();
        internal float m_fLastAppendAt;
        float m_fLast = -1f;

        internal Sequence()
        {
            m_eEase = Ease.Linear;
        }

        internal void Add(float fAt, Tween pcTween, TweenCallback pcCallback)
        {
            if (pcTween != null)
            {
                DOTween.s_listTweens.Remove(pcTween);
                pcTween.m_pcParent = this;
            }
            m_listItems.Add((fAt, pcTween, pcCallback));
            float fLength = pcTween == null ? 0f : pcTween.FullDuration;
            if (!float.IsInfinity(fLength))
                m_fDuration = Math.Max(m_fDuration, fAt + fLength);
        }

        internal override void Apply(int n32Loop, float fPos)
        {
            float fLocal = Evaluate(fPos) * m_fDuration;
            if (fLocal < m_fLast)
                m_fLast = -1f;
            foreach (var sItem in m_listItems.ToArray())
            {
                if (sItem.pcTween != null)
                    sItem.pcTween.Goto(fLocal - sItem.fAt);
                else if (m_fLast < sItem.fAt && sItem.fAt <= fLocal)
                    sItem.pcCallback?.Invoke();
            }
            m_fLast = fLocal;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> s_listTweens = new List<Tween>();
        static DOTweenComponent s_pcComponent;

        /// <summary>Created once and kept across scenes; its Update advances every tween.</summary>
        sealed class DOTweenComponent : MonoBehaviour
        {
            void Update()
            {
                DOTween.Update(Time.deltaTime);
            }
        }

        internal static T Add<T>(T pcTween) where T : Tween
        {
            if (s_pcComponent == null)
            {
                GameObject pcGO = new GameObject("[DOTween]");
                s_pcComponent = pcGO.AddComponent<DOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(pcGO);
            }
            s_listTweens.Add(pcTween);
            return pcTween;
        }

        internal static Tweener Make<T>(object pcTarget, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> fnLerp, Func<T, T, T> fnEnd = null)
        {
            ValueTweener<T> pcTween = new ValueTweener<T>(getter, setter, endValue, duration, fnLerp, fnEnd);
            pcTween.target = pcTarget;
            return Add(pcTween);
        }

        internal static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
        internal static Vector2 Lerp(Vector2 a, Vector2 b, float t) { return new Vector2(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t)); }
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t)); }
        internal static Color Lerp(Color a, Color b, float t) { return new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t)); }

        /// <summary>Advances every playing tween by fDt seconds; finished auto-kill tweens go away.</summary>
        internal static void Update(float fDt)
        {
            foreach (Tween pcTween in s_listTweens.ToArray())
            {
                if (pcTween.m_bKilled || !pcTween.m_bPlaying)
                    continue;
                try
                {
                    if (pcTween.target is UnityEngine.Object pcTarget && pcTarget == null)
                    {
                        Kill(pcTween, false);
                        continue;
                    }
                    // Here OnPlay fires only once per tween, before any delay; DOTween fires it
                    // after the delay and again each time a paused tween resumes.
                    if (!pcTween.m_bPlayFired)
                    {
                        pcTween.m_bPlayFired = true;
                        pcTween.onPlay?.Invoke();
                    }
                    if (pcTween.m_bBackwards)
                    {
                        if (pcTween.m_fTime <= 0f)
                            pcTween.m_bPlaying = false;
                        else if (pcTween.m_fTime - fDt > 0f)
                            pcTween.Goto(pcTween.m_fTime - fDt);
                        else
                        {
                            pcTween.Goto(0f);
                            pcTween.m_bPlaying = false;
                            pcTween.onRewind?.Invoke();
                        }
                        continue;
                    }
                    if (!pcTween.m_bCompleted)
                        pcTween.Goto(pcTween.m_fTime + fDt);
                    if (pcTween.m_bCompleted)
                    {
                        if (pcTween.m_bAutoKill)
                            Kill(pcTween, false);
                        else
                            pcTween.m_bPlaying = false;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("DOTween: a tween callback failed: " + e);
                }
            }
        }

        internal static void Kill(Tween pcTween, bool bComplete)
        {
            if (pcTween == null || pcTween.m_bKilled)
                return;
            if (bComplete && !pcTween.m_bCompleted && pcTween.m_n32Loops >= 0)
                pcTween.Goto(pcTween.FullDuration);
            pcTween.m_bKilled = true;
            s_listTweens.Remove(pcTween);
            pcTween.onKill?.Invoke();
        }

        static int ForEach(object targetOrId, Action<Tween> fnDo)
        {
            int n32Count = 0;
            foreach (Tween pcTween in s_listTweens.ToArray())
            {
                if (targetOrId == null || pcTween == targetOrId || Equals(pcTween.target, targetOrId) || Equals(pcTween.id, targetOrId))
                {
                    fnDo(pcTween);
                    n32Count++;
                }
            }
            return n32Count;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(null, getter, setter, endValue, duration, Lerp);
        }

        public static Tweener To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration)
        {
            return Make(null, getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Make(null, getter, setter, endValue, duration, Lerp);
        }

        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Make(null, getter, setter, new Color(0f, 0f, 0f, endValue), duration, Lerp, (s, e) => new Color(s.r, s.g, s.b, e.a));
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        public static int Pause(object targetOrId)
        {
            return targetOrId == null ? 0 : ForEach(targetOrId, t => t.m_bPlaying = false);
        }

        public static int PauseAll()
        {
            return ForEach(null, t => t.m_bPlaying = false);
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            return targetOrId == null ? 0 : ForEach(targetOrId, t => Kill(t, complete));
        }

        public static int KillAll(bool complete = false)
        {
            return ForEach(null, t => Kill(t, complete));
        }

        /// <summary>Drops every tween without callbacks.</summary>
        public static void Clear(bool destroy = false)
        {
            // The destroy argument is ignored here, so the [DOTween] GameObject stays alive;
            // DOTween with destroy true also destroys that GameObject and resets itself.
            foreach (Tween pcTween in s_listTweens)
                pcTween.m_bKilled = true;
            s_listTweens.Clear();
        }

        internal static float Evaluate(Ease eEase, float t, float s)
        {
            if (eEase == Ease.Unset || eEase >= Ease.INTERNAL_Zero)
                eEase = Ease.OutQuad;
            // Flash, InFlash, OutFlash and InOutFlash return t unchanged here, so they behave like
            // Linear; DOTween's Flash eases flash back and forth instead.
            if (eEase < Ease.InSine || eEase > Ease.InOutBounce)
                return t;
            int n32Family = (eEase - Ease.InSine) / 3;
            switch ((eEase - Ease.InSine) % 3)
            {
                case 0: return EaseIn(n32Family, t, s);
                case 1: return 1f - EaseIn(n32Family, 1f - t, s);
                default: return t < 0.5f ? EaseIn(n32Family, t * 2f, s) / 2f : 1f - EaseIn(n32Family, 2f - t * 2f, s) / 2f;
            }
        }

        /// <summary>The "In" curve of each family, in Ease order: Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Elastic, Back, Bounce.</summary>
        static float EaseIn(int n32Family, float t, float s)
        {
            double x = t;
            switch (n32Family)
            {
                case 0: return (float)(1 - Math.Cos(x * Math.PI / 2));
                case 5: return x <= 0 ? 0f : (float)Math.Pow(2, 10 * x - 10);
                case 6: return (float)(1 - Math.Sqrt(Math.Max(0, 1 - x * x)));
                // The overshoot value s is ignored for Elastic here, while DOTween uses it as the
                // amplitude of its Elastic eases.
                case 7: return x <= 0 || x >= 1 ? t : (float)(-Math.Pow(2, 10 * x - 10) * Math.Sin((x * 10 - 10.75) * (2 * Math.PI / 3)));
                case 8: return (float)((s + 1) * x * x * x - s * x * x);
                case 9: return 1f - BounceOut(1f - t);
                default: return (float)Math.Pow(x, n32Family + 1);
            }
        }

        static float BounceOut(float x)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (x < 1f / d1)
                return n1 * x * x;
            if (x < 2f / d1)
                return n1 * (x -= 1.5f / d1) * x + 0.75f;
            if (x < 2.5f / d1)
                return n1 * (x -= 2.25f / d1) * x + 0.9375f;
            return n1 * (x -= 2.625f / d1) * x + 0.984375f;
        }
    }
}
