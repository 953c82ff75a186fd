/*
 * Runs time-based callbacks. Register builds a timer, adds it to a static list and, on first use,
 * creates one hidden runner object whose Update calls UpdateAllTimers every frame. That method
 * ticks each live timer and then drops the finished ones. Each tick checks the owner first, then
 * fires at most one interval callback, then checks for completion. Cancel only marks a timer done,
 * and the timer is removed from the list at the end of the next update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// A timer ticked every frame: after duration (plus _delayCompleteTime) seconds it calls
    /// onComplete, and every interval seconds it calls onInterval with the elapsed time. A looped
    /// timer starts over after completing. With an owner it stops once the owner is destroyed.
    /// </summary>
    public class Framework_Timer
    {
        private static List<Framework_Timer> s_cTimerList = new List<Framework_Timer>();
        private static Framework_TimerRunner s_pcRunner;

        /// <summary>
        /// Extra seconds added to the duration before completion fires. Interval reports are still
        /// capped at the duration.
        /// </summary>
        public float _delayCompleteTime;

        private float m_fDuration;
        private Action m_actOnComplete;
        /// <summary>
        /// Whole seconds. Zero or less turns interval callbacks off.
        /// </summary>
        private int m_n32Interval;
        private Action<float> m_actOnInterval;
        private bool m_bIsLooped;
        private bool m_bUseRealTime;
        private MonoBehaviour m_pcOwner;
        private bool m_bHasOwner;
        private float m_fStartTime;
        private float m_fLastIntervalTime;
        private bool m_bIsDone;

        public static Framework_Timer Register(float fDuration, Action actOnComplete, int n32Interval, Action<float> actOnInterval, bool bIsLooped, bool bUseRealTime, MonoBehaviour pcAutoDestroyOwner)
        {
            if (null == s_pcRunner)
            {
                GameObject pcGameObject = new GameObject("Framework_TimerRunner");
                // The runner survives scene loads, so timers keep running after a scene change.
                GameObject.DontDestroyOnLoad(pcGameObject);
                s_pcRunner = pcGameObject.AddComponent<Framework_TimerRunner>();
            }

            Framework_Timer pcTimer = new Framework_Timer();
            pcTimer.m_fDuration = fDuration;
            pcTimer.m_actOnComplete = actOnComplete;
            pcTimer.m_n32Interval = n32Interval;
            pcTimer.m_actOnInterval = actOnInterval;
            pcTimer.m_bIsLooped = bIsLooped;
            pcTimer.m_bUseRealTime = bUseRealTime;
            pcTimer.m_pcOwner = pcAutoDestroyOwner;
            // The object cast skips Unity's overloaded null check, so this records whether an
            // owner was passed at all. The check in Tick uses the overloaded ==, which also
            // reports a destroyed owner as null.
            pcTimer.m_bHasOwner = null != (object)pcAutoDestroyOwner;
            pcTimer.m_fStartTime = pcTimer.GetWorldTime();
            pcTimer.m_fLastIntervalTime = pcTimer.m_fStartTime;
            s_cTimerList.Add(pcTimer);
            return pcTimer;
        }

        public static void Cancel(Framework_Timer pcTimer)
        {
            if (null != pcTimer)
            {
                pcTimer.Cancel();
            }
        }

        public void Cancel()
        {
            m_bIsDone = true;
        }

        public float GetTimeElapsed()
        {
            return GetWorldTime() - m_fStartTime;
        }

        private float GetWorldTime()
        {
            // Time.time follows timeScale and stops while the game is paused. realtimeSinceStartup
            // does neither.
            return m_bUseRealTime ? Time.realtimeSinceStartup : Time.time;
        }

        private void Tick()
        {
            if (m_bHasOwner && m_pcOwner == null)
            {
                m_bIsDone = true;
                return;
            }

            float fNow = GetWorldTime();
            // Only one interval fires per tick, and the mark moves by exactly one interval, so
            // after a long frame the missed intervals fire on the following frames. For example,
            // with interval 1, start 0 and a frame at 2.5s, the callback gets 2.5 and the mark
            // moves to 1. On the next frame the mark moves to 2.
            if (m_n32Interval > 0 && fNow - m_fLastIntervalTime >= m_n32Interval)
            {
                m_fLastIntervalTime += m_n32Interval;
                if (null != m_actOnInterval)
                {
                    m_actOnInterval(Mathf.Min(fNow - m_fStartTime, m_fDuration));
                }
            }

            // The m_bIsDone check stops completion when an interval callback has just cancelled
            // the timer.
            if (!m_bIsDone && fNow - m_fStartTime >= m_fDuration + _delayCompleteTime)
            {
                if (m_bIsLooped)
                {
                    // A loop restarts from the current frame, not from the exact due time, so any
                    // overshoot is not carried into the next round.
                    m_fStartTime = fNow;
                    m_fLastIntervalTime = fNow;
                }
                else
                {
                    m_bIsDone = true;
                }
                if (null != m_actOnComplete)
                {
                    m_actOnComplete();
                }
            }
        }

        internal static void UpdateAllTimers()
        {
            // A callback may register or cancel timers, so the list is walked by index and done
            // timers are dropped afterwards.
            for (int i = 0; i < s_cTimerList.Count; i++)
            {
                if (!s_cTimerList[i].m_bIsDone)
                {
                    s_cTimerList[i].Tick();
                }
            }
            s_cTimerList.RemoveAll(t => t.m_bIsDone);
        }
    }

    /// <summary>
    /// Ticks every Framework_Timer once a frame.
    /// </summary>
    internal class Framework_TimerRunner : MonoBehaviour
    {
        void Update()
        {
            Framework_Timer.UpdateAllTimers();
        }
    }
}
