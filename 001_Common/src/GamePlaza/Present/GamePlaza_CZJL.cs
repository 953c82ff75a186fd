/*
 * Window for a cumulative-payment reward: Awake shows the user's payment total against 3280 and
 * shows either the pay button (total below 3280) or the claim button (total at or above 3280 while
 * bifPaymentAward is false). Pay broadcasts an event that opens the diamond shop panel. Claim asks
 * GamePlaza_MainLogic for the award, and the award-success event then refreshes collection and
 * knapsack data and closes the window.
 */
using Common.Logic;
using Common.Present;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    class GamePlaza_CZJL : Common_UIWindowBase
    {
        private Button m_pcPayBtn;
        private Button m_pcGetBtn;

        void Awake()
        {
            this.transform.Find("Text").GetComponent<Text>().text= "累计充值：<color=#ffd25f>" + Common_MainLogic.SelfUser.n32Payment.ToString() + "/3280</color>";
            this.m_pcPayBtn = this.transform.Find("PayBtn").GetComponent<Button>();
            this.m_pcGetBtn = this.transform.Find("GetBtn").GetComponent<Button>();
            this.m_pcPayBtn.gameObject.SetActive(Common_MainLogic.SelfUser.n32Payment< 3280);
            // When the total has reached 3280 and bifPaymentAward is true, neither button is
            // shown.
            this.m_pcGetBtn.gameObject.SetActive(Common_MainLogic.SelfUser.n32Payment >= 3280 && !Common_MainLogic.SelfUser.bifPaymentAward);
            this.m_pcPayBtn.onClick.AddListener(OnClick_PayBtn);
            this.m_pcGetBtn.onClick.AddListener(OnClick_GetBtn);
            this.transform.Find("close").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            // Added here and removed in OnDestroy, so a destroyed window stops receiving the
            // award-success event.
            Common_GameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyAwardSucc, OnGameEvent_NotifyAwardSucc);
        }
        void OnDestroy()
        {
            Common_GameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyAwardSucc, OnGameEvent_NotifyAwardSucc);
        }

        void OnGameEvent_NotifyAwardSucc(CGameEventDataBase data)
        {
            Common_TipsMgr.Instance.ShowFloatTips("道具已经进入您的背包");
            GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
            GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
            OnClick_BackBtn();
        }
        void OnClick_PayBtn()
        {
            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
        }

        void OnClick_GetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Repeats the Awake condition against the current user state, which may have changed
            // since the window opened. If it no longer holds, the button is hidden and a tip is
            // shown instead.
            if (Common_MainLogic.SelfUser.n32Payment >= 3280 && !Common_MainLogic.SelfUser.bifPaymentAward)
            {
                GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskPayAwards();
            }
            else
            {
                this.m_pcGetBtn.gameObject.SetActive(false);
                Common_TipsMgr.Instance.ShowFloatTips("您已经领取过奖励");
            }
        }
    }
}
