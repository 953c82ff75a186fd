/*
 * Lets a returning player claim a reward. The get button sends the claim only while the user's
 * return-award flag is set; the success event then shows a tip, refreshes collection info and
 * closes the window.
 */
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    /// <summary>
    /// 玩家回归奖
    /// </summary>
    class GamePlaza_ReturnAward : Common_UIWindowBase
    {
        private Button m_pcGetBtn;

        void Awake()
        {
            m_pcGetBtn = transform.Find("GetBtn").GetComponent<Button>();
            m_pcGetBtn.onClick.AddListener(OnClick_GetBtn);

            // Subscribed in Awake and removed in OnDestroy, so the success event is handled for
            // the window's whole lifetime, even while it is hidden.
            Common_GameEvent.AddListener(EGameEvent.EGameEvent_ReturnAwardSucc, OnGameEvent_ReturnAwardSucc);
        }

        void OnDestroy()
        {
            Common_GameEvent.RemoveListener(EGameEvent.EGameEvent_ReturnAwardSucc, OnGameEvent_ReturnAwardSucc);
        }

        /// <summary>
        /// 领取
        /// </summary>
        private void OnClick_GetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Collection and knapsack info are requested right after the claim. Without the flag,
            // a tip is shown and the window closes.
            if (Common_MainLogic.SelfUser.bIfReturnAward)
            {
                GamePlaza_MainLogic.Instance.OnUIAsk_AskReturnAward();

                GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();

                GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("不满足领取条件");
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// 领取成功
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_ReturnAwardSucc(CGameEventDataBase cData)
        {
            Common_TipsMgr.Instance.ShowFloatTips("道具已经进入您的背包");

            //刷新收藏
            GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();

            OnClick_BackBtn();
        }
    }
}
