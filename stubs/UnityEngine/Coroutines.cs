// Stand-in for UnityEngine (the engine is not here): coroutines and the things they yield (WaitForSeconds,
// WaitForEndOfFrame, WaitForFixedUpdate, WaitUntil/WaitWhile, CustomYieldInstruction, AsyncOperation). A yielded
// IEnumerator (CustomYieldInstruction and WWW included) runs nested; any other value waits one frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_pcOwner;
        internal readonly IEnumerator m_pcRoutine;
        internal readonly string m_strMethod;
        internal bool m_bDone;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_pcWait;
        int m_nWaitFrame;
        float m_fWaitUntil;

        internal Coroutine(MonoBehaviour pcOwner, IEnumerator pcRoutine, string strMethod)
        {
            m_pcOwner = pcOwner;
            m_pcRoutine = pcRoutine;
            m_strMethod = strMethod;
            m_stack.Push(pcRoutine);
        }

        internal void Resume(EngineLoop.Phase ePhase)
        {
            if (m_bDone)
            {
                return;
            }
            if (m_pcOwner.m_bDestroyed)
            {
                m_bDone = true;
                return;
            }
            if (IsReady(ePhase))
            {
                Run();
            }
        }

        bool IsReady(EngineLoop.Phase ePhase)
        {
            object pcWait = m_pcWait;
            if (pcWait is WaitForEndOfFrame)
            {
                return ePhase == EngineLoop.Phase.EndOfFrame;
            }
            if (pcWait is WaitForFixedUpdate)
            {
                return ePhase == EngineLoop.Phase.Fixed && Time.frameCount > m_nWaitFrame;
            }
            if (ePhase != EngineLoop.Phase.Update)
            {
                return false;
            }
            if (pcWait is Coroutine pcCo)
            {
                return pcCo.m_bDone;
            }
            if (pcWait is AsyncOperation pcOp)
            {
                return pcOp.isDone;
            }
            return Time.frameCount > m_nWaitFrame && (!(pcWait is WaitForSeconds) || Time.time >= m_fWaitUntil);
        }

        internal void Run()
        {
            while (m_stack.Count > 0 && !m_bDone)
            {
                IEnumerator pcTop = m_stack.Peek();
                bool bMore;
                try
                {
                    bMore = pcTop.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!bMore)
                {
                    m_stack.Pop();
                    continue;
                }
                object pcYield = pcTop.Current;
                if (pcYield is IEnumerator pcNested)
                {
                    m_stack.Push(pcNested);
                    continue;
                }
                m_pcWait = pcYield;
                m_nWaitFrame = Time.frameCount;
                if (pcYield is WaitForSeconds pcWFS)
                {
                    m_fWaitUntil = Time.time + pcWFS.m_fSeconds;
                }
                return;
            }
            m_bDone = true;
            m_stack.Clear();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_fSeconds;

        public WaitForSeconds(float seconds)
        {
            m_fSeconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
        public WaitForEndOfFrame() { }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
        public WaitForFixedUpdate() { }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_fUntil;

        public WaitForSecondsRealtime(float time)
        {
            m_fUntil = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting => Time.realtimeSinceStartup < m_fUntil;
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_predicate = predicate;
        }

        public override bool keepWaiting => !m_predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_predicate = predicate;
        }

        public override bool keepWaiting => m_predicate();
    }

    /// <summary>
    /// Done when Complete is called, or when its poll (the work behind it, e.g. a web request) says so; the
    /// frame loop polls it so that completed fires.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        bool m_bDone;
        Action<AsyncOperation> m_completed;
        internal Func<bool> m_pollDone;
        internal Func<float> m_pollProgress;
        public AsyncOperation() { }

        internal AsyncOperation(Func<bool> pollDone)
        {
            m_pollDone = pollDone;
            EngineLoop.Track(this);
        }

        internal static AsyncOperation Done()
        {
            AsyncOperation pcOp = new AsyncOperation();
            pcOp.Complete();
            return pcOp;
        }

        public bool isDone
        {
            get
            {
                if (!m_bDone && m_pollDone != null && m_pollDone())
                {
                    Complete();
                }
                return m_bDone;
            }
        }

        public float progress => isDone ? 1f : m_pollProgress != null ? m_pollProgress() : 0f;
        /// <summary>
        /// allowSceneActivation is only stored in this stub. Setting it false does not hold the
        /// operation at progress 0.9 with isDone false, as Unity does for scene loads.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone)
                {
                    value(this);
                }
                else
                {
                    m_completed += value;
                }
            }
            remove
            {
                m_completed -= value;
            }
        }

        internal void Complete()
        {
            if (m_bDone)
            {
                return;
            }
            m_bDone = true;
            Action<AsyncOperation> pcAction = m_completed;
            m_completed = null;
            pcAction?.Invoke(this);
        }
    }
}
