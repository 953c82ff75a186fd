/*
 * Builds DOTween animations for Unity transforms, UI Text and Image components, CanvasGroups,
 * materials and plain getter/setter values. Most methods chain duration, delay, ease, loop and
 * callback settings onto one DOTween call, then store the resulting Tweener in the m_pcTweener
 * field of a new OBVOLIXDoTweenAgent_Tweener; DoNewSequeue instead stores a Sequence in the
 * m_Sequence field of an OBVOLIXDoTweenSequence. The project enums EDoTweenAgentEase,
 * EDoTweenAgentRotateMode and EDoTweenAgentLoopType are cast to DOTween's Ease, RotateMode and
 * LoopType by their numeric value. GetUITweener and the _Pause_NotAutoKill builders return paused
 * tweens that DOTween keeps alive, so a later call such as PlayForward starts them and they can be
 * replayed. PauseAll and Clear act on every DOTween tween in the process, including tweens created
 * outside this class.
 */
using UnityEngine.UI;
namespace Framework
{

    using UnityEngine;
    using DG.Tweening;
    using UnityEngine.Events;

    /// <summary>
    /// Static factory over DOTween. Each method builds one tween or sequence and returns it in a
    /// OBVOLIXDoTweenAgent_Tweener or OBVOLIXDoTweenSequence wrapper so callers can hold it. A
    /// tween starts playing as soon as it is built, unless the method name or body calls Pause().
    /// </summary>
    public class OBVOLIXDoTweenAgent
    {

