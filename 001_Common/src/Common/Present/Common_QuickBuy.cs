/*
 * Offers a one-tap gold pack purchase. Awake builds a list of gold items sorted by ascending
 * amount, keeping only items whose diamond price exactly equals the size of some diamond item.
 * LoadPanel must run before any purchase, because it picks checkedShopItem from the room minimum
 * and the user's gold and fills in the labels. QuickPay buys the gold directly with diamonds or,
 * when diamonds are short, buys the matching diamond pack first. The event handlers, live between
 * OnEnable and OnDisable, finish the purchase when those diamonds arrive and close the panel when
 * gold is gained.
 */
using Framework;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using Common.Logic;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_QuickBuy : Common_UIWindowBase
    {
        List<ShopItemiInfo> m_pcshopItemInfo;

        ShopItemiInfo checkedShopItem;
        // 商店界面的代码
        Common_ShopPanel m_pcShopPanel;

        GoldRoomType m_pcGoldRoomInfo;
        public GoldRoomType GoldRoomInfo { get { return m_pcGoldRoomInfo; } set { m_pcGoldRoomInfo = value; } }
        
        private void Awake()
        {
            m_pcshopItemInfo = new List<ShopItemiInfo>();
            Button closeBtn=transform.Find("BG/Close")?.GetComponent<Button>();
            // Existing listeners are cleared so that clicking closes the panel and broadcasts
            // GE_BuyShopItemClose exactly once.
            closeBtn?.onClick.RemoveAllListeners();
            closeBtn?.onClick.AddListener(() => 
            {
                OnClick_BackBtn();
                CGameEvent.Broadcast(EGameEvent.GE_BuyShopItemClose);
            });
            // listElem holds the amount of every diamond item in the catalogue.
            List<long> listElem = new List<long>();

            for (int i = 0; i < Common_MainLogic.GamePlazaInstance.shopItemInfo.Count; i++)
            {
                if (Common_MainLogic.GamePlazaInstance.shopItemInfo[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond)
                {
                    listElem.Add(Common_MainLogic.GamePlazaInstance.shopItemInfo[i].n64ItemNum);
                }
            }

            for (int i = 0; i < Common_MainLogic.GamePlazaInstance.shopItemInfo.Count; i++)
            {
                // A gold item is kept only if some diamond item gives exactly its diamond price.
                // For example, a gold pack costing 60 diamonds stays only when a 60-diamond item
                // exists, so QuickPay has a diamond pack to buy when the user is short.
                if (Common_MainLogic.GamePlazaInstance.shopItemInfo[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Gold && listElem.Contains(Common_MainLogic.GamePlazaInstance.shopItemInfo[i].n32DiamondRequire))
                {
                    ShopItemiInfo newItem = Common_MainLogic.GamePlazaInstance.shopItemInfo[i];
                    bool resItem = false;
                    // Insertion sort: the item goes before the first entry with a larger amount.
                    // Amounts 100 and 300 plus a new 200 give 100, 200, 300, and equal amounts
                    // keep catalogue order.
                    for (int j = 0; j < m_pcshopItemInfo.Count; j++)
                    {
                        if (m_pcshopItemInfo[j].n64ItemNum > newItem.n64ItemNum)
                        {
                            m_pcshopItemInfo.Insert(j, newItem);
                            resItem = true;
                            break;
                        }
                    }
                    if (!resItem)
                    {
                        m_pcshopItemInfo.Add(newItem);
                    }
                }
            }

            // Clearing first ensures a click only runs QuickPay.
            transform.Find("Buy").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("Buy").GetComponent<Button>().onClick.AddListener(QuickPay);
        }

        private void OnEnable()
        {
            CheckAddGameEventListener();
        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
            // The flag that QuickPay may have set for the diamond route is cleared whenever the
            // panel goes away.
            Common_MainLogic.bIfShowGotGold = false;
        }
        void CheckAddGameEventListener()
        {
            Common_GameEvent.AddListener(EGameEvent.GE_POCKET_CHANGED, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.AddListener(EGameEvent.GE_DIAMOND_CHANGED, OnGamePlazaEvent_NotifyDiamondChange);
        }
        void CheckRemoveGameEventListener()
        {
            Common_GameEvent.RemoveListener(EGameEvent.GE_POCKET_CHANGED, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.RemoveListener(EGameEvent.GE_DIAMOND_CHANGED, OnGamePlazaEvent_NotifyDiamondChange);
        }
        private void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cData)
        {
            initUIText();
            // The event data is cast to CGameEventData_ChangeGold, and any positive gold gain,
            // such as the purchased pack, closes the panel.
            if (((CGameEventData_ChangeGold)cData).AddGold>0)
            {
                OnClick_BackBtn();
            }
        }
        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cData)
        {
            long num = ((CGameEventData_ChangeGold)cData).AddGold;
            initUIText();
            // When the diamonds added equal the chosen pack's price, the diamond pack bought in
            // QuickPay has arrived, so QuickPay runs again and re-checks the balance for the
            // direct purchase.
            if (num == checkedShopItem.n32DiamondRequire)
            {
                QuickPay();
            }
        }
        public void LoadPanel()
        {
            if (GoldRoomInfo == null)
            {
                // With no room assigned, the first room under key 9 of the TotalMJ list supplies
                // the minimum gold.
                GoldRoomInfo = Common_MainLogic.GamePlazaInstance.GoldRoomList[EGameKindID.eGameKindID_TotalMJ][9][0];
            }
            // Picks the smallest pack exceeding the shortfall; e.g. minimum 50000, holding 20000
            // needs a pack above 30000. If none is large enough, the largest pack is offered.
            bool found = false;
            for (int i = 0; i < m_pcshopItemInfo.Count; i++)
            {
                if (m_pcshopItemInfo[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Gold && GoldRoomInfo.GoldRoom_Low - Common_MainLogic.SelfUser.Gold < m_pcshopItemInfo[i].n64ItemNum)
                {
                    checkedShopItem = m_pcshopItemInfo[i];
                    found = true;
                    break;
                }
            }
            if (!found && m_pcshopItemInfo.Count > 0)
            {
                checkedShopItem = m_pcshopItemInfo[m_pcshopItemInfo.Count - 1];
            }
            // The amount is shown in units of 10000 by integer division: 300000 shows as 30, and
            // 15000 shows as 1.
            transform.Find("Text").GetComponent<Text>().text = "量身推荐" + (checkedShopItem.n64ItemNum / 10000) + "万豆礼包"; ;
            transform.Find("GoldImg/Text").GetComponent<Text>().text = (checkedShopItem.n64ItemNum / 10000) + "万豆";

            initUIText();
        }

        private void initUIText()
        {
            // Both children are toggled by the same comparison, so exactly one of the diamond and
            // money labels is active.
            transform.Find("Buy/Text/Diamond").gameObject.SetActive(Common_MainLogic.SelfUser.Diamond >= checkedShopItem.n32DiamondRequire);
            transform.Find("Buy/Text/RMB").gameObject.SetActive(Common_MainLogic.SelfUser.Diamond < checkedShopItem.n32DiamondRequire);
            if (Common_MainLogic.SelfUser.Diamond >= checkedShopItem.n32DiamondRequire)
            {
                transform.Find("Buy/Text").GetComponent<Text>().text = checkedShopItem.n32DiamondRequire.ToString();
            }
            else
            {
                // The money price is the diamond price divided by 10, so 60 diamonds shows as
                // "6元".
                transform.Find("Buy/Text").GetComponent<Text>().text = (checkedShopItem.n32DiamondRequire / 10) + "元";
            }
            
        }

        private void QuickPay()
        {
            // The shop panel is added as a component on this object the first time a purchase
            // happens and reused afterwards.
            if (m_pcShopPanel==null) m_pcShopPanel = transform.gameObject.AddComponent<Common_ShopPanel>();
            if (Common_MainLogic.SelfUser.Diamond >= checkedShopItem.n32DiamondRequire)
            {
                Common_MainLogic.bIfShowGotGold = false;
                m_pcShopPanel.OnClick_BuyShopBtn(checkedShopItem);
            }
            else
            {
                // bIfShowGotGold is set only on the route that buys diamonds first. It is cleared
                // on the direct route and in OnDisable.
                Common_MainLogic.bIfShowGotGold = true;
                List<ShopItemiInfo> pcInfo = Common_MainLogic.GamePlazaInstance.shopItemInfo;
                for (int i = 0; i < pcInfo.Count; i++)
                {
                    // The diamond pack whose amount equals the gold pack's price is bought. The
                    // filter in Awake ensured such a pack existed when the list was built.
                    if (pcInfo[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond && pcInfo[i].n64ItemNum == checkedShopItem.n32DiamondRequire)
                    {
                        m_pcShopPanel.OnClick_BuyShopBtn(pcInfo[i]);
                        break;
                    }
                }
            }      
        }

        void CloseAndBroadcast()
        {
            OnClick_BackBtn();
            CGameEvent.Broadcast(EGameEvent.GE_BuyShopItemClose);
        }
    }
}
