/*
 * Shows a payment-channel picker for one shop item: the caller assigns shopItemiInfo, then initUI
 * writes the price into both channel labels and wires the buttons. The WeChat button sends a buy
 * request through the plaza logic, while the AliPay button hands only the item ID to AliPay_Pay.
 * Either payment button then closes the window through OnClick_BackBtn, just as the Close button
 * does.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;

namespace Common.Present
{
    internal class Common_ShopPayTypePanel : Common_UIWindowBase
    {
        private ShopItemiInfo m_pcShopItem;
        public ShopItemiInfo shopItemiInfo
        {
            get { return m_pcShopItem; }
            set { m_pcShopItem = value; }
        }
        public void initUI()
        {
            // Requires shopItemiInfo to be assigned first; both channel labels show the same
            // n32MoneyRequire amount. The window is kept between openings, so each call replaces
            // the buttons' listeners.
            transform.Find("Panel/Wechat/Text").GetComponent<Text>().text = "金额：" + shopItemiInfo.n32MoneyRequire + "元";
            transform.Find("Panel/AliPay/Text").GetComponent<Text>().text = "金额：" + shopItemiInfo.n32MoneyRequire + "元";
            transform.Find("Panel/Close").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("Panel/Wechat").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("Panel/AliPay").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("Panel/Close").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            transform.Find("Panel/Wechat").GetComponent<Button>().onClick.AddListener(() => 
            {
                Debug.Log("weichat pay:" + shopItemiInfo.n32MoneyRequire);
                // Always buys quantity 1, and a new GUID is made on each click, so two clicks send
                // two requests with different identifiers; "N" formats it as 32 hex digits without
                // hyphens.
                Common_MainLogic.GamePlazaInstance. OnUIAsk_BuyShopItem(Framework.Framework_Entry.ProductID,shopItemiInfo.n32ItemID, 1, EPayCate.ePayCate_WeiXin, System.Guid.NewGuid().ToString("N"));
                OnClick_BackBtn();
            });
            transform.Find("Panel/AliPay").GetComponent<Button>().onClick.AddListener(() =>
            {
                Debug.Log("alipay pay:" + shopItemiInfo.n32MoneyRequire);
                Common_MainLogic.GamePlazaInstance.AliPay_Pay(shopItemiInfo.n32ItemID);
                OnClick_BackBtn();
            });
        }
    }
}