        /// <summary>
        /// 获取ui动画
        /// </summary>
        /// <param name="uIAnimType"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener GetUITweener(UIAnimType uIAnimType, Transform tr)
        {
            // The wrapper is created before the switch, so every branch returns a non-null object.
            // Only the tween it holds can be null.
            OBVOLIXDoTweenAgent_Tweener Target = new OBVOLIXDoTweenAgent_Tweener();
            Tweener dotweener = null;

            // The explicit cast needs tr to be a RectTransform, and throws InvalidCastException
            // for a plain Transform. The rect size read from it is in the RectTransform's own
            // units.
            RectTransform rect = (RectTransform)tr;

            // Horizontal offset used as the starting X distance: half the free screen width plus
            // the full panel width. Example: Screen.width 1080 and a panel 400 wide give (1080 -
            // 400) * 0.5 + 400 = 740.
            float offect = 0;
            switch (uIAnimType)
            {
                case UIAnimType.leftIn:
                    offect = (Screen.width - rect.rect.width) * 0.5f + rect.rect.width;
                    // The start position is written as a whole Vector3 in local space, so Y and Z
                    // are also reset to 0. With the example numbers the panel starts at local
                    // (-740, 0, 0).
                    tr.localPosition = -Vector3.right * offect;
                    // The end value is a world-space X equal to half the panel width, 200 in the
                    // example, and DOMoveX changes only X. The tween lasts 0.3 s with an OutBack
                    // ease and is paused with auto-kill off, so the caller must start it, for
                    // example with PlayForward, and can replay it.
                    dotweener = tr.DOMoveX(rect.rect.width * 0.5f, 0.3f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
                    break;
                case UIAnimType.rightIn:
                    offect = (Screen.width - rect.rect.width) * 0.5f + rect.rect.width;
                    // Mirror of leftIn: with the example numbers the panel starts at local (740,
                    // 0, 0).
                    tr.localPosition = Vector3.right * offect;
                    // The world X target is the screen width minus half the panel width. Example:
                    // 1080 - 200 = 880.
                    dotweener = tr.DOMoveX(Screen.width - rect.rect.width * 0.5f, 0.3f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
                    break;
                case UIAnimType.topIn:
                    // Same formula on the vertical axis. Example: Screen.height 1920 and a panel
                    // 300 high give (1920 - 300) * 0.5 + 300 = 1110, so topIn starts at local (0,
                    // 1110, 0) and bottomIn at (0, -1110, 0).
                    offect = (Screen.height - rect.rect.height) * 0.5f + rect.rect.height;
                    tr.localPosition = Vector3.up * offect;
                    // Only world Y is tweened, to the screen height minus half the panel height.
                    // Example: 1920 - 150 = 1770.
                    dotweener = tr.DOMoveY(Screen.height - rect.rect.height * 0.5f, 0.3f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
                    break;
                case UIAnimType.bottomIn:
                    offect = (Screen.height - rect.rect.height) * 0.5f + rect.rect.height;
                    tr.localPosition = -Vector3.up * offect;
                    // The world Y target is half the panel height, 150 in the example.
                    dotweener = tr.DOMoveY(rect.rect.height * 0.5f, 0.3f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
                    break;
                case UIAnimType.outBack:
                    // Scale is forced to zero first so the pop-in always starts from nothing,
                    // whatever the scale was before.
                    tr.localScale = Vector3.zero;
                    // Grows uniformly to scale 1 in 0.2 s. OutBack briefly goes past 1 before
                    // settling on it.
                    dotweener = tr.DOScale(1f, 0.2f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
                    break;
                // jelly builds no tween. It shares its outcome with any UIAnimType value not
                // listed here: dotweener stays null.
                case UIAnimType.jelly:
                    break;
            }
            // For jelly or an unlisted type this stores null, so callers must check m_pcTweener
            // before calling Play or Pause on it.
            Target.m_pcTweener = dotweener;

            return Target;
        }


        /// <summary>
        /// 动画移动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="endPos"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOMove(Transform pcTrans, Vector3 endPos, float fDuration)
        {
            // Tweens the world position toward endPos and starts at once; the wrapper only holds a
            // reference and does not control when the tween plays.
            var pc = pcTrans.DOMove(endPos, fDuration);
            // If the builder yields null, null is returned instead of a wrapper holding null.
            // Callers must therefore handle a null result from every builder of this shape.
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// 动画移动
        /// </summary>
        public delegate void Mydelegate<T> (T obj);
        /// <summary>
        /// Returns nothing, so the tween cannot be paused or replayed through this class afterward.
        /// obj is captured when the tween is built and passed back on completion. Example:
        /// DOMove&lt;int&gt;(tr, p, 1f, h, 5) calls h(5) after one second.
        /// </summary>
        public static void DOMove<T>(Transform pcTrans, Vector3 endPos, float fDuration, Mydelegate<T> handlerMydelegate, T obj)
        {
            var pc = pcTrans.DOMove(endPos, fDuration).OnComplete(() =>
            {
                // The handler is checked inside the completion lambda, so passing null is allowed
                // and completion then does nothing.
                if (handlerMydelegate != null)
                {
                    handlerMydelegate(obj);
                }
            });
        }

        /// <summary>
        /// 动画移动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOMove(Transform pcTrans, Vector3 sTarPos, float fDuration, float fDelayTime)
        {
            // SetDelay holds the start back by fDelayTime seconds. The duration is counted after
            // that wait, so 0.5 s of delay and 1 s of duration end at 1.5 s.
            var pc = pcTrans.DOMove(sTarPos, fDuration).
                SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 相对坐标运动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration)
        {
            // DOLocalMove tweens localPosition, which is relative to the parent. Moving the parent
            // during the tween therefore moves the object with it.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 相对坐标运动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration, float fDelayTime)
        {
            // Same as the three-argument DoLocalMove, but starts only after fDelayTime seconds.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 相对坐标运动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="eEase"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration, float fDelayTime, EDoTweenAgentEase eEase)
        {
            // The ease is cast by numeric value, so EDoTweenAgentEase members must keep the same
            // numbers as DOTween's Ease for the intended curve to be chosen.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration).SetDelay(fDelayTime).SetEase((Ease)eEase);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 播放相对坐标
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="eEase"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration, float fDelayTime, EDoTweenAgentEase eEase, OBVOLIXDoTweenAgentTweenCallback pcOnCompleteCallBacker)
        {
            // The delay and ease are applied before the completion callback is attached further
            // down.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration).SetDelay(fDelayTime).SetEase((Ease)eEase);
            if (pc == null)
            {
                return null;
            }
            // Assigning the onComplete field replaces any completion callback already on the
            // tween. Binding pcOnCompleteCallBacker.Invoke needs a non-null callback object at
            // build time.
            pc.onComplete = new TweenCallback(pcOnCompleteCallBacker.Invoke);
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 播放相对坐标
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration, float fDelayTime, OBVOLIXDoTweenAgentTweenCallback pcOnCompleteCallBacker)
        {
            // Unlike the overload above, the callback is attached inside the chain before the null
            // check. pcOnCompleteCallBacker must still be non-null because its Invoke is bound
            // here.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration).SetDelay(fDelayTime).OnComplete(new TweenCallback(pcOnCompleteCallBacker.Invoke));
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 播放相对坐标
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform pcTrans, Vector3 sTarPos, float fDuration, OBVOLIXDoTweenAgentTweenCallback pcOnCompleteCallBacker)
        {
            // Immediate local move with no delay and no ease override, followed by the wrapped
            // callback. The same non-null requirement on pcOnCompleteCallBacker applies.
            var pc = pcTrans.DOLocalMove(sTarPos, fDuration).OnComplete(new TweenCallback(pcOnCompleteCallBacker.Invoke));
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 播放相对坐标
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY(Transform pcTrans, float fDist, float fDuration)
        {
            // fDist is passed to DOTween as the end local Y, an absolute position rather than an
            // offset. Example: with local Y at 10 and fDist 50, the object ends at 50, not 60.
            var pc = pcTrans.DOLocalMoveY(fDist, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置动画运动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sTarPos"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoMove(Transform pcTrans, Vector3 sTarPos, float fDuration)
        {
            // Builds the same tween as the three-argument DOMove overload; only the method name
            // casing differs.
            var pc = pcTrans.DOMove(sTarPos, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 暂停动画
        /// </summary>
        /// <param name="fillAmount"></param>
        internal static int Pause(OBVOLIXDoTweenAgent_Tweener fillAmount)
        {
            // Asks DOTween to pause tweens that match the given Tweener object and returns the
            // count DOTween reports. A null wrapper throws on the field access.
            return DG.Tweening.DOTween.Pause(fillAmount.m_pcTweener);
        }

        /// <summary>
        /// 设置飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY(Transform pcTrans, float fDist, float fDuration, float fDelayTime)
        {
            // Delayed variant of DOLocalMoveY. fDist is still the absolute local Y target.
            var pc = pcTrans.DOLocalMoveY(fDist, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// 设置飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="pcOnPlayCallBacker"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY(Transform pcTrans, float fDist, float fDuration, float fDelayTime, TweenCallback pcOnPlayCallBacker, TweenCallback pcOnCompleteCallBacker)
        {
            // OnPlay fires when the tween begins playing and OnComplete when it finishes, so
            // callers can show or hide things around the floating motion.
            var pc = pcTrans.DOLocalMoveY(fDist, fDuration).SetDelay(fDelayTime).OnPlay(pcOnPlayCallBacker).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY(Transform pcTrans, float fDist, float fDuration, float fDelayTime, TweenCallback pcOnCompleteCallBacker)
        {
            // Delayed absolute local-Y move with a completion callback only.
            var pc = pcTrans.DOLocalMoveY(fDist, fDuration).SetDelay(fDelayTime).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX(Transform pcTrans, float fDist, float fDuration)
        {
            // Like DOLocalMoveY, fDist is the end local X, not a distance added to the current X.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX(Transform pcTrans, float fDist, float fDuration, TweenCallback pcOnCompleteCallBacker)
        {
            // The completion callback is attached through OnComplete, which replaces any earlier
            // completion callback.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="handlerMydelegate"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX<T>(Transform pcTrans, float fDist, float fDuration, Mydelegate<T> handlerMydelegate, T obj)
        {
            // The captured obj is handed back to handlerMydelegate when the tween completes.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration).OnComplete(() =>
            {
                // No null check here, unlike the void DOMove<T>, so handlerMydelegate must be
                // non-null or completion throws.
                handlerMydelegate(obj);
            });

            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="handlerMydelegate"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY<T>(Transform pcTrans, float fDist, float fDuration, Mydelegate<T> handlerMydelegate, T obj)
        {
            // Y-axis twin of DOLocalMoveX<T>: obj is captured now and passed to the handler on
            // completion, and the handler must be non-null.
            var pc = pcTrans.DOLocalMoveY(fDist, fDuration).OnComplete(() =>
            {
                handlerMydelegate(obj);
            });

            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="eEase"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX(Transform pcTrans, float fDist, float fDuration, EDoTweenAgentEase eEase)
        {
            // The local X move uses an ease cast from the project enum by numeric value.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration).SetEase((Ease)eEase);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="eEase"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX(Transform pcTrans, float fDist, float fDuration, EDoTweenAgentEase eEase, TweenCallback pcOnCompleteCallBacker)
        {
            // The ease is set before the completion callback. The order does not change behavior,
            // since both only configure the tween before it starts.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration).SetEase((Ease)eEase).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// 设置相对坐标飘动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fDist"></param>
        /// <param name="fDuration"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveX(Transform pcTrans, float fDist, float fDuration, float fDelayTime, TweenCallback pcOnCompleteCallBacker)
        {
            // Delayed local X move. fDelayTime seconds pass before fDuration starts counting.
            var pc = pcTrans.DOLocalMoveX(fDist, fDuration).SetDelay(fDelayTime).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置转动
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="vEnd"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalRotate(Transform pcTrans, Vector3 vEnd, float fDuration)
        {
            // RotateMode.Fast is fixed here, so vEnd is reached by DOTween's fast path; use the
            // overload with a mode for full turns.
            var pc = pcTrans.DOLocalRotate(vEnd, fDuration, RotateMode.Fast);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置转动
        /// </summary>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalRotate(Transform pcTrans, Vector3 vEnd, float fDuration, EDoTweenAgentRotateMode model)
        {
            // The mode is cast by numeric value, so EDoTweenAgentRotateMode must mirror
            // RotateMode's numbering.
            var pc = pcTrans.DOLocalRotate(vEnd, fDuration, (RotateMode)model);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// Uniform scale: fScale is applied to X, Y and Z alike after fDelayTime seconds.
        /// </summary>
        public static OBVOLIXDoTweenAgent_Tweener DOScale(Transform pcTrans, float fScale, float fDuration, float fDelayTime)
        {
            var pc = pcTrans.DOScale(fScale, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 3D大小改变动画
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fScale"></param>
        /// <param name="fDuration"></param>
        /// <param name="eEase"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScale(Transform pcTrans, float fScale, float fDuration, EDoTweenAgentEase eEase, TweenCallback pcOnCompleteCallBacker)
        {
            // Uniform scale with a chosen ease and a completion callback, and no delay.
            var pc = pcTrans.DOScale(fScale, fDuration).SetEase((Ease)eEase).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 3D大小改变动画
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="fScale"></param>
        /// <param name="fDuration"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScale(Transform pcTrans, float fScale, float fDuration, TweenCallback pcOnCompleteCallBacker)
        {
            // Uniform scale with DOTween's default ease and a completion callback.
            var pc = pcTrans.DOScale(fScale, fDuration).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 3D大小改变动画
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sScale"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScale(Transform pcTrans, Vector3 sScale, float fDuration)
        {
            // Per-axis scale: sScale sets X, Y and Z separately, so non-uniform stretching is
            // possible.
            var pc = pcTrans.DOScale(sScale, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 3D大小改变动画
        /// </summary>
        /// <param name="pcTrans"></param>
        /// <param name="sScale"></param>
        /// <param name="fDuration"></param>
        /// <param name="eEaseType"></param>
        /// <param name="n32LoopTimes"></param>
        /// <param name="eLoopType"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScale(Transform pcTrans, Vector3 sScale, float fDuration, EDoTweenAgentEase eEaseType, int n32LoopTimes, EDoTweenAgentLoopType eLoopType)
        {
            // n32LoopTimes and the loop type go straight to SetLoops; DOTween treats -1 as endless
            // looping. With Yoyo each odd loop plays back toward the start scale.
            var pc = pcTrans.DOScale(sScale, fDuration).SetEase((Ease)eEaseType).SetLoops(n32LoopTimes, (LoopType)eLoopType);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcText"></param>
        /// <param name="fAlpha"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Text pcText, float fAlpha, float fDuration)
        {
            // Tweens only the alpha of the Text color and keeps its RGB.
            var pc = pcText.DOFade(fAlpha, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcText"></param>
        /// <param name="fAlpha"></param>
        /// <param name="fDuration"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Text pcText, float fAlpha, float fDuration, TweenCallback pcOnCompleteCallBacker)
        {
            // Alpha-only fade of a Text with a completion callback set through OnComplete.
            var pc = pcText.DOFade(fAlpha, fDuration).OnComplete(pcOnCompleteCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }
        /// <summary>
        /// Image overload: only the Image color's alpha changes, toward fAlpha.
        /// </summary>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Image pcText, float fAlpha, float fDuration)
        {
            var pc = pcText.DOFade(fAlpha, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcText"></param>
        /// <param name="fAlpha"></param>
        /// <param name="fDelayTime"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Image pcText, float fAlpha, float fDelayTime, float fDuration)
        {
            // The delay is the third parameter and the duration the fourth here, the reverse of
            // the five-argument Image overload below. Swapping them silently changes the timing.
            var pc = pcText.DOFade(fAlpha, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcImage"></param>
        /// <param name="fStart"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Image pcImage, float fStart, float fDuration, float fDelayTime, TweenCallback pcCallBacker)
        {
            // fStart is used as the end alpha of the fade, not a starting value. The duration
            // comes before the delay in this overload.
            var pc = pcImage.DOFade(fStart, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            // The callback is set on the onComplete field only after the null check, so a null
            // tween never receives it.
            pc.onComplete = pcCallBacker;
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcImage"></param>
        /// <param name="fStart"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Image pcImage, float fStart, float fDuration, TweenCallback pcCallBacker)
        {
            // Immediate Image fade to the fStart alpha, with the completion callback assigned
            // afterwards.
            var pc = pcImage.DOFade(fStart, fDuration);
            if (pc == null)
            {
                return null;
            }
            pc.onComplete = pcCallBacker;
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 透明变化
        /// </summary>
        /// <param name="pcImage"></param>
        /// <param name="fStart"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Text pcImage, float fStart, float fDuration, float fDelayTime, TweenCallback pcCallBacker)
        {
            // Text version of the delayed fade: fStart is the end alpha and pcCallBacker runs on
            // completion.
            var pc = pcImage.DOFade(fStart, fDuration).SetDelay(fDelayTime);
            if (pc == null)
            {
                return null;
            }
            pc.onComplete = pcCallBacker;
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置透明循环动画
        /// </summary>
        /// <param name="pcImage"></param>
        /// <param name="fEndAlpha"></param>
        /// <param name="fDuration"></param>
        /// <param name="n32LoopTimes"></param>
        /// <param name="eLoopType"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(Image pcImage, float fEndAlpha, float fDuration, int n32LoopTimes, EDoTweenAgentLoopType eLoopType)
        {
            // Looping Image fade. Example: end alpha 0 with -1 loops and Yoyo pulses between the
            // current alpha and 0 forever.
            var pc = pcImage.DOFade(fEndAlpha, fDuration).SetLoops(n32LoopTimes, (LoopType)eLoopType);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// CanvasGroup fade affects the alpha of every graphic under the group at once.
        /// n32LoopTimes and eLoopType have default values, so they can be left out.
        /// </summary>
        public static OBVOLIXDoTweenAgent_Tweener DOFade(CanvasGroup pcCanvas, float fStart, float fDuration, int n32LoopTimes = 0, EDoTweenAgentLoopType eLoopType = EDoTweenAgentLoopType.eDoTweenAgentLoopType_Restart)
        {
            // SetLoops is always applied, even with the default n32LoopTimes of 0.
            var pc = pcCanvas.DOFade(fStart, fDuration).SetLoops(n32LoopTimes, (LoopType)eLoopType);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 打字机动画
        /// </summary>
        /// <param name="pcText"></param>
        /// <param name="pszStr"></param>
        /// <param name="fDuration"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoText(Text pcText, string pszStr, float fDuration, TweenCallback pcOnCompleteCallBacker)
        {
            // The true argument enables rich-text parsing, so tags in pszStr are not typed out one
            // character at a time.
            var pc = pcText.DOText(pszStr, fDuration, true);
            if (pc == null)
            {
                return null;
            }
            // The completion callback is assigned directly to the onComplete field and replaces
            // any earlier one.
            pc.onComplete = pcOnCompleteCallBacker;
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置图标的进度条
        /// </summary>
        /// <param name="pcImage"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFillAmount(Image pcImage, float endValue, float duration)
        {
            // Tweens Image.fillAmount, which only shows when the Image type is Filled, toward
            // endValue.
            var pc = pcImage.DOFillAmount(endValue, duration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置转向
        /// </summary>
        /// <param name="pcTr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DORotate(Transform pcTr, Vector3 endValue, float duration, EDoTweenAgentRotateMode mode = EDoTweenAgentRotateMode.eDoTweenAgentRotateMode_Fast)
        {
            // The ease is always OutBounce in this overload, so the rotation bounces on arrival;
            // the mode defaults to Fast.
            var pc = pcTr.DORotate(endValue, duration, (RotateMode)mode).SetEase(Ease.OutBounce);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置转向
        /// </summary>
        /// <param name="pcTr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="eEase"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DORotate(Transform pcTr, Vector3 endValue, float duration, EDoTweenAgentEase eEase)
        {
            // No rotate mode is passed, so DOTween's default mode applies and only the ease comes
            // from the caller.
            var pc = pcTr.DORotate(endValue, duration).SetEase((Ease)eEase);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置转向
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="mode"></param>
        /// <param name="ease"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DORotate(Transform tr, Vector3 endValue, float duration, EDoTweenAgentRotateMode mode, EDoTweenAgentEase ease)
        {
            // Both the rotate mode and the ease are cast by numeric value from the project enums.
            var pc = tr.DORotate(endValue, duration, (RotateMode)mode).SetEase((Ease)ease);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 暂停动画
        /// </summary>
        public static void PauseAll()
        {
            // Pauses every running DOTween tween, not just those built by this class; none are
            // killed.
            DOTween.PauseAll();
        }

        /// <summary>
        /// 清空动画
        /// </summary>
        public static void Clear()
        {
            // Kills all tweens and clears DOTween's pools. The false argument keeps DOTween itself
            // set up; wrappers still holding tweens then refer to killed tweens.
            DOTween.Clear(false);
        }

        /// <summary>
        /// 暂停动画
        /// </summary>
        /// <param name="pcTweener"></param>
        public static void PauseTweener(OBVOLIXDoTweenAgent_Tweener pcTweener)
        {
            // A null wrapper is ignored, but a wrapper whose m_pcTweener is null, as GetUITweener
            // returns for jelly, still fails on the next line.
            if (pcTweener == null)
            {
                return;
            }
            // Pauses this one tween directly, without the target or id lookup that Pause above
            // uses.
            pcTweener.m_pcTweener.Pause();
        }

        /// <summary>
        /// 设置打字机效果
        /// </summary>
        /// <param name="pcText"></param>
        /// <param name="pszStr"></param>
        /// <param name="fDuration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoText(Text pcText, string pszStr, float fDuration)
        {
            // No rich-text argument is passed here, so DOTween's default for that parameter
            // applies.
            var pc = pcText.DOText(pszStr, fDuration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="getter"></param>
        /// <param name="setter"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="pcOnUpdateCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener To(DG.Tweening.Core.DOGetter<System.Double> getter, DG.Tweening.Core.DOSetter<System.Double> setter, System.Double endValue, float duration, TweenCallback pcOnUpdateCallBacker)
        {
            // Tweens a double through the getter and setter, and pcOnUpdateCallBacker runs on each
            // update after the setter is called.
            var pc = DOTween.To(getter, setter, endValue, duration).OnUpdate(pcOnUpdateCallBacker);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="getter"></param>
        /// <param name="setter"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="pcOnUpdateCallBacker"></param>
        /// <param name="pcOnCompleteCallBacker"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener To(DG.Tweening.Core.DOGetter<System.Double> getter, DG.Tweening.Core.DOSetter<System.Double> setter, System.Double endValue, float duration, TweenCallback pcOnUpdateCallBacker, TweenCallback pcOnCompleteCallBacker)
        {
            // Double tween with a per-update callback; the completion callback is attached only
            // after the null check.
            var pc = DOTween.To(getter, setter, endValue, duration).OnUpdate(pcOnUpdateCallBacker);
            if (pc == null)
            {
                return null;
            }
            // Setting onComplete directly here is equivalent to OnComplete and replaces any
            // previous completion callback.
            pc.onComplete = pcOnCompleteCallBacker;
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="getter"></param>
        /// <param name="setter"></param>
        /// <param name="endVation"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener To(DG.Tweening.Core.DOGetter<System.Single> getter, DG.Tweening.Core.DOSetter<System.Single> setter, System.Single endVation, float duration)
        {
            // Single-precision variant with no callbacks. The tween reads the start value through
            // getter when it starts and writes each step through setter.
            var pc = DOTween.To(getter, setter, endVation, duration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 相对坐标变化
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="complete"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DoLocalMove(Transform tr, Vector3 endValue, float duration, EDoTweenAgentEase ease, TweenCallback complete)
        {
            // Immediate local move with a chosen ease and completion callback, and no delay;
            // compare the overload with fDelayTime and an OBVOLIXDoTweenAgentTweenCallback.
            var pc = tr.DOLocalMove(endValue, duration).SetEase((Ease)ease).OnComplete(complete);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对旋转
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="loops"></param>
        /// <param name="loopType"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalRotate(Transform tr, Vector3 endValue, float duration, EDoTweenAgentEase ease, int loops, EDoTweenAgentLoopType loopType)
        {
            // Looping local rotation in DOTween's default rotate mode. Example: endValue (0, 0,
            // 360) with -1 loops and Restart spins forever.
            var pc = tr.DOLocalRotate(endValue, duration).SetEase((Ease)ease).SetLoops(loops, (LoopType)loopType);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="image"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="complete"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOFillAmount(Image image, float endValue, float duration, EDoTweenAgentEase ease, TweenCallback complete)
        {
            // Fill-amount tween with a caller-chosen ease and a callback on completion.
            var pc = image.DOFillAmount(endValue, duration).SetEase((Ease)ease).OnComplete(complete);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置相对旋转动画
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="mode"></param>
        /// <param name="ease"></param>
        /// <param name="loops"></param>
        /// <param name="loopType"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalRotate(Transform tr, Vector3 endValue, float duration, EDoTweenAgentRotateMode mode, EDoTweenAgentEase ease, int loops, EDoTweenAgentLoopType loopType)
        {
            // The most complete local-rotate overload: mode, ease and looping are all passed
            // through after their enum casts.
            var pc = tr.DOLocalRotate(endValue, duration, (RotateMode)mode).SetEase((Ease)ease).SetLoops(loops, (LoopType)loopType);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 正向播放动画
        /// </summary>
        /// <param name="pcTweener"></param>
        public static void PlayForward(OBVOLIXDoTweenAgent_Tweener pcTweener)
        {
            // No null check: pcTweener and its m_pcTweener must be non-null. This is the call that
            // starts the paused tweens built by GetUITweener and the _Pause_NotAutoKill methods.
            pcTweener.m_pcTweener.PlayForward();
        }

        /// <summary>
        /// 创建新的序列
        /// </summary>
        /// <returns></returns>
        public static OBVOLIXDoTweenSequence DoNewSequeue()
        {
            // Creates an empty Sequence; tweens are then added through DoAddTweenerToSequeue using
            // the stored m_Sequence.
            var pc = DOTween.Sequence();
            OBVOLIXDoTweenSequence pcTweener = new OBVOLIXDoTweenSequence();
            pcTweener.m_Sequence = pc;
            return pcTweener;
        }

        /// <summary>
        /// 把动画添加到动画列队中
        /// </summary>
        /// <param name="sq"></param>
        /// <param name="tw"></param>
        public static void DoAddTweenerToSequeue(Sequence sq, Tweener tw)
        {
            // Takes the raw DOTween objects rather than wrappers, so callers pass m_Sequence and
            // m_pcTweener. Append runs tw after everything already in the sequence, and tw is then
            // controlled through the sequence.
            sq.Append(tw);
        }

        /// <summary>
        /// 改变X轴缩放
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="overshoot"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScaleX_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, float overshoot, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // overshoot goes to SetEase and is used by Back and Elastic eases. Complete and Rewind
            // may be null, which leaves the callback unset. The tween is built paused and kept
            // alive for replay.
            var pc = tr.DOScaleX(endValue, duration).SetEase(ease, overshoot).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 改变Y轴缩放
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="overshoot"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScaleY_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, float overshoot, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // Y-axis twin of DOScaleX_Pause_NotAutoKill. OnRewind fires when the tween is rewound,
            // for example when played backwards to its start.
            var pc = tr.DOScaleY(endValue, duration).SetEase(ease, overshoot).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 改变大小
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOScale_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // Uniform scale, paused and kept alive, so PlayForward and playing backwards can
            // toggle it open and closed repeatedly.
            var pc = tr.DOScale(endValue, duration).SetEase(ease).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置Y移动效果
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOLocalMoveY_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // endValue is the absolute local Y. The paused, non-auto-killed tween can be replayed
            // forward and back.
            var pc = tr.DOLocalMoveY(endValue, duration).SetEase(ease).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置移动效果
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener DOMoveX_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // Moves world X only, paused and kept alive like the other _Pause_NotAutoKill
            // builders.
            var pc = tr.DOMoveX(endValue, duration).SetEase(ease).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置移动动画
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="ease"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        public static OBVOLIXDoTweenAgent_Tweener DOMoveY_Pause_NotAutoKill(Transform tr, float endValue, float duration, Ease ease, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // Moves world Y only, paused and kept alive; the callbacks are optional.
            var pc = tr.DOMoveY(endValue, duration).SetEase(ease).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置自动变化
        /// </summary>
        /// <param name="getter"></param>
        /// <param name="setter"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        /// <param name="Complete"></param>
        /// <param name="Rewind"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener To_Pause_NotAutoKill(DG.Tweening.Core.DOGetter<System.Single> getter, DG.Tweening.Core.DOSetter<System.Single> setter, System.Single endValue, float duration, TweenCallback Complete = null, TweenCallback Rewind = null)
        {
            // Generic float tween, paused and not auto-killed. The getter is read when the tween
            // first starts, not when it is built.
            var pc = DOTween.To(getter, setter, endValue, duration).Pause().SetAutoKill(false).OnComplete(Complete).OnRewind(Rewind);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener.m_pcTweener = pc;
            return pcTweener;
        }

        /// <summary>
        /// 设置延时
        /// </summary>
        /// <param name="pcTweener"></param>
        /// <param name="fDelaySec"></param>
        /// <returns></returns>
        public static OBVOLIXDoTweenAgent_Tweener Delay(Tweener pcTweener, float fDelaySec)
        {
            // SetDelay returns the same tween it was called on, so no new tween is created.
            var pc = pcTweener.SetDelay(fDelaySec);
            if (pc == null)
            {
                return null;
            }
            // The new wrapper shares its tween with any wrapper the caller already holds, so
            // pausing or killing through either one affects both.
            OBVOLIXDoTweenAgent_Tweener pcTweener2 = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener2.m_pcTweener = pc;
            return pcTweener2;
        }

        /// <summary>
        /// 播放Ui位置偏移
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="endPos"></param>
        public static OBVOLIXDoTweenAgent_Tweener DoAnchoredMove(RectTransform tr, Vector2 endPos, float duration)
        {
            // DOAnchorPos tweens anchoredPosition, so endPos is measured from the anchors, not
            // from the parent's origin.
            Tweener pcTweener = tr.DOAnchorPos(endPos, duration);
            if (pcTweener == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pcTweener2 = new OBVOLIXDoTweenAgent_Tweener();
            pcTweener2.m_pcTweener = pcTweener;
            return pcTweener2;
        }

        /// <summary>
        /// 改变颜色
        /// </summary>
        /// <param name="image"></param>
        /// <param name="endColor"></param>
        /// <param name="duration"></param>
        public static OBVOLIXDoTweenAgent_Tweener DOColor(Image image, Color endColor, float duration)
        {
            // Tweens the full Image color including alpha, unlike DOFade, which changes only
            // alpha.
            var pc = image.DOColor(endColor, duration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pc2 = new OBVOLIXDoTweenAgent_Tweener();
            pc2.m_pcTweener = pc;
            return pc2;
        }

        /// <summary>
        /// 改变材质
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="value"></param>
        /// <param name="endValue"></param>
        /// <param name="duration"></param>
        public static OBVOLIXDoTweenAgent_Tweener DOFloat(Material mat, string value, float endValue, float duration)
        {
            // The property name is the second argument here but the end value comes first in
            // DOTween's DOFloat, so value must name a float property of the material's shader.
            var pc = mat.DOFloat(endValue, value, duration);
            if (pc == null)
            {
                return null;
            }
            OBVOLIXDoTweenAgent_Tweener pc2 = new OBVOLIXDoTweenAgent_Tweener();
            pc2.m_pcTweener = pc;
            return pc2;
        }
    }


}
