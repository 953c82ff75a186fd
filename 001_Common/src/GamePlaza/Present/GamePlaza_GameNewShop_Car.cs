/*
 * Shows a purchase window for one shop item that offers several price options, each priced in
 * diamonds (price type 2) or in gold (any other type). The caller sets CurShopItem and then calls
 * initUI, which picks a default option, rebuilds one toggle per option in a shared ToggleGroup and
 * fills in the total through UISetAllPrice. UISetAllPrice runs again on each toggle selection and
 * on every gold or diamond change event. It shows the buy button or the top-up button depending on
 * whether the balance covers the selected price. Buying sends the selected option's ids, count and
 * price to the main logic, and a purchase success event closes the window.
 */
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    class GamePlaza_GameNewShop_Car : Common_UIWindowBase
    {
        private Transform m_pcPriceListContent;
        private Button m_pcBuyBtn;
        private Button m_pcPayBtn;

        /// <summary>
        /// Index into all the parallel ShopItem_* lists for the currently selected option; initUI,
        /// UISetAllPrice and OnClick_BuyBtn all read it.
        /// </summary>
        private int m_pCurPriceID;
        private NewShopGoodItem m_pcCurShopItem;
        public NewShopGoodItem CurShopItem
        {
            set { m_pcCurShopItem = value; }
        }

        /// <summary>
        /// Caches the buttons and the list container once; initUI relies on m_pcBuyBtn and
        /// m_pcPriceListContent, so it must run after this.
        /// </summary>
        void Awake()
        {
            transform.Find("BackGround/CloseBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            
            //兑换按钮
            m_pcBuyBtn = transform.Find("BackGround/BuyBtn").GetComponent<Button>();
            m_pcBuyBtn.onClick.AddListener(OnClick_BuyBtn);
            
            //充值按钮
            m_pcPayBtn = transform.Find("BackGround/PayBtn").GetComponent<Button>();
            m_pcPayBtn.onClick.AddListener(()=> { GamePlaza_Function.OpenShopPanel(EShopPanelType.eShopPanelType_Dia);});
            
            //时长列表
            m_pcPriceListContent = transform.Find("BackGround/BuyItemBG/PriceList/Viewport/Content");
        }

        /// <summary>
        /// Requires CurShopItem to be set and its ShopItem_* lists to share one length, since each
        /// index is read from all of them.
        /// </summary>
        public void initUI()
        {
            //默认选中能进的价格
            m_pCurPriceID = 0;
            // Scans from the last option down and keeps the first one the matching balance can
            // pay, which is the highest-index affordable option; if none is affordable the index
            // stays 0. Example: gold prices 100, 500, 1000 with 600 gold checks 1000 (too much),
            // then 500, and selects index 1.
            for (int curID = m_pcCurShopItem.ShopItem_Price.Count - 1; curID >= 0; curID--)
            {
                long length = Common_MainLogic.SelfUser.Gold;
                if (m_pcCurShopItem.ShopItem_PriceType[curID] == 2)
                {
                    length = Common_MainLogic.SelfUser.Diamond;
                }
                if (m_pcCurShopItem.ShopItem_Price[curID] <= length)
                {
                    m_pCurPriceID = curID;
                    break;
                }
            }
            
            // Destroy is deferred to the end of the frame, so childCount does not shrink during
            // this loop and every index stays valid.
            for (int i = 0; i < m_pcPriceListContent.childCount; ++i)
            {
                Destroy(m_pcPriceListContent.GetChild(i).gameObject);
            }

            //商品名字
            transform.Find("BackGround/BuyItemBG/ItemTitle").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Name;
            //商品皮肤
            transform.Find("BackGround/BuyItemBG/ItemBG/ItemImg").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", m_pcCurShopItem.ShopItem_Skin);
            // Fills in the total and the buy/top-up state for the default option here, because
            // setting isOn below happens before the listener is attached and does not reach
            // UISetAllPrice.
            UISetAllPrice();
            
            for (var i = 0; i < m_pcCurShopItem.ShopItem_Price.Count; i++)
            {
                //克隆出一个价格项，并添加到列表中
                GameObject priceItem = GameObject.Instantiate(Framework.Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "GamePlaza_GameNewShop_Car_PriceItem")) as GameObject;

                // SetParent keeps the world transform by default, so the local position, scale and
                // rotation are reset afterwards to lay the item out inside the list.
                priceItem.transform.SetParent(m_pcPriceListContent);
                priceItem.transform.GetComponent<RectTransform>().localPosition = Vector3.zero;
                priceItem.transform.localScale = Vector3.one;
                priceItem.transform.localEulerAngles = Vector3.zero;
                // Joining the container's ToggleGroup makes the options mutually exclusive.
                priceItem.GetComponent<Toggle>().group = m_pcPriceListContent.GetComponent<ToggleGroup>();

                if (i == m_pCurPriceID)
                {
                    priceItem.GetComponent<Toggle>().isOn = true;
                }

                if (m_pcCurShopItem.ShopItem_ItemNum[i] <= 1)
                {
                    // A count of at most one shows the duration text; larger counts show the count
                    // with a unit suffix instead. The unchecked and the checked layouts both get
                    // the same text.
                    priceItem.transform.Find("BackGround/Days").GetComponent<Text>().text = priceItem.transform.Find("CheckMark/Days").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_PriceDays[i];
                }
                else
                {
                    priceItem.transform.Find("BackGround/Days").GetComponent<Text>().text = priceItem.transform.Find("CheckMark/Days").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_ItemNum[i] + "个";
                }

                priceItem.transform.Find("BackGround/Price").GetComponent<Text>().text = priceItem.transform.Find("CheckMark/Price").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Price[i].ToString();
                
                if (m_pcCurShopItem.ShopItem_PriceType[i] == 2)
                {
                    priceItem.transform.Find("BackGround/Price/PriceType").GetComponent<Image>().sprite = priceItem.transform.Find("CheckMark/Price/PriceType").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_ZuanShi");
                }
                else
                {
                    priceItem.transform.Find("BackGround/Price/PriceType").GetComponent<Image>().sprite = priceItem.transform.Find("CheckMark/Price/PriceType").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_JInDou");
                }

                // A for-loop variable is shared across iterations in C#, so each listener captures
                // its own copy; without it every toggle would read the final i, which is past the
                // end of the lists.
                var index = i;
                priceItem.GetComponent<Toggle>().onValueChanged.AddListener((bool bol) =>
                {
                    // Only the toggle being switched on updates the selection; the one the group
                    // switches off is ignored.
                    if (bol)
                    {
                        m_pCurPriceID = index;
                        UISetAllPrice();
                    }
                });
            }
        }


        /// <summary>
        /// Shows the selected option's price and currency icon; the top-up button is the default
        /// and is swapped for the buy button only when the matching balance is at least the price.
        /// </summary>
        private void UISetAllPrice()
        {
            transform.Find("BackGround/AllPrice").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Price[m_pCurPriceID].ToString();
            m_pcBuyBtn.gameObject.SetActive(false);
            m_pcPayBtn.gameObject.SetActive(true);
            if (m_pcCurShopItem.ShopItem_PriceType[m_pCurPriceID] == 2)
            {
                transform.Find("BackGround/AllPriceType").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_ZuanShi");
                if (Common_MainLogic.SelfUser.Diamond >= m_pcCurShopItem.ShopItem_Price[m_pCurPriceID])
                {
                    m_pcBuyBtn.gameObject.SetActive(true);
                    m_pcPayBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                transform.Find("BackGround/AllPriceType").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_JInDou");
                if (Common_MainLogic.SelfUser.Gold >= m_pcCurShopItem.ShopItem_Price[m_pCurPriceID])
                {
                    m_pcBuyBtn.gameObject.SetActive(true);
                    m_pcPayBtn.gameObject.SetActive(false);
                }
            }
        }
        

        //确认兑换时长
        void OnClick_BuyBtn()
        {
            // With no item assigned there is nothing to buy, so a tip is shown and the window
            // closes.
            if (m_pcCurShopItem == null)
            {
                Common_TipsMgr.Instance.ShowFloatTips("请选择正确的商品信息");
                OnClick_BackBtn();
                return;
            }

            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Exactly one of gold or diamond carries the price, chosen by the option's price type;
            // the other stays 0.
            int gold = 0;
            int diamond = 0;
            if (m_pcCurShopItem.ShopItem_PriceType[m_pCurPriceID] == 2)
            {
                diamond = m_pcCurShopItem.ShopItem_Price[m_pCurPriceID];
            }
            else
            {
                gold = m_pcCurShopItem.ShopItem_Price[m_pCurPriceID];
            }

            GamePlaza_MainLogic.Instance.OnUIAsk_AskBuyCommodity(m_pcCurShopItem.ShopItem_BuyID[m_pCurPriceID],1, m_pcCurShopItem.ShopItem_ItemID[m_pCurPriceID], m_pcCurShopItem.ShopItem_ItemNum[m_pCurPriceID], gold, diamond);
        }








        /// <summary>
        /// Listeners are added on enable, and the same four are removed on disable, so hiding and
        /// re-showing the window does not register them twice.
        /// </summary>
        private void OnEnable()
        {
            CheckAddGameEventListener();
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void CheckAddGameEventListener()
        {
            {
                Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);//返回
                Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);//去充值
                Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccess);//兑换结果
                CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            }
        }

        private void CheckRemoveGameEventListener()
        {
            {
                Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccess);
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);
                CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            }
        }

        /// <summary>
        /// A false flag closes this window; a true flag is ignored here.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (IfEscapeAPP == false)
                OnClick_BackBtn();
        }

        /// <summary>
        /// Gold and diamond changes both arrive here, so the buy and top-up buttons follow the
        /// current balance.
        /// </summary>
        private void OnGamePlazaEvent_NotifyScoreChange(CGameEventDataBase cdata)
        {
            UISetAllPrice();
        }

        private void OnGameEvent_NewShopBuySuccess(CGameEventDataBase cData)
        {
            OnClick_BackBtn();
        }
    }
}
