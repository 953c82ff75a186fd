/*
 * Shows a first-purchase offer. The get button is enabled only while the user's n32Payment is zero
 * or less, and a click buys the shop's diamond item with an item count of 10 through a shop panel
 * component that is added on demand. A diamond-change event that adds exactly 10 shows a tip and
 * closes the window.
 */
using System.Collections.Generic;
using Common.Logic;
using Common.Present;


using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    class GamePlaza_XRZX : Common_UIWindowBase
    {
        private Common_ShopPanel m_pcShopPanel;

        private void Awake()
        {
            transform.Find("close").GetComponent<Button>().onClick.AddListener(this.OnClick_BackBtn);

            Button btn = transform.Find("BG/GetBtn").GetComponent<Button>();
            // Any payment above zero leaves the button disabled and without a click handler.
            btn.interactable = Common_MainLogic.SelfUser.n32Payment <= 0;

            if (btn.interactable)
            {
                btn.onClick.AddListener(OnClick_GetBtn);
            }
   
            // This listener is registered in Awake and removed only in OnDestroy, so it stays
            // active while the window is hidden.
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
        }

        private void OnDestroy()
        {
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
        }

        void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cData)
        {
            // The event data is cast without a check, so this event id must carry
            // CGameEventData_ChangeGold.
            if (((CGameEventData_ChangeGold)cData).AddGold == 10)
            {
                Common_TipsMgr.Instance.ShowFloatTips("感谢参与首充，道具请在邮件内查收");
                OnClick_BackBtn();
            }
        }

        void OnClick_GetBtn()
        {
            // Payment is checked again at click time; a user who has already paid gets a tip, and
            // the window closes.
            if (Common_MainLogic.SelfUser.n32Payment > 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("您已经领取过首充奖励，请在邮件内查收");
                OnClick_BackBtn();
                return;
            }

            // The shop panel component is added once and reused on later clicks.
            if (null == m_pcShopPanel)
            {
                m_pcShopPanel = transform.gameObject.AddComponent<Common_ShopPanel>();
            }

            List<ShopItemiInfo> m_pcShopList = Common_MainLogic.GamePlazaInstance.shopItemInfo;

            // Only the first matching item is bought; if none matches, the click does nothing.
            for (int i = 0; i < m_pcShopList.Count; i++)
            {
                if (m_pcShopList[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond && m_pcShopList[i].n64ItemNum == 10)
                {
                    m_pcShopPanel.OnClick_BuyShopBtn(m_pcShopList[i]);

                    return;
                }
            }
        }
    }
}
