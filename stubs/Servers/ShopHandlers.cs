// Stand-in for the game server and the web back end (neither is here): the shop part — the shop list,
// buying with diamonds, money orders (WeChat prepay, Alipay and channel orders over HTTP) that only the pay
// platform's own notice pays (NotifyPaid: the platforms are not here, so only a run calls it), the catalogue of
// the shipped commodity/item/collection.csv, bag and collections (worn, used), relief gold, coupons over HTTP,
// month card, first recharge and recharge reward, comeback reward.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Common.Logic;
using Framework;
using LitJson;

namespace StandIn.Servers
{
    public partial class CUser
    {
        /// <summary>Bag: item id → count.</summary>
        public readonly Dictionary<int, int> m_dictItems = new Dictionary<int, int>();
        /// <summary>Collections owned: id → end (unix seconds), 0 for good; everyone has the defaults 1-4.</summary>
        public readonly Dictionary<int, long> m_dictCollections = new Dictionary<int, long> { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 } };
        /// <summary>Collection worn, by its type (role, table, background).</summary>
        public readonly Dictionary<int, int> m_dictWorn = new Dictionary<int, int>();
        /// <summary>Diamonds bought with money, all told (the recharge reward asks 3280).</summary>
        public int m_n32Payment, m_n32AlmsTimes;
        public bool m_bPaymentAward, m_bReturnAward;
        public DateTime m_dtMonthCardEnd, m_dtMonthCardClaimed, m_dtAlmsDay;
        public readonly Dictionary<int, int> m_dictCouponsTaken = new Dictionary<int, int>();
        public readonly List<JsonData> m_listCouponRecords = new List<JsonData>();
    }

    public class CShopItem
    {
        public int m_n32ItemID, m_n32Money, m_n32Diamond;
        public EShopItemTypeID m_eType;
        public long m_n64Num;
    }

    /// <summary>A money order: paid only when its pay platform says so (StandInServer.NotifyPaid).</summary>
    public class COrder
    {
        public string m_strOrderID, m_strChannel;
        public CUser m_pcUser;
        public CShopItem m_pcItem;
        public bool m_bPaid;
    }

    public class CCoupon
    {
        public int m_n32ID, m_n32Price, m_n32Stock, m_n32Limit, m_n32Value;
        public CouponEffect m_eEffect;
        public string m_strTitle, m_strDes;
    }

    public partial class StandInState
    {
        public const int s_n32AlmsGold = 2000, s_n32AlmsTimes = 3, s_n32MonthCardPrice = 120, s_n32MonthCardGold = 5000, s_n32PaymentAwardNeed = 3280;

        /// <summary>The shop list: gold and corn for diamonds, diamonds for money (ids 9-16, the client's money packs).</summary>
        public readonly List<CShopItem> m_listShopItems = ShopItems();
        public readonly Dictionary<string, COrder> m_dictOrders = new Dictionary<string, COrder>();
        public readonly List<CCoupon> m_listCoupons = new List<CCoupon>
        {
            new CCoupon { m_n32ID = 1, m_strTitle = "10000金豆", m_strDes = "兑换后直接进入账户", m_n32Price = 10, m_n32Stock = 999, m_eEffect = CouponEffect.CouponEffect_Gold, m_n32Value = 10000 },
            new CCoupon { m_n32ID = 2, m_strTitle = "10元话费", m_strDes = "充值到填写的手机号", m_n32Price = 100, m_n32Stock = 50, m_n32Limit = 1, m_eEffect = CouponEffect.CouponEffect_PhoneBill },
            new CCoupon { m_n32ID = 3, m_strTitle = "充电宝", m_strDes = "寄到填写的地址", m_n32Price = 300, m_n32Stock = 10, m_n32Limit = 1, m_eEffect = CouponEffect.CouponEffect_Object },
        };
        public int m_n32NextOrderID = 1000001, m_n32NextRecordID = 1;

        static CSVTable s_pcCommodity, s_pcItem, s_pcCollection;
        public static CSVTable Commodity => s_pcCommodity ??= ReadCsv("commodity.csv");
        public static CSVTable Item => s_pcItem ??= ReadCsv("item.csv");
        public static CSVTable Collection => s_pcCollection ??= ReadCsv("collection.csv");

        static CSVTable ReadCsv(string strName)
        {
            return CSVHelper.ReadTextToCSVTable(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "Res", strName)));
        }

        /// <summary>The row of that id, or null.</summary>
        public static CSVLine Row(CSVTable pcTable, int n32ID)
        {
            try
            {
                return pcTable[n32ID.ToString()];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        static List<CShopItem> ShopItems()
        {
            var listItems = new List<CShopItem>();
            int[] arrn32Diamonds = { 10, 60, 120, 300, 680, 1280, 3280, 6480 }, arrn32Money = { 1, 6, 12, 30, 68, 128, 328, 648 };
            for (int i = 0; i < 8; i++)
            {
                listItems.Add(new CShopItem { m_n32ItemID = 1 + i, m_eType = EShopItemTypeID.eShopItemTypeID_Gold, m_n64Num = arrn32Diamonds[i] * (1000 + 10 * i), m_n32Diamond = arrn32Diamonds[i] });
                listItems.Add(new CShopItem { m_n32ItemID = 9 + i, m_eType = EShopItemTypeID.eShopItemTypeID_Diamond, m_n64Num = arrn32Diamonds[i], m_n32Money = arrn32Money[i] });
                if (i < 3)
                {
                    listItems.Add(new CShopItem { m_n32ItemID = 17 + i, m_eType = EShopItemTypeID.eShopItemTypeID_RoomCard, m_n64Num = arrn32Diamonds[i], m_n32Diamond = arrn32Diamonds[i] });
                }
            }
            return listItems;
        }

        public COrder NewOrder(CUser pcUser, CShopItem pcItem, string strChannel)
        {
            var pcOrder = new COrder { m_strOrderID = (m_n32NextOrderID++).ToString(), m_pcUser = pcUser, m_pcItem = pcItem, m_strChannel = strChannel };
            m_dictOrders[pcOrder.m_strOrderID] = pcOrder;
            StandInServer.Log("order " + pcOrder.m_strOrderID + " (" + strChannel + "): user " + pcUser.m_un32UserID + ", " + pcItem.m_n64Num + " diamonds for " + pcItem.m_n32Money + " yuan, waiting for the pay platform");
            return pcOrder;
        }
    }

    public static partial class StandInServer
    {
        const int s_n32AskBuyShopItem = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyShopItem;

        /// <summary>The pay platform's notice that an order was paid (WeChat, Alipay and the channels are not here,
        /// so only a run calls it): the diamonds are credited and the client told. False for an unknown or paid order.</summary>
        public static bool NotifyPaid(string strOrderID)
        {
            lock (s_pcLock)
            {
                COrder pcOrder;
                if (!State.m_dictOrders.TryGetValue(strOrderID, out pcOrder) || pcOrder.m_bPaid)
                {
                    return false;
                }
                pcOrder.m_bPaid = true;
                CUser pcUser = pcOrder.m_pcUser;
                pcUser.m_n32Payment += (int)pcOrder.m_pcItem.m_n64Num;
                AddDiamond(pcUser, pcOrder.m_pcItem.m_n64Num);
                SendPurchase(pcUser, pcOrder.m_pcItem);
                CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyPayment);
                pcMsg.Add((int)pcOrder.m_pcItem.m_n64Num);
                pcMsg.Add(pcUser.m_n32Payment);
                pcUser.m_pcSession?.Send(pcMsg);
                Log("order " + strOrderID + " paid");
                return true;
            }
        }

        // The tail of NotifyCSUserInfo: collections worn, comeback-award flag, recharge total, recharge-award flag.
        static void AddShopInfo(CMsg pcMsg, CUser pcUser)
        {
            AddWorn(pcMsg, pcUser);
            pcMsg.Add(pcUser.m_bReturnAward);
            pcMsg.Add(pcUser.m_n32Payment);
            pcMsg.Add((byte)(pcUser.m_bPaymentAward ? 1 : 0));
        }

        // Gold (40), diamond (41), corn (52) and coupon (135) changes: uint kind, int64 change, int64 now.
        static void SendChange(CUser pcUser, EMsgToGCFromCS eID, long n64Change, long n64Now)
        {
            CMsg pcMsg = NewMsg(eID);
            pcMsg.Add(0u);
            pcMsg.Add(n64Change);
            pcMsg.Add(n64Now);
            pcUser.m_pcSession?.Send(pcMsg);
        }

        static void AddGold(CUser pcUser, long n64Change)
        {
            pcUser.m_n64Gold += n64Change;
            SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyGoldChange, n64Change, pcUser.m_n64Gold);
            if (n64Change > 0)
            {
                RepayDebt(pcUser, n64Change);
            }
        }

        static void AddDiamond(CUser pcUser, long n64Change)
        {
            pcUser.m_un32Diamond = (uint)(pcUser.m_un32Diamond + n64Change);
            SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyDiamondChange, n64Change, pcUser.m_un32Diamond);
        }

        static void SendPurchase(CUser pcUser, CShopItem pcItem)
        {
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyPurchaseSuccess);
            pcMsg.Add(pcUser.m_un32UserID);
            pcMsg.Add((int)pcItem.m_eType);
            pcMsg.Add((int)pcItem.m_n64Num);
            pcUser.m_pcSession?.Send(pcMsg);
        }

        /// <summary>An item of item.csv into the bag: a currency to the purse, a collection (effect 2) owned for its
        /// time (INT_Value2 seconds, 0 for good) or longer, anything else counted in the bag.</summary>
        static void GiveItem(CUser pcUser, int n32ItemID, int n32Num)
        {
            CSVLine pcItem = StandInState.Row(StandInState.Item, n32ItemID);
            if (n32ItemID == 1)
            {
                AddGold(pcUser, n32Num);
            }
            else if (n32ItemID == 2)
            {
                AddDiamond(pcUser, n32Num);
            }
            else if (n32ItemID == 3)
            {
                pcUser.m_n32RoomCard += n32Num;
                SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyRoomCardChange, n32Num, pcUser.m_n32RoomCard);
            }
            else if (pcItem != null && pcItem["INT_Effect"] == "2")
            {
                int n32ID = int.Parse(pcItem["INT_Value1"]);
                long n64Seconds = long.Parse(pcItem["INT_Value2"]) * n32Num, n64Now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), n64End;
                if (!pcUser.m_dictCollections.TryGetValue(n32ID, out n64End) || n64End != 0)
                {
                    pcUser.m_dictCollections[n32ID] = n64Seconds == 0 ? 0 : Math.Max(n64End, n64Now) + n64Seconds;
                }
            }
            else
            {
                pcUser.m_dictItems.TryGetValue(n32ItemID, out int n32Had);
                pcUser.m_dictItems[n32ItemID] = n32Had + n32Num;
            }
        }

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskShopItemList)]
        static void OnAskShopItemList(CSession pcSession, CMsg pcMsg)
        {
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyShopItemList);
            pcRet.Add((uint)State.m_listShopItems.Count);
            foreach (CShopItem pcItem in State.m_listShopItems)
            {
                pcRet.Add(pcItem.m_n32ItemID);
                pcRet.Add((int)pcItem.m_eType);
                pcRet.Add(pcItem.m_n64Num);
                pcRet.Add(pcItem.m_n32Money);
                pcRet.Add(pcItem.m_n32Diamond);
            }
            pcSession.Send(pcRet);
        }

        // int32 item, int32 product, int32 count, int32 pay kind, string certificate. Diamonds cost money: WeChat gets
        // a prepay order (92) for its SDK, and nothing is credited until WeChat's notice; the rest cost diamonds.
        [OnMsg(s_n32AskBuyShopItem)]
        static void OnAskBuyShopItem(CSession pcSession, CMsg pcMsg)
        {
            int n32ItemID = pcMsg.GetInt32();
            pcMsg.GetInt32();
            int n32Num = pcMsg.GetInt32();
            var ePayCate = (EPayCate)pcMsg.GetInt32();
            CUser pcUser = pcSession.m_pcUser;
            CShopItem pcItem = State.m_listShopItems.Find(i => i.m_n32ItemID == n32ItemID);
            if (pcUser == null || pcItem == null || n32Num < 1)
            {
                SendAskRet(pcSession, s_n32AskBuyShopItem, (int)EErrorCode.eErrorCode_InvalidParam, "商品不存在");
                return;
            }
            if (pcItem.m_n32Money > 0)
            {
                if (ePayCate != EPayCate.ePayCate_WeiXin)
                {
                    SendAskRet(pcSession, s_n32AskBuyShopItem, (int)EErrorCode.eErrorCode_InvalidParam, "不支持的支付方式");
                    return;
                }
                COrder pcOrder = State.NewOrder(pcUser, pcItem, "WeiXin");
                CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyWeiXinPrepayInfo);
                pcRet.Add((uint)n32ItemID);
                foreach (string strText in new[] { "standin-wx-app", "standin-merchant", "wx" + pcOrder.m_strOrderID, "Sign=WXPay", State.NewCode(8), DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), CUtils.md5(pcOrder.m_strOrderID) })
                {
                    pcRet.AddStr(strText);
                }
                pcSession.Send(pcRet);
                return;
            }
            long n64Cost = (long)pcItem.m_n32Diamond * n32Num;
            if (pcUser.m_un32Diamond < n64Cost)
            {
                SendAskRet(pcSession, s_n32AskBuyShopItem, (int)EErrorCode.eErrorCode_PreconditionFail, "您的钻石不足，请充值");
                return;
            }
            AddDiamond(pcUser, -n64Cost);
            GiveItem(pcUser, pcItem.m_eType == EShopItemTypeID.eShopItemTypeID_Gold ? 1 : 3, (int)pcItem.m_n64Num * n32Num);
            SendPurchase(pcUser, pcItem);
        }

        // Apple's receipt can't be checked here (Apple is not here), so it grants nothing.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyShopItemFromIAP)]
        static void OnAskBuyShopItemFromIAP(CSession pcSession, CMsg pcMsg)
        {
            SendAskRet(pcSession, (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyShopItemFromIAP, (int)EErrorCode.eErrorCode_PreconditionFail, "支付凭证验证失败");
        }

        // The client's word that WeChat paid: the order is paid only by WeChat's own notice, so this changes nothing.
        [OnMsg((int)EMsgToGSFromGC.eMsgToGSFromGC_WXPayConfirmed)]
        static void OnWXPayConfirmed(CSession pcSession, CMsg pcMsg)
        {
            Log("WeChat pay confirmed by the client: " + pcMsg.GetStr() + " (waiting for WeChat's notice)");
        }

        static JsonData OrderByHttp(Dictionary<string, string> dictForm, string strChannel, bool bPayID)
        {
            dictForm.TryGetValue("goodsid", out string strItem);
            CUser pcUser = HttpUser(dictForm, null);
            CShopItem pcItem = State.m_listShopItems.Find(i => i.m_n32ItemID.ToString() == strItem && i.m_n32Money > 0);
            if (pcUser == null || pcItem == null)
            {
                return Reply(0, "订单获取失败", null);
            }
            COrder pcOrder = State.NewOrder(pcUser, pcItem, strChannel);
            JsonData jdData = "out_trade_no=" + pcOrder.m_strOrderID + "&total_amount=" + pcItem.m_n32Money + "&subject=" + pcItem.m_n64Num + "钻石";
            if (bPayID)
            {
                jdData = new JsonData();
                jdData["payid"] = int.Parse(pcOrder.m_strOrderID);
            }
            return Reply(1, "", jdData);
        }

        // goodsid, userid → an Alipay order string for the Alipay SDK.
        [OnHttp(nameof(Framework_GFConfig.s_szAlipayPayUrl))]
        static JsonData OnHttp_AlipayPay(Dictionary<string, string> dictForm)
        {
            return OrderByHttp(dictForm, "AliPay", false);
        }

        // goodsid, goodstype, goodsName, amount, userid, count[, new] → a pay id for the channel SDK.
        [OnHttp(nameof(Framework_GFConfig.s_szQudaoSdkPayUrl))]
        static JsonData OnHttp_QudaoSdkPay(Dictionary<string, string> dictForm)
        {
            return OrderByHttp(dictForm, "Qudao", true);
        }

        // yybpay: the YYB SDK's word that it was paid; only Tencent's servers could confirm it, and they are not here.
        [OnHttp(nameof(Framework_GFConfig.s_szYYBSdkPayUrl))]
        static JsonData OnHttp_YYBSdkPay(Dictionary<string, string> dictForm)
        {
            return Reply(0, "支付验证失败", null);
        }

        // Bag (133): int32 count, then item id and count each.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskKnapsackInfo)]
        static void OnAskKnapsackInfo(CSession pcSession, CMsg pcMsg)
        {
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotfyKnapsackInfo);
            pcRet.Add(pcSession.m_pcUser.m_dictItems.Count);
            foreach (KeyValuePair<int, int> kv in pcSession.m_pcUser.m_dictItems)
            {
                pcRet.Add(kv.Key);
                pcRet.Add(kv.Value);
            }
            pcSession.Send(pcRet);
        }

        // Collections (134): int32 count, then each (bool expired, id, seconds left or 0 for good, end, 0 when
        // expired); the ones worn.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCollectionInfo)]
        static void OnAskCollectionInfo(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            long n64Now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotfyCollectionInfo);
            pcRet.Add(pcUser.m_dictCollections.Count);
            foreach (KeyValuePair<int, long> kv in pcUser.m_dictCollections)
            {
                bool bExpired = kv.Value != 0 && kv.Value <= n64Now;
                pcRet.Add(bExpired);
                pcRet.Add(kv.Key);
                pcRet.Add((int)(kv.Value == 0 || bExpired ? 0 : kv.Value - n64Now));
                pcRet.Add(bExpired ? 0 : (int)kv.Value);
            }
            AddWorn(pcRet, pcUser);
            pcSession.Send(pcRet);
        }

        // Until another is worn, the user wears the default role of the user's sex (1 a man's, 2 a woman's).
        static void AddWorn(CMsg pcMsg, CUser pcUser)
        {
            pcUser.m_dictWorn.TryAdd((int)ShopItemTypeID.ShopItemTypeID_Juse, pcUser.m_bSex == 1 ? 1 : 2);
            pcMsg.Add(pcUser.m_dictWorn.Count);
            foreach (int n32ID in pcUser.m_dictWorn.Values)
            {
                pcMsg.Add(n32ID);
            }
        }

        // int32 collection id: worn if owned (and not run out), in place of the one of its type.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUseCollection)]
        static void OnAskUseCollection(CSession pcSession, CMsg pcMsg)
        {
            int n32ID = pcMsg.GetInt32();
            CSVLine pcRow = StandInState.Row(StandInState.Collection, n32ID);
            if (pcRow == null || !pcSession.m_pcUser.m_dictCollections.TryGetValue(n32ID, out long n64End) || n64End != 0 && n64End <= DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                SendAskRet(pcSession, (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskUseCollection, (int)EErrorCode.eErrorCode_PreconditionFail, "您还没有拥有该物品");
                return;
            }
            pcSession.m_pcUser.m_dictWorn[int.Parse(pcRow["INT_Type"])] = n32ID;
        }

        // buy id (commodity.csv), count, item id, item count, gold and diamond cost: priced from the server's own
        // table; AskRet 132 with code 0 is the success.
        [OnMsg((int)EProtocol.eProctocol_AskBuyCommodity)]
        static void OnAskBuyCommodity(CSession pcSession, CMsg pcMsg)
        {
            const int n32Ask = (int)EProtocol.eProctocol_AskBuyCommodity;
            CSVLine pcRow = StandInState.Row(StandInState.Commodity, pcMsg.GetInt32());
            int n32Num = pcMsg.GetInt32(), n32ItemID = pcMsg.GetInt32();
            CUser pcUser = pcSession.m_pcUser;
            if (pcRow == null || n32Num < 1 || pcRow["INT_ItemId"] != n32ItemID.ToString())
            {
                SendAskRet(pcSession, n32Ask, (int)EErrorCode.eErrorCode_InvalidParam, "商品信息有误");
                return;
            }
            long n64Gold = long.Parse(pcRow["INT_GoldCost"]) * n32Num, n64Diamond = long.Parse(pcRow["INT_DiamondCost"]) * n32Num;
            if (pcUser.m_n64Gold < n64Gold || pcUser.m_un32Diamond < n64Diamond)
            {
                SendAskRet(pcSession, n32Ask, (int)EErrorCode.eErrorCode_PreconditionFail, n64Gold > 0 ? "您的金豆不足" : "您的钻石不足，请充值");
                return;
            }
            if (n64Gold > 0)
            {
                AddGold(pcUser, -n64Gold);
            }
            if (n64Diamond > 0)
            {
                AddDiamond(pcUser, -n64Diamond);
            }
            GiveItem(pcUser, n32ItemID, int.Parse(pcRow["INT_ItemNum"]) * n32Num);
            SendAskRet(pcSession, n32Ask, 0, "");
        }

        // uint32 item, uint32 count: taken from the bag → NotifyUseItem (139); without them AskRet 136.
        [OnMsg((int)EProtocol.eProctocol_AskUseItem)]
        static void OnAskUseItem(CSession pcSession, CMsg pcMsg)
        {
            int n32ItemID = (int)pcMsg.GetUInt32(), n32Num = (int)pcMsg.GetUInt32();
            Dictionary<int, int> dictItems = pcSession.m_pcUser.m_dictItems;
            if (n32Num < 1 || !dictItems.TryGetValue(n32ItemID, out int n32Had) || n32Had < n32Num)
            {
                SendAskRet(pcSession, (int)EProtocol.eProctocol_AskUseItem, (int)EErrorCode.eErrorCode_PreconditionFail, "");
                return;
            }
            dictItems[n32ItemID] = n32Had - n32Num;
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyUseItem);
            pcRet.Add((uint)n32ItemID);
            pcRet.Add((uint)n32Num);
            pcSession.Send(pcRet);
        }

        // Relief gold: 2000 while the gold is under 2000, three times a day (the count is the server's).
        static int AlmsTimesToday(CUser pcUser)
        {
            if (pcUser.m_dtAlmsDay != DateTime.Today)
            {
                pcUser.m_dtAlmsDay = DateTime.Today;
                pcUser.m_n32AlmsTimes = 0;
            }
            return pcUser.m_n32AlmsTimes;
        }

        // → 59: uint32 0 if it can be taken now (else 1), taken today, left today.
        [OnMsg((int)EMsgToCSFromGC.eMsgToCSFromGC_AskGameUserAlmsBaseInfo)]
        static void OnAskAlmsBaseInfo(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Times = AlmsTimesToday(pcUser);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserAlmsBaseInfo);
            pcRet.Add(n32Times < StandInState.s_n32AlmsTimes && pcUser.m_n64Gold < StandInState.s_n32AlmsGold ? 0u : 1u);
            pcRet.Add((uint)n32Times);
            pcRet.Add((uint)(StandInState.s_n32AlmsTimes - n32Times));
            pcSession.Send(pcRet);
        }

        [OnMsg((int)EMsgToCSFromGC.eMsgToCSFromGC_AskGameUserAlmsAwards)]
        static void OnAskAlmsAwards(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (AlmsTimesToday(pcUser) >= StandInState.s_n32AlmsTimes || pcUser.m_n64Gold >= StandInState.s_n32AlmsGold)
            {
                SendAskRet(pcSession, (int)EMsgToCSFromGC.eMsgToCSFromGC_AskGameUserAlmsAwards, (int)EErrorCode.eErrorCode_PreconditionFail,
                    pcUser.m_n32AlmsTimes >= StandInState.s_n32AlmsTimes ? "今日救济金已领完" : "您的金豆充足，无需领取救济金");
                return;
            }
            pcUser.m_n32AlmsTimes++;
            AddGold(pcUser, StandInState.s_n32AlmsGold);
            pcSession.Send(NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserAlms));
        }

        // Month card (type 1; the week card is never sold): 42 = int32 type, int32 days left, bool claimable today.
        static void SendMonthCard(CSession pcSession, int n32Type)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Days = n32Type == (int)EWelfareCardType.eWelfareCardType_Month ? Math.Max(0, (pcUser.m_dtMonthCardEnd - DateTime.Today).Days) : 0;
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskMonthCardInfoRet);
            pcRet.Add(n32Type);
            pcRet.Add(n32Days);
            pcRet.Add(n32Days > 0 && pcUser.m_dtMonthCardClaimed != DateTime.Today);
            pcSession.Send(pcRet);
        }

        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskMonthCardInfo)]
        static void OnAskMonthCardInfo(CSession pcSession, CMsg pcMsg)
        {
            SendMonthCard(pcSession, (int)pcMsg.GetUInt32());
        }

        // 120 diamonds for 30 days, bought while none is running.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyMonthCard)]
        static void OnAskBuyMonthCard(CSession pcSession, CMsg pcMsg)
        {
            const int n32Ask = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskBuyMonthCard;
            CUser pcUser = pcSession.m_pcUser;
            string strRefused = pcMsg.GetUInt32() != (uint)EWelfareCardType.eWelfareCardType_Month ? "暂未开放" :
                pcUser.m_dtMonthCardEnd > DateTime.Today ? "您的月卡尚未到期" : pcUser.m_un32Diamond < StandInState.s_n32MonthCardPrice ? "您的钻石不足，请充值" : null;
            if (strRefused != null)
            {
                SendAskRet(pcSession, n32Ask, (int)EErrorCode.eErrorCode_PreconditionFail, strRefused);
                return;
            }
            AddDiamond(pcUser, -StandInState.s_n32MonthCardPrice);
            pcUser.m_dtMonthCardEnd = DateTime.Today.AddDays(30);
        }

        // The day's gold, once a day while the card runs.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskReceiveMonthCardAward)]
        static void OnAskReceiveMonthCardAward(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Type = (int)pcMsg.GetUInt32();
            if (n32Type != (int)EWelfareCardType.eWelfareCardType_Month || pcUser.m_dtMonthCardEnd <= DateTime.Today || pcUser.m_dtMonthCardClaimed == DateTime.Today)
            {
                SendAskRet(pcSession, (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskReceiveMonthCardAward, (int)EErrorCode.eErrorCode_PreconditionFail,
                    pcUser.m_dtMonthCardEnd <= DateTime.Today ? "您还没有月卡" : "今日已经领取过了");
                return;
            }
            pcUser.m_dtMonthCardClaimed = DateTime.Today;
            AddGold(pcUser, StandInState.s_n32MonthCardGold);
            SendMonthCard(pcSession, n32Type);
        }

        // Recharge reward: once 3280 diamonds were bought with money, a role for good (AskRet 138, code 0).
        [OnMsg((int)EProtocol.eProctocol_AskPayAwardID)]
        static void OnAskPayAward(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_n32Payment < StandInState.s_n32PaymentAwardNeed || pcUser.m_bPaymentAward)
            {
                SendAskRet(pcSession, (int)EProtocol.eProctocol_AskPayAwardID, (int)EErrorCode.eErrorCode_PreconditionFail, pcUser.m_bPaymentAward ? "您已经领取过奖励" : "累计充值未达到3280");
                return;
            }
            pcUser.m_bPaymentAward = true;
            GiveItem(pcUser, 8, 1);
            SendAskRet(pcSession, (int)EProtocol.eProctocol_AskPayAwardID, 0, "");
        }

        // Comeback reward for a user back after a long time (the flag): 5 universal cards (AskRet 137, code 0).
        [OnMsg((int)EProtocol.eProctocol_AskReturnAwardID)]
        static void OnAskReturnAward(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (!pcUser.m_bReturnAward)
            {
                SendAskRet(pcSession, (int)EProtocol.eProctocol_AskReturnAwardID, (int)EErrorCode.eErrorCode_PreconditionFail, "不满足领取条件");
                return;
            }
            pcUser.m_bReturnAward = false;
            GiveItem(pcUser, 16, 5);
            SendAskRet(pcSession, (int)EProtocol.eProctocol_AskReturnAwardID, 0, "");
        }

        // The user of a web request; with strSigned, sign must be md5(userid pwd strSigned), the password as the
        // client read it from the login answer (its closing 0 may stay on).
        static CUser HttpUser(Dictionary<string, string> dictForm, string strSigned)
        {
            dictForm.TryGetValue("userid", out string strUser);
            dictForm.TryGetValue("sign", out string strSign);
            CUser pcUser = uint.TryParse(strUser, out uint un32UserID) ? State.FindUserByID(un32UserID) : null;
            return pcUser != null && (strSigned == null || strSign == CUtils.md5(strUser + pcUser.m_strPwd + strSigned) || strSign == CUtils.md5(strUser + pcUser.m_strPwd + "\0" + strSigned)) ? pcUser : null;
        }

        // userid → the coupon goods: id, Title, Des, Image, Price, Num (stock), LimitNum, Yihuan (taken), Effect, values.
        [OnHttp(nameof(Framework_GFConfig.s_szCouponItemUrl))]
        static JsonData OnHttp_CouponItem(Dictionary<string, string> dictForm)
        {
            CUser pcUser = HttpUser(dictForm, null);
            if (pcUser == null)
            {
                return Reply(0, "用户不存在", null);
            }
            var jdList = new JsonData();
            jdList.SetJsonType(JsonType.Array);
            foreach (CCoupon pcCoupon in State.m_listCoupons)
            {
                pcUser.m_dictCouponsTaken.TryGetValue(pcCoupon.m_n32ID, out int n32Taken);
                var jd = new JsonData();
                jd["id"] = pcCoupon.m_n32ID;
                jd["Title"] = pcCoupon.m_strTitle;
                jd["Des"] = pcCoupon.m_strDes;
                jd["Image"] = "";
                jd["Price"] = pcCoupon.m_n32Price;
                jd["Num"] = pcCoupon.m_n32Stock;
                jd["LimitNum"] = pcCoupon.m_n32Limit;
                jd["Yihuan"] = n32Taken;
                jd["Effect"] = (int)pcCoupon.m_eEffect;
                jd["Effect_Val1"] = pcCoupon.m_n32Value;
                jd["Effect_Val2"] = 0;
                jdList.Add(jd);
            }
            return Reply(1, "", jdList);
        }

        // userid, CouponID, CouponNum, Address ("name phone" for phone credit and goods), sign = md5(userid pwd id
        // count). Refused as the client refuses: a count past the stock or the limit, too few coupons, no name or a
        // bad phone number.
        [OnHttp(nameof(Framework_GFConfig.s_szCouponSwapUrl))]
        static JsonData OnHttp_CouponSwap(Dictionary<string, string> dictForm)
        {
            dictForm.TryGetValue("CouponID", out string strID);
            dictForm.TryGetValue("CouponNum", out string strNum);
            dictForm.TryGetValue("Address", out string strAddress);
            CUser pcUser = HttpUser(dictForm, strID + strNum);
            CCoupon pcCoupon = State.m_listCoupons.Find(c => c.m_n32ID.ToString() == strID);
            if (pcUser == null || pcCoupon == null || !int.TryParse(strNum, out int n32Num))
            {
                return Reply(0, "兑换信息有误", null);
            }
            pcUser.m_dictCouponsTaken.TryGetValue(pcCoupon.m_n32ID, out int n32Taken);
            if (n32Num < 1 || n32Num > pcCoupon.m_n32Stock || pcCoupon.m_n32Limit > 0 && n32Taken + n32Num > pcCoupon.m_n32Limit)
            {
                return Reply(0, "兑换数量不正确", null);
            }
            if (pcCoupon.m_n32Price * n32Num > pcUser.m_n32Coupon)
            {
                return Reply(0, "您的礼券数量不够兑换", null);
            }
            bool bPost = pcCoupon.m_eEffect == CouponEffect.CouponEffect_PhoneBill || pcCoupon.m_eEffect == CouponEffect.CouponEffect_Object;
            string[] arrstrAddress = (strAddress ?? "").Split(' ');
            if (bPost && (arrstrAddress.Length != 2 || arrstrAddress[0] == "" || !Regex.IsMatch(arrstrAddress[1], @"^1[3456789]\d{9}$")))
            {
                return Reply(0, "请完整填写信息", null);
            }
            pcCoupon.m_n32Stock -= n32Num;
            pcUser.m_dictCouponsTaken[pcCoupon.m_n32ID] = n32Taken + n32Num;
            pcUser.m_n32Coupon -= pcCoupon.m_n32Price * n32Num;
            SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyCouponChange, -pcCoupon.m_n32Price * n32Num, pcUser.m_n32Coupon);
            if (pcCoupon.m_eEffect == CouponEffect.CouponEffect_Gold)
            {
                AddGold(pcUser, (long)pcCoupon.m_n32Value * n32Num);
            }
            var jdRecord = new JsonData();
            jdRecord["Title"] = pcCoupon.m_strTitle + " x" + n32Num;
            jdRecord["Des"] = bPost ? strAddress : pcCoupon.m_strDes;
            jdRecord["RecordID"] = "C" + (State.m_n32NextRecordID++);
            jdRecord["status"] = (int)(bPost ? CouponRecordStatus.CouponRecordStatus_None : CouponRecordStatus.CouponRecordStatus_Finish);
            jdRecord["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            jdRecord["Image"] = "";
            pcUser.m_listCouponRecords.Insert(0, jdRecord);
            return Reply(1, bPost ? "兑换成功，我们将尽快为您处理" : "兑换成功，奖品已进入您的账户", null);
        }

        // userid, sign = md5(userid pwd) → the user's exchanges, newest first.
        [OnHttp(nameof(Framework_GFConfig.s_szCouponRecordUrl))]
        static JsonData OnHttp_CouponRecord(Dictionary<string, string> dictForm)
        {
            CUser pcUser = HttpUser(dictForm, "");
            if (pcUser == null)
            {
                return Reply(0, "用户验证失败", null);
            }
            var jdList = new JsonData();
            jdList.SetJsonType(JsonType.Array);
            pcUser.m_listCouponRecords.ForEach(jd => jdList.Add(jd));
            return Reply(1, "", jdList);
        }
    }
}
