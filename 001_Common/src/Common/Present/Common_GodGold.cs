/*
 * Shows a popup listing up to four gold awards, read from the shared list
 * Common_MainLogic.pcGotGoldDic. Awake plays the reward sound and finds the close button, the
 * Spine background and the four award slots. Each time the window is enabled, it plays the intro
 * animation and then loops the second one, fills the slots, and subscribes to four currency events
 * that refill them. Closing unsubscribes those events and resets the shared list to four zeros, so
 * the list must always hold at least four entries.
 */
using DG.Tweening;
using Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Common.Present
{
    class Common_GodGold : Common_UIWindowBase
    {
        Button m_pcCloseBtn;

        Spine.Unity.SkeletonGraphic m_cSpineBG;

        GameObject[] m_pcAwards;

        protected void Awake()
        {
            base.Awake();
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "GotGold.mp3");
            m_pcCloseBtn = transform.Find("Close").GetComponent<Button>();
            m_cSpineBG= transform.Find("BG").GetComponent<Spine.Unity.SkeletonGraphic>();
            // Slot i is the child named "Awards/i", and its index matches entry i of pcGotGoldDic.
            m_pcAwards = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                m_pcAwards[i] = transform.Find("Awards/" + i.ToString()).gameObject;
            }
        }

        protected void Start()
        {
            base.Start();
            m_pcCloseBtn.onClick.AddListener(OnClick_BackBtn);
        }

        private void OnEnable()
        {
            // An empty list closes the window at once through the close path. That path refills
            // the list with four zeros before refreshUI reads it, so every slot ends up hidden.
            if (Logic.Common_MainLogic.pcGotGoldDic.Count<=0) OnClick_BackBtn();
            m_cSpineBG.AnimationState.SetAnimation(0, "animation", false);
            // The delegate is declared as null first so the lambda can refer to itself and
            // unsubscribe. It then switches to the looping animation only after the first
            // completion, and no handler is left behind across later enables.
            Spine.AnimationState.TrackEntryDelegate act=null;
            act = (Spine.TrackEntry trackEntry) =>
             {
                 m_cSpineBG.AnimationState.SetAnimation(0, "animation2", true);
                 m_cSpineBG.AnimationState.Complete -= act;
                 act = null;
             };
            m_cSpineBG.AnimationState.Complete += act;

            refreshUI();

            Logic.Common_GameEvent.AddListener(Logic.EGameEvent.GE_POCKET_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.AddListener(Logic.EGameEvent.GE_DIAMOND_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.AddListener(Logic.EGameEvent.GE_SAFE_BOX_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.AddListener(Logic.EGameEvent.GE_FIRE_COIN_CHANGED, OnGameEvent_currencyChange);
        }

        void OnGameEvent_currencyChange(Logic.CGameEventDataBase cData)
        {          
            refreshUI();
        }

        private void refreshUI()
        {
            OBVOLIXDoTweenAgent.DOScale(transform.Find("Awards"), 1, 1, 1000f);
            for (int i = 0; i < 4; i++)
            {
                // Each slot is hidden before its count is checked, so a slot shown by an earlier
                // refresh does not stay visible once its count drops to zero.
                m_pcAwards[i].SetActive(false);
                if (Logic.Common_MainLogic.pcGotGoldDic[i] > 0)
                {
                    m_pcAwards[i].SetActive(true);
                    m_pcAwards[i].transform.Find("GoldNum").GetComponent<Text>().text = "X " + Framework_CUtils.BIgNumberToZHStr(Logic.Common_MainLogic.pcGotGoldDic[i], true);
                }
            }
        }

        protected override void OnClick_BackBtn()
        {
            base.OnClick_BackBtn();

            Logic.Common_GameEvent.RemoveListener(Logic.EGameEvent.GE_POCKET_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.RemoveListener(Logic.EGameEvent.GE_DIAMOND_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.RemoveListener(Logic.EGameEvent.GE_SAFE_BOX_CHANGED, OnGameEvent_currencyChange);
            Logic.Common_GameEvent.RemoveListener(Logic.EGameEvent.GE_FIRE_COIN_CHANGED, OnGameEvent_currencyChange);
            // Clearing the list stops the next opening from showing the same awards, and keeps the
            // four entries that refreshUI indexes.
            Logic.Common_MainLogic.pcGotGoldDic = new List<long> { 0, 0, 0, 0 };
            m_cSpineBG.AnimationState.SetAnimation(0, "animation", false);
        }
    }
}
