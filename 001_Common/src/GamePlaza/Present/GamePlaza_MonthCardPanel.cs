/*
 * Drives the month card window: while enabled it listens for server month card info, diamond
 * changes and the escape event, and each info reply rebuilds the single action button through
 * InitShowMonthCaerd. That method picks one of three button states from remaining days and today's
 * availability: claim today's reward, buy with diamonds, or pay money when the player holds fewer
 * than 120 diamonds. Buying sends the buy request and then asks for fresh card info, whose reply
 * runs InitShowMonthCaerd again. The pay-money path starts a shop purchase of the 12-money diamond
 * item, and a later gain of exactly 120 diamonds completes the month card purchase.
 */
using Common.Logic;
using GamePlaza.Logic;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{

    /// <summary>
    /// 月卡界面
    /// </summary>
    public class GamePlaza_MonthCardPanel : Common.Present.Common_UIWindowBase
    {
        /// <summary>
        /// Last card info received from the server; InitShowMonthCaerd reads it, so it must be set
        /// before that method is called.
        /// </summary>
        public MonthCardInfo m_pcMonthCardInfo;
        private Text m_pcRemainDaysText;

        private Button m_pcWelfareGotBtn;
        private Button m_pcBuyMonthCardBtn;
        private Button m_pcYilingquBtn;
        private Transform m_pcYiLingQuBtn;
        private Transform m_pcMonthCardText;
        private Button m_pcPayMoneyBuyBtn;
        private bool m_ifpayclick = false;
        private Button m_pcExitBtn;

        void Awake()
        {
            // Paths are relative to this panel; if a child is missing, Find returns null and the
            // GetComponent call throws.
            m_pcBuyMonthCardBtn = transform.Find("TransparentBg/BuyBtn").GetComponent<Button>();
            m_pcMonthCardText = transform.Find("TransparentBg/Text");

            m_pcYilingquBtn = transform.Find("TransparentBg/Yiling").GetComponent<Button>();

            m_pcExitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();

        }

        void OnEnable()
        {
            // Every listener added here is removed in OnDisable with the same handler, so each
            // enable and disable pair leaves no registration behind.
            Common.Logic.Common_GameEvent.AddListener((int)Common.Logic.EGameEvent.eGameEvent_MS_DiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common.Logic.Common_GameEvent.AddListener((int)Common.Logic.EGameEvent.eGameEvent_SC_MonthCardInfoRet, OnGamePlazaEvent_GameClientAskMonthCardInfosRet);
            //  月卡监听游戏的退出事件
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_pcExitBtn.onClick.AddListener(OnClick_BackBtn);
        }

        void OnDisable()
        {
            Common.Logic.Common_GameEvent.RemoveListener((int)Common.Logic.EGameEvent.eGameEvent_MS_DiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common.Logic.Common_GameEvent.RemoveListener((int)Common.Logic.EGameEvent.eGameEvent_SC_MonthCardInfoRet, OnGamePlazaEvent_GameClientAskMonthCardInfosRet);
            //   月卡监听游戏的退出事件
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            // Cleared on close so a shop purchase started from this window is no longer flagged
            // once the window is gone.
            Common.Logic.Common_MainLogic.bIfShowGotGold = false;
            m_pcExitBtn.onClick.RemoveListener(OnClick_BackBtn);
        }

        /// <summary>
        /// 月卡界面监听游戏的退出事件
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // Escape closes the panel only when the event does not mean leaving the app.
            if (!IfEscapeAPP) OnClick_BackBtn();
        }

        //添加监听钻石更改的事件
        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cData)
        {
            // The cast expects this event to carry CGameEventData_ChangeGold. Only a gain of
            // exactly 120, the same price OnClick_PayMoneyBuy checks, buys the card: +120 buys,
            // +100 or +121 does nothing.
            if (((CGameEventData_ChangeGold)cData).AddGold == 120)
            {
                OnClick_BuyMonthCardBtn();
            }
        }

        void OnClick_PayMoneyBuy()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // With 120 or more diamonds the card is bought directly; otherwise diamonds are bought
            // first.
            if (Common.Logic.Common_MainLogic.SelfUser.Diamond >= 120)
            {
                OnClick_BuyMonthCardBtn();
            }
            else
            {
                ShopItemiInfo shopItemIndex = null;
                List<ShopItemiInfo> m_pkShopItemInfos = GamePlaza_MainLogic.Instance.shopItemInfo;
                // If several diamond items cost 12 the last one is kept; if none match,
                // shopItemIndex stays null.
                for (int i = 0; i < m_pkShopItemInfos.Count; i++)
                {
                    if (m_pkShopItemInfos[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond && m_pkShopItemInfos[i].n32MoneyRequire == 12)
                    {
                        shopItemIndex = m_pkShopItemInfos[i];
                    }
                }
                // A new Common_ShopPanel component is added to this object on each call, and the
                // flag set next is cleared again by OnClick_BuyMonthCardBtn or OnDisable.
                shopPanel = this.gameObject.AddComponent<Common.Present.Common_ShopPanel>();
                Common.Logic.Common_MainLogic.bIfShowGotGold = true;
                shopPanel.OnClick_BuyShopBtn(shopItemIndex);
            }
        }

        //监听服务器发送的月卡信息
        void OnGamePlazaEvent_GameClientAskMonthCardInfosRet(CGameEventDataBase cData)
        {
            // The cast expects this event to carry a MonthCardInfo payload.
            Common.Logic.CGameEventData<Common.Logic.MonthCardInfo> CData = (Common.Logic.CGameEventData<Common.Logic.MonthCardInfo>)cData;
            m_pcMonthCardInfo = CData.value;
            InitShowMonthCaerd();
        }
        //加载月卡信息
        public void InitShowMonthCaerd()
        {
            // All three labels are hidden and all listeners removed first, so repeated refreshes
            // neither stack listeners nor show two labels.
            this.m_pcBuyMonthCardBtn.transform.Find("lingqu").gameObject.SetActive(false);
            this.m_pcBuyMonthCardBtn.transform.Find("yuan").gameObject.SetActive(false);
            this.m_pcBuyMonthCardBtn.transform.Find("diamond").gameObject.SetActive(false);
            m_pcBuyMonthCardBtn.onClick.RemoveAllListeners();
            // Example: 5 days and available shows claim; 0 days and unavailable shows a buy
            // option; 5 days already claimed today, or 0 days yet available, hides the button.
            if (m_pcMonthCardInfo.n32RemainDays > 0 && m_pcMonthCardInfo.bIfTodayAvailble)
            {
                //领取奖励
                this.m_pcBuyMonthCardBtn.transform.Find("lingqu").gameObject.SetActive(true);
                m_pcBuyMonthCardBtn.onClick.AddListener(() => { OnClick_WelfareGotBtn(); });
            }
            else if (m_pcMonthCardInfo.n32RemainDays <= 0 && !m_pcMonthCardInfo.bIfTodayAvailble)
            {
                // The balance is read at refresh time, so the label follows the current diamond
                // count.
                if (Common.Logic.Common_MainLogic.SelfUser.Diamond < 120)
                {
                    this.m_pcBuyMonthCardBtn.transform.Find("yuan").gameObject.SetActive(true);
                    m_pcBuyMonthCardBtn.onClick.AddListener(() => { OnClick_PayMoneyBuy(); });
                }
                else
                {
                    this.m_pcBuyMonthCardBtn.transform.Find("diamond").gameObject.SetActive(true);
                    m_pcBuyMonthCardBtn.onClick.AddListener(() => { OnClick_BuyMonthCardBtn(); });
                }
            }
            else
            {
                m_pcBuyMonthCardBtn.gameObject.SetActive(false);

            }
            if (m_pcMonthCardText != null)
            {
                Text Text = m_pcMonthCardText.GetComponent<Text>();
                // Only exactly zero shows the activation text; any other value, negative included,
                // prints the count.
                if (m_pcMonthCardInfo.n32RemainDays == 0)//判断月卡是是否激活
                {
                    Text.text = "激活后立即生效，有效期30天";
                }
                else
                {
                    Text.text = "当前您的月卡还剩余天数：" + m_pcMonthCardInfo.n32RemainDays;
                }
            }
            // The claimed marker shows exactly when the action button is inactive in the
            // hierarchy.
            m_pcYilingquBtn.gameObject.SetActive(!(m_pcBuyMonthCardBtn.gameObject.activeInHierarchy));
        }
        //领取月卡奖励
        void OnClick_WelfareGotBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_GotMonthCardAward(EWelfareCardType.eWelfareCardType_Month);
            // The panel closes right after sending the claim, without waiting for a reply.
            OnClick_BackBtn();
        }
        //购买月卡
        void OnClick_BuyMonthCardBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyMonthCard(EWelfareCardType.eWelfareCardType_Month);
            // Asking for card info right after buying makes the reply refresh the button through
            // InitShowMonthCaerd.
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_MonthCardInfo(EWelfareCardType.eWelfareCardType_Month);
            Common.Logic.Common_MainLogic.bIfShowGotGold = false;
        }
        private float timer = 0;
        private Common.Present.Common_ShopPanel shopPanel;
    }
}
