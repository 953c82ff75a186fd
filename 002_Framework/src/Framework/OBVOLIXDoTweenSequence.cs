/*
 * Exposes a DOTween Sequence to framework callers; Append adds a wrapper's inner tweener to the
 * end of the held sequence.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening.Core;

namespace Framework
    {
    public class OBVOLIXDoTweenSequence
        {
        internal Sequence m_Sequence = null;

        public void Append(OBVOLIXDoTweenAgent_Tweener newTweener)
            {
            m_Sequence.Append(newTweener.m_pcTweener);
            }
        }
    }
