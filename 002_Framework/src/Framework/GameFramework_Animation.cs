/*
 * Tweens one property of its object through the steps in vecList, using DOTween: position,
 * rotation, scale or CanvasGroup alpha, chosen by eAnimation. Awake records the starting
 * transform. Each OnEnable resets the transform and starts step 0, and each finished tween starts
 * the next step. After the last step the sequence restarts from the recorded values if loop is
 * set. OnDisable kills the running tween and restores the recorded values. timeList must have an
 * entry for every step index.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Framework
{
    public class GameFramework_Animation : MonoBehaviour
    {
        private Vector3 OriPos;
        private Quaternion OriEuler;
        private Vector3 OriScale;
        private CanvasGroup canvasGroup;
        public bool loop = true;

        public float delayTime;
        public Ease eEase = Ease.Linear;
        public EAnimation eAnimation;
        public List<Vector3> vecList;
        public List<float> timeList;
        private Tweener tweener;

        private bool firstPlay;
        void Awake()
        {
            firstPlay = true;

            OriPos = transform.localPosition;
            OriEuler = transform.localRotation;
            OriScale = transform.localScale;
            // The CanvasGroup is found or added only when eAnimation is Fade at Awake, and Init
            // and Play use it without a null check.
            if (eAnimation == EAnimation.EAnimation_Fade)
            {
                canvasGroup = transform.GetComponent<CanvasGroup>();
                if (canvasGroup == null)
                    canvasGroup = gameObject.AddComponent<CanvasGroup>();
            }
        }

        void OnEnable()
        {
            firstPlay = true;

            StartPlay();
        }

        void OnDisable()
        {
            if (tweener != null)
                tweener.Kill(false);

            Init();
        }

        void Init()
        {
            switch (eAnimation)
            {
                case EAnimation.EAnimation_Move:
                    transform.localPosition = OriPos;
                    break;
                case EAnimation.EAnimation_Rotate:
                    transform.localRotation = OriEuler;
                    break;
                case EAnimation.EAnimation_Scale:
                    transform.localScale = OriScale;
                    break;
                case EAnimation.EAnimation_Fade:
                    canvasGroup.alpha = 1;
                    break;
            }
        }

        void StartPlay()
        {
            Init();

            Play(0);
        }

        void Play(int step)
        {
            // An empty vecList never loops. Otherwise Init resets the transform before each pass,
            // so Move offsets do not add up across passes.
            if (step >= vecList.Count)
            {
                if (loop && vecList.Count > 0)
                    StartPlay();
            }
            else
            {
                if (tweener != null)
                    tweener.Kill(false);

                switch (eAnimation)
                {
                    case EAnimation.EAnimation_Move:
                        // Move steps are offsets from wherever the previous step ended. Rotate
                        // targets absolute Euler angles, and Scale and Fade read only the x
                        // component, as a uniform scale and an alpha.
                        tweener = transform.DOLocalMove(transform.localPosition + vecList[step], timeList[step]);
                        break;
                    case EAnimation.EAnimation_Rotate:
                        tweener = transform.DOLocalRotate(vecList[step], timeList[step]);
                        break;
                    case EAnimation.EAnimation_Scale:
                        tweener = transform.DOScale(vecList[step].x, timeList[step]);
                        break;
                    case EAnimation.EAnimation_Fade:
                        tweener = canvasGroup.DOFade(vecList[step].x, timeList[step]);
                        break;
                    default:
                        break;
                }

                tweener.OnComplete(() =>
                {
                    step++;

                    Play(step);
                }).SetEase(eEase);

                // The delay applies only to step 0 of the first pass after each enable, not to
                // later loops.
                if (firstPlay && step == 0 && delayTime > 0)
                {
                    tweener.SetDelay(delayTime);
                    firstPlay = false;
                }
            }
        }

    }
}
