/*
 * Wraps a DOTween Tweener so callers configure and drive it through framework types; each method
 * forwards to the held tweener and returns the wrapper, so calls can be chained. The tweener
 * starts null, so any call before it is assigned throws a NullReferenceException. Framework
 * callbacks are turned into TweenCallback by binding their Invoke method.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine.UI;
using UnityEngine;

namespace Framework
    {
    public class OBVOLIXDoTweenAgent_Tweener
        {
        internal Tweener m_pcTweener = null;

        public OBVOLIXDoTweenAgent_Tweener PlayForward() 
            {
            m_pcTweener.PlayForward();

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener PlayBackwards()
            {
            m_pcTweener.PlayBackwards();

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener OnRewind(OBVOLIXDoTweenAgentTweenCallback action)
            {
            // Binding Invoke on a null action throws at this point, before DOTween is reached.
            TweenCallback pcAction = action.Invoke;

            m_pcTweener.OnRewind(pcAction);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener SetDelay(float fDelay) 
            {
            m_pcTweener.SetDelay(fDelay);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener OnComplete(OBVOLIXDoTweenAgentTweenCallback action)
            {
            TweenCallback pcAction = action.Invoke;

            m_pcTweener.OnComplete(pcAction);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener OnStart(OBVOLIXDoTweenAgentTweenCallback action)
            {
            TweenCallback pcAction = action.Invoke;

            m_pcTweener.OnStart(pcAction);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener SetEase(EDoTweenAgentEase ease)
            {
            // The cast maps by number, so each EDoTweenAgentEase member must share its value with
            // the intended Ease member.
            m_pcTweener.SetEase((Ease)ease);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener OnUpdate(OBVOLIXDoTweenAgentTweenCallback action)
            {
            TweenCallback pcAction = action.Invoke;

            m_pcTweener.OnUpdate(pcAction);

            return this;
            }

        public OBVOLIXDoTweenAgent_Tweener SetLoops(int nLoop, EDoTweenAgentLoopType nLoopType)
            {
            // Loop type is cast by number as with ease; DOTween treats -1 loops as infinite.
            m_pcTweener.SetLoops(nLoop, (LoopType)nLoopType);

            return this;
            }
        }
    }
