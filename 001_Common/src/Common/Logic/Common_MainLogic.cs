/*
 * Shared game-logic hub behind both the plaza and each sub-game module. Awake decides the
 * instance's role from GetModelGameKindID: Invalid makes it the plaza instance, and any other kind
 * makes it the game-model instance. Awake then resets the shared state. Start registers message
 * handlers, builds the gold-room table, builds the shop catalog from lazily loaded CSV tables, and
 * requests share info. Most collections and CSV caches are static, so the plaza and a module read
 * and overwrite the same data. UI request methods check SelfUser.GameUserState and the
 * pending-login flag before handing off to the PostMsgToCS_ senders, and Update runs the heartbeat
 * check only on the plaza instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Framework;
using DG.Tweening;
using UnityEngine.UI;
using Framework.Network;
using System.Collections.Concurrent;
using LitJson;

namespace Common.Logic
{
    /// <summary>
    /// 游戏逻辑
    /// </summary>
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Set to the local time in Awake, so each instance records its own creation moment;
        /// GetGameStartMilliSeconds turns it into milliseconds through
        /// Framework_CUtils.GetDateMilliseconds.
        /// </summary>
        private System.DateTime                                                     m_cStartDateTime;
        
        //子游戏启动的时间
        public static System.DateTime                                              m_cSubGameStartDateTime;
        /// <summary>
        /// Assigned in Awake only when GetModelGameKindID returns Invalid, and cleared in
        /// OnMainLogicDestory only by an instance whose kind ID matches the plaza's.
        /// </summary>
        private static Common_MainLogic                                             s_cGamePlazaInstance;
        /// <summary>
        /// Assigned by every non-plaza instance in Awake, so the most recently awakened module
        /// wins; OnDestroy clears it whenever any non-plaza instance is destroyed.
        /// </summary>
        private static Common_MainLogic                                             s_cGameModelInstance;
        /// <summary>
        /// Static and initialised to true; nothing in this class changes it.
        /// </summary>
        public static bool                                                          m_bFirstEnterGamePlaza = true;
        
        /// <summary>
        /// Static backing for TodayJiujijinInfo, so the plaza and a loaded module see the same
        /// value.
        /// </summary>
        private static JiuJiJInBaseInfo                                             m_TodayJiujijinInfo;
        public List<ShopItemiInfo>                                                  m_pcShopItemInfo;
        
        // 错误码提示表
        private static Dictionary<int , string>                                     m_cErrorCodeDic;                     
        
        /// <summary>
        /// Static backing for IfGoodRoadChange; it starts as true for the whole process, not per
        /// instance.
        /// </summary>
        private static bool                                                         s_bIfGoodRoadChange = true;                                        //是否改变牌局--体验新牌局玩法
        
        /// <summary>
        /// Unlike the mail list below, this flag is per instance, so the plaza and a module can
        /// disagree about whether unread mail exists while sharing one list.
        /// </summary>
        private bool                                                                m_pcbIfMailTips = false;                                           //是否有邮件
        /// <summary>
        /// Static, so assigning MailList on either instance replaces the list seen by both.
        /// </summary>
        private static List<SMailInfo>                                              m_pcMailList;                                                      //邮件内容
        /// <summary>
        /// Per-instance JSON payload exposed through WatchAdJsonData; it stays null until something
        /// assigns it.
        /// </summary>
        private LitJson.JsonData                                                    m_pcWatchAdJsonData;                                               //观看广告数据
        /// <summary>
        /// Filled in Awake with false for every welfare type from 1 through eWelfareType_more, so
        /// lookups in that range never miss a key.
        /// </summary>
        private Dictionary<eWelfareType , bool>                                     m_pcbIfShowWheel;                                                  //是否显示福利图标

        //游戏退出状态
        private EGameSignOutState                                                   m_eGameSignOutState;
        
        //播报信息内容
        private static List<BroadCastInfo>                                          m_pcBroadCastInfoList;

        //财富场
        private Dictionary<EGameKindID , Dictionary<int , List<GoldRoomType>>>      m_pcGoldRoomList;
        /// <summary>
        /// Static flag exposed through bIfShowGotGold; it has no initialiser and so starts false.
        /// </summary>
        private static bool                                                         s_bIfShowGotGold;
        /// <summary>
        /// A list despite its name; every Awake replaces it with four zeros, and because it is
        /// static a module's Awake also resets the plaza's values.
        /// </summary>
        private static List<long>                                                   m_pcGotGoldDic;
        
        /// <summary>
        /// Null until something assigns CouponItemList, so readers must handle a null dictionary.
        /// </summary>
        private static Dictionary<CouponEffect , List<CouponItem>>                  m_cCouponItemList = null;                          //卡券整理
        
        //商城（金币购买）
        // 收藏表
        private static CSVTable                                                     m_cCollectionInfo;
        
        // 商品表
        private static CSVTable                                                     m_cCommodityInfo;
        
        // 道具表
        private static CSVTable                                                     m_cItemInfo;
        /// <summary>
        /// Built by InitNewShopList, keyed by shop item type ID; a recommended item is stored both
        /// under its own type and under the recommend key.
        /// </summary>
        private static Dictionary<int , List<NewShopGoodItem>>                      m_pcShopItem;
        /// <summary>
        /// Static; rebuilt by every Awake, so a module's Awake discards any pack contents the plaza
        /// had stored.
        /// </summary>
        private static Dictionary<int , Dictionary<int , PackItem>>                 m_pcPackItem;

        #region WeiXin Platform
        /// <summary>
        /// A compile-time constant, so any change needs a rebuild rather than a config edit.
        /// </summary>
        private const int                                                           m_n32MaxReconnectNum = 3;

        //微信专用
        private const string                                                        m_pszWeiXinAppID = "YOUR_WEIXIN_APP_ID";
        private const string                                                        m_pszWeiXinSecurityCode = "YOUR_WEIXIN_APP_SECRET";
        private const string                                                        m_pszWeiXinPayMerchantID = "YOUR_WEIXIN_MERCHANT_ID";
        private const string                                                        m_pszWeiPayCode = "YOUR_WEIXIN_PAY_KEY";
        #endregion WeiXin Platform

        //游戏列表
        private Dictionary<EGameKindID , string>                                    m_pcGameKindDic;
        
        //玩法对应的任务玩法,玩法列表
        private Dictionary<uint , List<TaskInfo>>                                  m_cTaskInfoDic; 
        /// <summary>
        /// Per-instance map from a uint key to a list of uint values; nothing in this class fills
        /// it.
        /// </summary>
        private Dictionary<uint , List<uint>>                                      m_pcPlayWayDic;

        /// <summary>
        /// Static, so the plaza and modules share one current hall reference.
        /// </summary>
        public static Common_GameHall                                               CurGameHall;
        public static Common_GameRoom                                               CurGameRoom;

        //个人账号信息
        private static Common_User                                                  s_SelfUser;
        //每日救济金数据
        public static JiuJiJInBaseInfo                                              TodayJiujijinInfo
        {
            // Reads and writes the static field, so the value survives when instances are
            // destroyed and recreated.
            get { return m_TodayJiujijinInfo; }
            set { m_TodayJiujijinInfo = value; }
        }
        //是否有未读邮件
        public bool                                                                 bIfMailTips
        {
            get {
                return m_pcbIfMailTips;
            }

            set {
                m_pcbIfMailTips = value;
            }
        }
        //邮件数据
        public List<SMailInfo>                                                      MailList
        {
            // Returns the shared static list itself rather than a copy; changes made by a caller
            // are seen through every instance.
            get {
                return m_pcMailList;
            }

            set {
                m_pcMailList = value;
            }
        }
        //观看广告数据
        public LitJson.JsonData                                                     WatchAdJsonData
        {
            get {
                return m_pcWatchAdJsonData;
            }

            set {
                m_pcWatchAdJsonData = value;
            }
        }
        //是否显示福利图标
        public Dictionary<eWelfareType , bool>                                      bIfShowWheel
        {
            // Returns the live dictionary created in Awake, so callers toggle welfare icons by
            // writing into it directly.
            get {
                return m_pcbIfShowWheel;
            }

            set {
                m_pcbIfShowWheel = value;
            }
        }

        //获取游戏退出状态
        public EGameSignOutState                                                    GameSignOutState
        {
            // Awake sets this to eGameSignOutState_RunningState, so it never reads the enum
            // default after startup.
            get {
                return m_eGameSignOutState;
            }

            set {
                m_eGameSignOutState = value;
            }
        }
        //播报信息内容
        public List<BroadCastInfo>                                                 BroadCastInfoList
        {
            get {
                // Static list; Awake replaces it with an empty list, which drops any queued
                // broadcasts when a new instance starts.
                return m_pcBroadCastInfoList;
            }
            set {
                m_pcBroadCastInfoList = value;
            }
        }
        /// <summary>
        /// Read-only property, but it hands out the mutable nested dictionary, and it is null until
        /// Start has run InitGoldRoomList.
        /// </summary>
        public Dictionary<EGameKindID , Dictionary<int , List<GoldRoomType>>>       GoldRoomList
        {
            get {
                return m_pcGoldRoomList;
            }
        }

        public static bool                                                          bIfShowGotGold
        {
            get {
                return s_bIfShowGotGold;
            }

            set {
                s_bIfShowGotGold = value;
            }
        }
        /// <summary>
        /// Exposes the four-slot list created in Awake; index 0 through 3 are valid only after
        /// Awake has run.
        /// </summary>
        public static List<long>                                                    pcGotGoldDic
        {
            get {
                return m_pcGotGoldDic;
            }

            set {
                m_pcGotGoldDic = value;
            }
        }
        //获取全局JIve脚本文件
        public static Common_MainLogic                                              GamePlazaInstance
        {
            // Null before the plaza's Awake and again after the plaza instance is destroyed.
            get {
                return s_cGamePlazaInstance;
            }
        }
        public static Common_MainLogic                                              GameModelInstance
        {
            get {
                // Null whenever no sub-game module is alive, because OnDestroy clears it.
                return s_cGameModelInstance;
            }
        }

        //体验新玩法是否开启
        public static bool                                                          IfGoodRoadChange
        {
            get {
                return s_bIfGoodRoadChange;
            }

            set {
                s_bIfGoodRoadChange = value;
            }
        }
        //默认不打开自动投注
        public static bool                                                          IfAutoBet
        {
            get {
                // Backed by s_bIfAutoBet, which is static like the other global toggles.
                return s_bIfAutoBet;
            }

            set {
                s_bIfAutoBet = value;
            }
        }
        //金币购商品信息
        public List<ShopItemiInfo> shopItemInfo
        {
            get
            {
                // Per-instance list with no initialiser, so it is null until a caller assigns it.
                return m_pcShopItemInfo;
            }

            set
            {
                m_pcShopItemInfo = value;
            }
        }
        //卡券内容表
        public static Dictionary<CouponEffect , List<CouponItem>> CouponItemList
        {
            get {
                // May return null, because the backing field starts null and is only set through
                // this property.
                return m_cCouponItemList;
            }

            set {
                m_cCouponItemList = value;
            }
        }
        //收藏表
        public static CSVTable                                                      CollectionInfo
        {
            get {
                if(null == m_cCollectionInfo)
                {
                    // The table is loaded on first access: the "collection.csv" text asset is
                    // pulled from the "Common" group through Framework_GameModelMgr, parsed with
                    // CSVHelper, and cached in the static field for all later reads.
                    m_cCollectionInfo = CSVHelper.ReadTextToCSVTable(((TextAsset) Framework_GameModelMgr.Instance.LoadAsset("Common" , "collection.csv")).text);
                }
                return m_cCollectionInfo;
            }

        }
        //商品表
        public static CSVTable                                                      CommodityInfo
        {
            get {
                if(null == m_cCommodityInfo)
                {
                    // Same lazy pattern for "commodity.csv"; InitNewShopList is the first heavy
                    // reader, so the load usually happens during Start.
                    m_cCommodityInfo = CSVHelper.ReadTextToCSVTable(((TextAsset) Framework_GameModelMgr.Instance.LoadAsset("Common" , "commodity.csv")).text);
                }
                return m_cCommodityInfo;
            }
        }
        //道具表
        public static CSVTable                                                      ItemInfo
        {
            get {
                if(null == m_cItemInfo)
                {
                    // Same lazy pattern for "item.csv"; the result is shared by InitNewShopList,
                    // CollectionIDToItemId and the shop lookups.
                    m_cItemInfo = CSVHelper.ReadTextToCSVTable(((TextAsset) Framework_GameModelMgr.Instance.LoadAsset("Common" , "item.csv")).text);
                }
                return m_cItemInfo;
            }
        }
        public static Dictionary<int , List<NewShopGoodItem>>                       ShopListItem
        {

            get {
                // Null until Start has called InitNewShopList, so the shop lookups must not run
                // before that.
                return m_pcShopItem;
            }
        }
        public static Dictionary<int , Dictionary<int , PackItem>>                  PackListItem
        {
            get {
                // Rebuilt by Awake, so it is never null after the first instance has awakened.
                return m_pcPackItem;
            }
        }
        //*****************大厅脚本加载时
        protected void Awake()
        {
            //获取大厅实例并生成错误码数字和内容的对应表
            if(EGameKindID.eGameKindID_Invalid == GetModelGameKindID())
            {
                // Only the plaza creates the error-code table, and ShowErrorCode on any instance
                // reads this static dictionary, so the plaza's Awake must run before any error
                // code is shown.
                s_cGamePlazaInstance = this;
                m_cErrorCodeDic = new Dictionary<int , string>();
            }
            //非大厅则不获取实例
            else
            {
                // Sub-game modules register here instead, and they leave the error table and the
                // plaza reference untouched.
                s_cGameModelInstance = this;
            }
            
            // 初始化tag
            GameSignOutState = EGameSignOutState.eGameSignOutState_RunningState;
            
            // Captured after the role is decided, so each instance records the moment its own
            // Awake ran.
            m_cStartDateTime = System.DateTime.Now;
            
            // Exactly four slots are created; pcGotGoldDic readers can index 0 to 3 without
            // checking the length.
            m_pcGotGoldDic = new List<long>
            {0,0,0,0};
            m_pcBroadCastInfoList = new List<BroadCastInfo>();



            //背包信息
            m_pcPackItem = new Dictionary<int , Dictionary<int , PackItem>>();

            // Creates one empty inner dictionary for each integer key from 1 through the value of
            // ShopItemTypeID_Commodity inclusive; if that value were 4, keys 1, 2, 3 and 4 would
            // exist and key 0 would not.
            for(int n32Index = 1;n32Index <= (int) ShopItemTypeID.ShopItemTypeID_Commodity;n32Index++)
            {
                m_pcPackItem[n32Index] = new Dictionary<int , PackItem>();
            }
            
            m_pcbIfShowWheel = new Dictionary<eWelfareType , bool>();
            // Same inclusive range pattern, starting at 1, which leaves the enum's zero value
            // without an entry.
            for(int i = 1;i <= (int)eWelfareType.eWelfareType_more;i++)
                m_pcbIfShowWheel[(eWelfareType)i] = false;
            
        }

        //*****************大厅场景加载时
        protected void Start()
        {
            //添加回调函数
            AddHandlerMsgListener();
            
            //初始化财富场
            InitGoldRoomList();
            
            // Builds the shop catalog; it reads CommodityInfo, ItemInfo and CollectionInfo, which
            // triggers their lazy loads on the first run.
            InitNewShopList();

            //获取全局分享链接
            PostToHttp_GetShareInfo();
        }
        //初始化商城 对应新结构
        private void InitNewShopList()
        {
            // The recommend list is created up front, so the Add for recommended items later in
            // this method always finds its key.
            m_pcShopItem = new Dictionary<int , List<NewShopGoodItem>>();
            m_pcShopItem[(int) ShopItemTypeID.eItemTypeID_Recommend] = new List<NewShopGoodItem>();

            // Rows are read by the string keys "1" through Count, so the commodity table must use
            // consecutive IDs starting at 1.
            for(int i = 1;i <= CommodityInfo.Count;i++)
            {
                CSVLine      commodityCSVLine = CommodityInfo[i.ToString()];
                    //Frame掉#分组
                if(i > 1 && commodityCSVLine["INT_GroupID"] != "0")
                {
                    // A row whose non-zero group ID equals the previous row's is skipped, so only
                    // the first row of a consecutive run creates an entry; for example, rows 3, 4
                    // and 5 with group 7 produce one item built at row 3, and rows with group 0
                    // always produce their own item.
                    if(commodityCSVLine["INT_GroupID"] == CommodityInfo[(i - 1).ToString()]["INT_GroupID"])
                    {
                        continue;
                    }
  
                }
                    
                // The item row is found by the commodity's INT_ItemId text, so every commodity
                // must reference an existing item ID.
                CSVLine      itemCSVLine = ItemInfo[commodityCSVLine["INT_ItemId"]];
                NewShopGoodItem newShopItemInfo    = new NewShopGoodItem();
                // Convert.ToBoolean accepts only "True" or "False" text in any case, so
                // BOL_Recommend must hold one of those words.
                newShopItemInfo.ShopItem_bIfrecommend = System.Convert.ToBoolean(itemCSVLine["BOL_Recommend"]);        //是否为推荐商品
                newShopItemInfo.ShopItem_Description = commodityCSVLine["STR_Desc"];
                newShopItemInfo.ShopItem_ItemID = new List<int>();
                newShopItemInfo.ShopItem_Name = commodityCSVLine["STR_Name"];
                newShopItemInfo.ShopItem_PriceType = new List<int>();
                newShopItemInfo.ShopItem_Price = new List<int>();
                newShopItemInfo.ShopItem_PriceDays = new List<string>();
                newShopItemInfo.ShopItem_ItemNum = new List<int>();
                newShopItemInfo.ShopItem_BuyID = new List<int>();
                // Every commodity row with the same STR_Name is collected, not only rows in the
                // same group, so the five parallel lists grow together and index n in each
                // describes one purchase option.
                for(int j = 1;j <= CommodityInfo.Count;j++)
                {
                    CSVLine m_CommodityCSVLine_Temp = CommodityInfo[j.ToString()];
                    if(m_CommodityCSVLine_Temp["STR_Name"] == commodityCSVLine["STR_Name"])               //相同名字存起来
                    {
                        newShopItemInfo.ShopItem_BuyID.Add(int.Parse(m_CommodityCSVLine_Temp["INT_Id"]));
                        newShopItemInfo.ShopItem_ItemID.Add(int.Parse(m_CommodityCSVLine_Temp["INT_ItemId"]));
                        newShopItemInfo.ShopItem_ItemNum.Add(int.Parse(m_CommodityCSVLine_Temp["INT_ItemNum"]));
                        // A gold cost of "0" means the option is priced in diamonds; price type 2
                        // marks diamond and 1 marks gold, so a row with gold 0 and diamond 30 adds
                        // type 2 and price 30.
                        if(m_CommodityCSVLine_Temp["INT_GoldCost"] == "0")                                //金币价格为0--则绑定为钻石价格
                        {
                            newShopItemInfo.ShopItem_PriceType.Add(2);
                            newShopItemInfo.ShopItem_Price.Add(int.Parse(m_CommodityCSVLine_Temp["INT_DiamondCost"]));
                        }
                        else
                        {
                            newShopItemInfo.ShopItem_PriceType.Add(1);
                            newShopItemInfo.ShopItem_Price.Add(int.Parse(m_CommodityCSVLine_Temp["INT_GoldCost"]));
                        }
                        // An INT_Value2 of "0" marks the item as permanent; any other value is
                        // taken as seconds and cut down to whole days.
                        if(ItemInfo[m_CommodityCSVLine_Temp["INT_ItemId"]]["INT_Value2"] == "0")
                        {
                            newShopItemInfo.ShopItem_PriceDays.Add("永久");
                        }
                        else
                        {
                            // Integer division drops any remainder: 604800 becomes 7 and the label
                            // "7天", while 100000 becomes 1.
                            newShopItemInfo.ShopItem_PriceDays.Add((int.Parse(ItemInfo[m_CommodityCSVLine_Temp["INT_ItemId"]]["INT_Value2"]) / 60 / 60 / 24).ToString() + "天");
                        }
                    }
                }
                
                //道具皮肤
                newShopItemInfo.ShopItem_Skin = itemCSVLine["STR_Icon"];
                
                //默认为皮肤类别
                int tempType = (int) ShopItemTypeID.eItemTypeID_Skin;

                // Zero means no linked collection; it changes only when the item's effect is 2.
                newShopItemInfo.ShopItem_CollectID = 0;

                //如果包含收藏
                if(itemCSVLine["INT_Effect"] == "2")
                {
                    // For collection-effect items the shop category comes from the collection
                    // table's INT_Type, which replaces the default skin type.
                    tempType = int.Parse(CollectionInfo[itemCSVLine["INT_Value1"]]["INT_Type"]);
                    newShopItemInfo.ShopItem_CollectID = int.Parse(itemCSVLine["INT_Value1"]);
                }
                
                //道具类型ID
                newShopItemInfo.ShopItem_Type = tempType;
                    
                // Types taken from the collection table may not have a list yet, so one is created
                // when it is first needed.
                if(!m_pcShopItem.ContainsKey(tempType))
                {
                    m_pcShopItem[tempType] = new List<NewShopGoodItem>();
                }
                m_pcShopItem[tempType].Add(newShopItemInfo);

                    
                //如果是推荐产品
                if(newShopItemInfo.ShopItem_bIfrecommend)
                {
                    // The same object is added to the recommend list, so a change to it shows up
                    // under both keys.
                    m_pcShopItem[(int) ShopItemTypeID.eItemTypeID_Recommend].Add(newShopItemInfo);
                }

            }
        }
        //初始化财富场
        private void InitGoldRoomList()
        {
                // Rebuilt on every Start, and only the eGameKindID_TotalMJ key is created here.
                m_pcGoldRoomList = new Dictionary<EGameKindID , Dictionary<int , List<GoldRoomType>>>();
                
            m_pcGoldRoomList[EGameKindID.eGameKindID_TotalMJ] = new Dictionary<int , List<GoldRoomType>>();

            //推倒胡是1   血战是2   点炮胡是10   幺九蛋是9
            {
                
                List<GoldRoomType> pcGoldRoomList = new List<GoldRoomType>();
                
                // Builds room IDs 65 to 70; the first three rooms get the label text and the last
                // three get an empty label.
                for(int i = 0 ; i < 6 ;i++)
                {
                    GoldRoomType goldRoom = new GoldRoomType();
                    goldRoom.GoldRoom_GamePlayWayID = (int)eGamePlayWayID.eGamePlayWayID_GrassTotalMJ;
                    goldRoom.GoldRoom_GameKindID = (int)EGameKindID.eGameKindID_TotalMJ;
                    goldRoom.GoldRoom_ID = 65+i;
                    if(i < 3)
                        goldRoom.GoldRoom_JiaobiaoText = "幺九蛋";
                    else
                        goldRoom.GoldRoom_JiaobiaoText = "";
                    
                    pcGoldRoomList.Add(goldRoom);
                }

                // Chained assignment gives both rooms the same value; indexes 0 to 2 and 3 to 5
                // form two tiers of three, except that index 5 gets level 4 instead of 3.
                pcGoldRoomList[0].GoldRoom_Level = pcGoldRoomList[3].GoldRoom_Level = 1;
                pcGoldRoomList[1].GoldRoom_Level = pcGoldRoomList[4].GoldRoom_Level = 2;
                pcGoldRoomList[2].GoldRoom_Level = 3;
                pcGoldRoomList[5].GoldRoom_Level = 4;

                pcGoldRoomList[0].GoldRoom_Low = pcGoldRoomList[3].GoldRoom_Low = 2000;
                pcGoldRoomList[1].GoldRoom_Low = pcGoldRoomList[4].GoldRoom_Low = 30000;
                pcGoldRoomList[2].GoldRoom_Low = pcGoldRoomList[5].GoldRoom_Low = 500000;

                pcGoldRoomList[0].GoldRoom_High = pcGoldRoomList[3].GoldRoom_High = 50000;
                pcGoldRoomList[1].GoldRoom_High = pcGoldRoomList[4].GoldRoom_High = 500000;
                // The top room of each tier is given a High of 0, while the lower rooms have a
                // positive upper bound.
                pcGoldRoomList[2].GoldRoom_High = pcGoldRoomList[5].GoldRoom_High = 0;

                pcGoldRoomList[0].GoldRoom_Difen = pcGoldRoomList[3].GoldRoom_Difen = 100;
                pcGoldRoomList[1].GoldRoom_Difen = pcGoldRoomList[4].GoldRoom_Difen = 600;
                pcGoldRoomList[2].GoldRoom_Difen = pcGoldRoomList[5].GoldRoom_Difen = 2000;

                // Dictionary.Add throws if the play-way key already exists, so each block below
                // must use a distinct play-way ID.
                m_pcGoldRoomList[EGameKindID.eGameKindID_TotalMJ].Add((int)eGamePlayWayID.eGamePlayWayID_GrassTotalMJ , pcGoldRoomList);
            }
            {
                //点炮胡换财富场--没血场
                List<GoldRoomType> pcGoldRoomList = new List<GoldRoomType>();
                
                // Room IDs 73 to 78; indexes 0 to 2 carry one label and 3 to 5 another, with
                // matching levels 1 to 3 in both halves.
                for(int i = 0 ; i < 6 ;i++)
                {
                    GoldRoomType goldRoom = new GoldRoomType();
                    goldRoom.GoldRoom_GamePlayWayID = (int)eGamePlayWayID.eGamePlayWayID_DianPaoTotalMJ;
                    goldRoom.GoldRoom_GameKindID = (int)EGameKindID.eGameKindID_TotalMJ;
                    goldRoom.GoldRoom_ID = 73+i;
                    if(i < 3)
                        goldRoom.GoldRoom_JiaobiaoText = "点炮胡";
                    else
                        goldRoom.GoldRoom_JiaobiaoText = "红中胡";
                    
                    pcGoldRoomList.Add(goldRoom);
                }

                pcGoldRoomList[0].GoldRoom_Level = pcGoldRoomList[3].GoldRoom_Level = 1;
                pcGoldRoomList[1].GoldRoom_Level = pcGoldRoomList[4].GoldRoom_Level = 2;
                pcGoldRoomList[2].GoldRoom_Level = pcGoldRoomList[5].GoldRoom_Level = 3;


                pcGoldRoomList[0].GoldRoom_Low = pcGoldRoomList[3].GoldRoom_Low = 2000;
                pcGoldRoomList[1].GoldRoom_Low = pcGoldRoomList[4].GoldRoom_Low = 20000;
                pcGoldRoomList[2].GoldRoom_Low = pcGoldRoomList[5].GoldRoom_Low = 100000;

                pcGoldRoomList[0].GoldRoom_High = pcGoldRoomList[3].GoldRoom_High = 20000;
                pcGoldRoomList[1].GoldRoom_High = pcGoldRoomList[4].GoldRoom_High = 100000;
                pcGoldRoomList[2].GoldRoom_High = pcGoldRoomList[5].GoldRoom_High = 0;

                pcGoldRoomList[0].GoldRoom_Difen = pcGoldRoomList[3].GoldRoom_Difen = 100;
                pcGoldRoomList[1].GoldRoom_Difen = pcGoldRoomList[4].GoldRoom_Difen = 1000;
                pcGoldRoomList[2].GoldRoom_Difen = pcGoldRoomList[5].GoldRoom_Difen = 5000;

                m_pcGoldRoomList[EGameKindID.eGameKindID_TotalMJ].Add((int)eGamePlayWayID.eGamePlayWayID_DianPaoTotalMJ , pcGoldRoomList);
                    
            }
            {
                //血战换财富场
                List<GoldRoomType> pcGoldRoomList = new List<GoldRoomType>();
                // Seven rooms with IDs 9 to 15; indexes 0 to 3 are labelled and form a four-level
                // group, and indexes 4 to 6 repeat levels 1 to 3.
                for(int i = 0 ; i < 7 ;i++)
                {
                    GoldRoomType goldRoom = new GoldRoomType();
                    goldRoom.GoldRoom_GamePlayWayID = (int)eGamePlayWayID.eGamePlayWayID_GroupTotalMJ;
                    goldRoom.GoldRoom_GameKindID = (int)EGameKindID.eGameKindID_TotalMJ;
                    goldRoom.GoldRoom_ID = 9+i;
                    if(i < 4)
                        goldRoom.GoldRoom_JiaobiaoText = "换三张";
                    else
                        goldRoom.GoldRoom_JiaobiaoText = "";
                    pcGoldRoomList.Add(goldRoom);
                }
                
                pcGoldRoomList[0].GoldRoom_Level = pcGoldRoomList[4].GoldRoom_Level = 1;
                pcGoldRoomList[1].GoldRoom_Level = pcGoldRoomList[5].GoldRoom_Level = 2;
                pcGoldRoomList[2].GoldRoom_Level = pcGoldRoomList[6].GoldRoom_Level = 3;
                // Only the first group has a fourth level, with its own Low of 500000, High of 0
                // and Difen of 10000.
                pcGoldRoomList[3].GoldRoom_Level = 4;

                pcGoldRoomList[0].GoldRoom_Low = pcGoldRoomList[4].GoldRoom_Low = 2000;
                pcGoldRoomList[1].GoldRoom_Low = pcGoldRoomList[5].GoldRoom_Low = 20000;
                pcGoldRoomList[2].GoldRoom_Low = pcGoldRoomList[6].GoldRoom_Low = 100000;
                pcGoldRoomList[3].GoldRoom_Low = 500000;

                pcGoldRoomList[0].GoldRoom_High = pcGoldRoomList[4].GoldRoom_High = 50000;
                pcGoldRoomList[1].GoldRoom_High = pcGoldRoomList[5].GoldRoom_High = 750000;
                pcGoldRoomList[2].GoldRoom_High = pcGoldRoomList[6].GoldRoom_High = 0;
                pcGoldRoomList[3].GoldRoom_High = 0;

                pcGoldRoomList[0].GoldRoom_Difen = pcGoldRoomList[4].GoldRoom_Difen = 200;
                pcGoldRoomList[1].GoldRoom_Difen = pcGoldRoomList[5].GoldRoom_Difen = 800;
                pcGoldRoomList[2].GoldRoom_Difen = pcGoldRoomList[6].GoldRoom_Difen = 3000;
                pcGoldRoomList[3].GoldRoom_Difen = 10000;

                m_pcGoldRoomList[EGameKindID.eGameKindID_TotalMJ].Add((int)eGamePlayWayID.eGamePlayWayID_GroupTotalMJ , pcGoldRoomList);
            }
            {
                //推倒胡换财富场
                List<GoldRoomType> pcGoldRoomList = new List<GoldRoomType>();
                // Room IDs 1 to 7, laid out like the previous block but with higher Difen values,
                // from 400 up to 20000.
                for(int i = 0 ; i < 7 ;i++)
                {
                    GoldRoomType goldRoom = new GoldRoomType();
                    goldRoom.GoldRoom_GamePlayWayID = (int)eGamePlayWayID.eGamePlayWayID_HongZhongGrassTotalMJ;
                    goldRoom.GoldRoom_GameKindID = (int)EGameKindID.eGameKindID_TotalMJ;
                    goldRoom.GoldRoom_ID = 1+i;
                    if(i < 4)
                        goldRoom.GoldRoom_JiaobiaoText = "换三张";
                    else
                        goldRoom.GoldRoom_JiaobiaoText = "";
                    pcGoldRoomList.Add(goldRoom);
                }
                
                pcGoldRoomList[0].GoldRoom_Level = pcGoldRoomList[4].GoldRoom_Level = 1;
                pcGoldRoomList[1].GoldRoom_Level = pcGoldRoomList[5].GoldRoom_Level = 2;
                pcGoldRoomList[2].GoldRoom_Level = pcGoldRoomList[6].GoldRoom_Level = 3;
                pcGoldRoomList[3].GoldRoom_Level = 4;

                pcGoldRoomList[0].GoldRoom_Low = pcGoldRoomList[4].GoldRoom_Low = 2000;
                pcGoldRoomList[1].GoldRoom_Low = pcGoldRoomList[5].GoldRoom_Low = 20000;
                pcGoldRoomList[2].GoldRoom_Low = pcGoldRoomList[6].GoldRoom_Low = 100000;
                pcGoldRoomList[3].GoldRoom_Low = 500000;

                pcGoldRoomList[0].GoldRoom_High = pcGoldRoomList[4].GoldRoom_High = 50000;
                pcGoldRoomList[1].GoldRoom_High = pcGoldRoomList[5].GoldRoom_High = 750000;
                pcGoldRoomList[2].GoldRoom_High = pcGoldRoomList[6].GoldRoom_High = 0;
                pcGoldRoomList[3].GoldRoom_High = 0;

                pcGoldRoomList[0].GoldRoom_Difen = pcGoldRoomList[4].GoldRoom_Difen = 400;
                pcGoldRoomList[1].GoldRoom_Difen = pcGoldRoomList[5].GoldRoom_Difen = 1500;
                pcGoldRoomList[2].GoldRoom_Difen = pcGoldRoomList[6].GoldRoom_Difen = 5000;
                pcGoldRoomList[3].GoldRoom_Difen = 20000;

                m_pcGoldRoomList[EGameKindID.eGameKindID_TotalMJ].Add((int)eGamePlayWayID.eGamePlayWayID_HongZhongGrassTotalMJ , pcGoldRoomList);
            }
        }
        /// <summary>
        /// 通过道具ID获取商品
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public NewShopGoodItem GetShopItemByItemID(int itemid)
        {
            // Scans integer type keys from eItemTypeID_Recommend up to Count - 1, so it assumes
            // the keys form a run starting there; an absent key in that range makes the indexer
            // throw.
            NewShopGoodItem pcNewShopItemInfo = null;
            for(int i = (int)ShopItemTypeID.eItemTypeID_Recommend; i < ShopListItem.Count; i++)
            {
                for(int j = 0; j < ShopListItem[i].Count; j++)
                {
                    for(int k = 0; k < ShopListItem[i][j].ShopItem_ItemID.Count; k++)
                    {
                        if(ShopListItem[i][j].ShopItem_ItemID[k] == itemid)
                        {
                            pcNewShopItemInfo = ShopListItem[i][j];
                            // The break leaves only the innermost loop, so scanning goes on and
                            // the last matching item found is the one returned; null is returned
                            // when no item lists the ID.
                            break;
                        }
                            
                    }
                }
            }

            return pcNewShopItemInfo;
        }
        public NewShopGoodItem GetShopItemByItemID(int itemid,ShopItemTypeID typeid)
        {
            NewShopGoodItem pcNewShopItemInfo = null;
                // Searches only the list for the given type, which must exist as a key, and
                // returns the last match or null like the other overload.
                for(int j = 0; j < ShopListItem[(int)typeid].Count; j++)
                {
                    for(int k = 0; k < ShopListItem[(int)typeid][j].ShopItem_ItemID.Count; k++)
                    {
                        if(ShopListItem[(int) typeid][j].ShopItem_ItemID[k] == itemid)
                        {
                            pcNewShopItemInfo = ShopListItem[(int) typeid][j];
                            break;
                        }
                            
                    }
                }
           
            return pcNewShopItemInfo;
        }
        /// <summary>
        /// 游戏开始前的数据加载
        /// </summary>
        public virtual void StartGame()
        {
            //若为游戏子模块  
            if(EGameKindID.eGameKindID_Invalid != GetModelGameKindID())
            { 
                // Only sub-game modules reach this; the plaza skips it.
                CheckEnterCompetition();
            }
        }
        /// <summary>
        /// Empty hook called from Start; subclasses override it to register their message handlers.
        /// </summary>
        public virtual void AddHandlerMsgListener()
        {
            
        }
        /// <summary>
        /// Empty hook called first in OnDestroy, paired with AddHandlerMsgListener.
        /// </summary>
        public virtual void RemoveHandlerMsgListener()
        {

        }
        //玩家大厅部分
        public void CheckEnterCompetition()
        {
            // Calls GetModelGameKindID and ignores the result.
            GetModelGameKindID();
        }
        public void ShowErrorCode(int n32ErrorCode)
        {
            Debug.LogWarning("n32ErrorCode = " + n32ErrorCode);
            string pcErrorTip;
            // Codes missing from the table are logged but show no tip to the player.
            if(m_cErrorCodeDic.TryGetValue(n32ErrorCode , out pcErrorTip))
            {
                Common_GameEvent.BroadCast(EGameEvent.eGameEvent_CommonTips,new StringData(pcErrorTip));
            }
            
        }

        //更新游戏心跳--判断是否为掉线
        protected void Update()
        {
            // Only the plaza instance checks the heartbeat, so a module running alongside it never
            // drives the connection check.
            if(EGameKindID.eGameKindID_Invalid == GetModelGameKindID())
            {
                // The check waits until the socket is connected and a user ID other than 0 is
                // known.
                if(IfSocketConnected() && SelfUser.GameUserID != 0)
                {
                    CheckHeartBeat();
                }
            }
        }
        /// <summary>
        /// 外部调用的销毁函数
        /// </summary>
        protected void OnDestroy()
        {
            // Handlers are removed before the static references are cleared.
            RemoveHandlerMsgListener();
            
            EGameKindID         eGameKindID = GetModelGameKindID();
            if(EGameKindID.eGameKindID_Invalid != eGameKindID)
            {
                Debug.LogWarning("Common_MainLogic.OnDestroy() gameObject.name:" + gameObject.name);
                // Only the module reference is cleared here; the plaza reference is handled in
                // OnMainLogicDestory.
                s_cGameModelInstance = null;
            }
            
            OnMainLogicDestory();
        }
        protected virtual void OnMainLogicDestory()
        {
            // Clears the plaza reference only when this instance's kind ID equals the plaza's,
            // which in practice means this is the plaza; overrides should call the base version to
            // keep that behavior.
            if(null != GamePlazaInstance && GamePlazaInstance.GetModelGameKindID() == GetModelGameKindID())
            {
                s_cGamePlazaInstance = null;
            }
        }
        public long GetGameStartMilliSeconds()
        {
            return Framework_CUtils.GetDateMilliseconds(m_cStartDateTime);
        }
        //子游戏开始的时间（毫秒）
        public long GetSubGameStartMilliSeconds()
        {
            // m_cSubGameStartDateTime is not assigned in this class; if nothing sets it, it holds
            // default(DateTime).
            return Framework_CUtils.GetDateMilliseconds(m_cSubGameStartDateTime);
        }
        #region 微信与支付宝支付

        #region Alipay Platform
        /// <summary>
        /// 支付宝支付
        /// </summary>
        /// <param name="goodsid">商品ID</param>
        public void AliPay_Pay(int goodsid)
        {
            // Thin wrapper; all payment work is done by PostToHttp_AlipayPay.
            PostToHttp_AlipayPay(goodsid);
        }
        /// <summary>
        /// 渠道支付
        /// </summary>
        public void SDKPay(WWWForm wWWForm,ShopItemiInfo shopItemiInfo)
        {
            // SDKPay and OtherSDKPay differ only in the channel tag passed, "Quick" or "Other".
            PostToHttp_QudaoSDKPay(wWWForm,shopItemiInfo,"Quick");
        }

        public void OtherSDKPay(WWWForm wWWForm, ShopItemiInfo shopItemiInfo)
        {
            PostToHttp_QudaoSDKPay(wWWForm, shopItemiInfo,"Other");
        }
        
        /// <summary>
        /// 腾讯SDK
        /// </summary>
        public void YYBSDKPay(WWWForm wWWForm)
        {
            // Forwards the form unchanged, with no shop item argument.
            PostToHttp_YYBSDKPay(wWWForm);
        }
        #endregion

        #endregion
        //收藏id转换为道具ID
        private int CollectionIDToItemId(int ColID)
        {
            int tempItemId = 0;
            // Scans every item row, so the cost grows with the table size, and there is no early
            // exit.
            for(int i = 1;i <= ItemInfo.Count;i++)
            {
                if(ItemInfo[i.ToString()]["INT_Effect"] == "2" && ItemInfo[i.ToString()]["INT_Value1"] == ColID.ToString())
                {
                    // Later matches overwrite earlier ones, so the highest-numbered row with
                    // effect 2 and this collection ID wins; the result is 0 when none match.
                    tempItemId = int.Parse(ItemInfo[i.ToString()]["INT_Id"]);
                }
            }
            return tempItemId;
        }

        #region UI输入消息--游戏大厅->玩家大厅
        public void OnUIAsk_AskEnterGameHall(uint GameHallID,int GameKindID)
        {
            // Sends nothing; it only writes an error log with the requested IDs.
            Debug.LogError("没有发送出去  GameHallID = " + GameHallID + "  GameKindID = " + GameKindID);
        }
        /// <summary>
        /// 发送游戏大厅回到玩家大厅
        /// </summary>
        public void OnUIAsk_AskBackToGamePlaza()
        {
            Debug.LogError("没有发送出去 的离开游戏消息");
        }
        //玩家发送 签到查询申请
        public int OnUIAsk_AskSign()
        {
            // Unlike OnUIAsk_Sign, this does not check the user state.
            return PostMsgToCS_AskSign();
        }
        #endregion

        #region UI输入消息

        public int OnUIAsk_LoginConfirm(string pszUserName , string pszUserPwd,int n32MerchantID, int ProductID)
        {
            // Login is allowed only while the user is waiting for login; any other state returns
            // ERROR_CODE_INVALID_OPERATION.
            if(EUserState.eUserState_WaitingForLogin != SelfUser.GameUserState)
            {
                Debug.LogWarning("CGLCtrl_TuiGuo_GameLogic.OnUIAsk_LoginConfirm() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }

            // Rejects a second click while a login is pending; this method reads m_bPendingLogin
            // but never sets it.
            if(m_bPendingLogin)
            {
                return GameErrorCode.ERROR_CODE_DUPLICATED_OPERATION;
            }
            
            SelfUser.GameUserName = pszUserName;
            SelfUser.GameUserPwd = pszUserPwd;
            // The name and password are written to PlayerPrefs before the send, so they persist
            // even if the request later fails.
            PlayerPrefs.SetString("UserName" , pszUserName);
            PlayerPrefs.SetString("UserPwd" , pszUserPwd);
            return PostMsgToCS_AskLogin(pszUserName , pszUserPwd, n32MerchantID,  ProductID);
        }
        public int OnUIAsk_WeiXinLoginConfirm(string pszAppID , string pszSecurityID , string pszOpenID , string pszAccessToken , string pszNickName , string pszHeadUrl ,int n32Sex,int n32MerchantID, string pf, string pfkey, string payToken)
        {
            Debug.Log("OnUIAsk_WeiXinLoginConfirm--->");
            if(EUserState.eUserState_WaitingForLogin != SelfUser.GameUserState)
            {
                Debug.LogWarning("CGLCtrl_TuiGuo_GameLogic.OnUIAsk_WeiXinLoginConfirm() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            if(m_bPendingLogin)
            {
                return GameErrorCode.ERROR_CODE_DUPLICATED_OPERATION;
            }
            // Same state and pending checks as password login, but nothing is saved to
            // PlayerPrefs.
            return PostMsgToCS_AskWeiXinLogin(pszAppID , pszSecurityID , pszOpenID , pszAccessToken , pszNickName , pszHeadUrl ,n32Sex,n32MerchantID, pf, pfkey, payToken);
        }

        public int OnUIAsk_AskLoginShareSDK(string content)
        {
            Debug.Log("OnUIAsk_dorvaDexWeChatLogin        ->PostMsgToCS_AskdorvaDexWeChatLogin()");
            // No state or pending-login check is made before forwarding the content.
            return PostMsgToCS_AskLoginShareSDK(content);
        }

        public int OnUIAsk_QQLoginConfirm(string pszAppID , string pszSecurityID , string pszOpenID , string pszAccessToken , string pszNickName , string pszHeadUrl ,int n32Sex,int n32MerchantID, string pf, string pfkey, string payToken)
        {
            Debug.Log("OnUIAsk_QQLoginConfirm");
            if(EUserState.eUserState_WaitingForLogin != SelfUser.GameUserState)
            {
                Debug.LogWarning("CGLCtrl_TuiGuo_GameLogic.OnUIAsk_QQLoginConfirm() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            if(m_bPendingLogin)
            {
                return GameErrorCode.ERROR_CODE_DUPLICATED_OPERATION;
            }
            // Uses the same guards as the WeiXin path and forwards every argument unchanged.
            return PostMsgToCS_AskQQLogin(pszAppID , pszSecurityID , pszOpenID , pszAccessToken , pszNickName , pszHeadUrl ,n32Sex,n32MerchantID, pf, pfkey, payToken);
        }

        //游戏大厅->服务器(请求查询游戏排行榜)
        public int OnUIAsk_Ranking(ERankKindID eRankKindID)
        {
            // The ranking request needs the eUserState_GamePlaza state; the hall methods below use
            // the same guard.
            if(EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_Ranking() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }

            Debug.Log("RankingList,排行榜");

            return PostMsgToCS_AskRanking(eRankKindID);
        }
        public int OnUIAsk_UserInfo(uint un32GameUserID)
        {
            // No state guard, so this can be sent in any login state.
            return PostMsgToCS_AskUserInfo(un32GameUserID);
        }
        #region Hall逻辑
        //游戏大厅签到记录
        public int OnUIAsk_SignRecord()
        {
            if(EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_SignRecord() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            // Returns the sender's result, or ERROR_CODE_INVALID_OPERATION without sending
            // anything.
            return PostMsgToCS_AskSignRecord();
        }
        //游戏大厅签到
        public int OnUIAsk_Sign()
        {
            if(EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_Sign() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            return PostMsgToCS_AskSign();
        }
        //玩家申请查询抽奖信息
        public int OnUIAsk_WheelOfFortuneInfo()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_WheelOfFortuneInfo() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            // Queries wheel info; rolling and claiming below use the same plaza-state gate.
            return PostMsgToCS_AskWheelOfFortuneInfo();
        }
        //玩家申请抽奖
        public int OnUIAsk_RollWheelOfFortune()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_RollWheelOfFortune() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            return PostMsgToCS_AskRollWheelOfFortune();
        }
        //玩家领取抽奖奖励
        public int OnUIAsk_GotWheelOfFortuneAward()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_GotWheelOfFortuneAward() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            return PostMsgToCS_AskGotWheelOfFortuneAward();
        }
        //玩家申请财富树信息
        public int OnUIAsk_TreasureInfo()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_TreasureInfo() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            return PostMsgToCS_AskTreasureInfo();
        }
        //财富树存钱
        public int OnUIAsk_TreasureTreeSaveMoney()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_TreasureSaveGold() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            // The warning text names a different method, so search logs for "TreasureSaveGold" to
            // find this path.
            return PostMsgToCS_AskTreasureTreeSaveMoney();
        }
        //财富树取钱
        public int OnUIAsk_TreasureTreeWidthdrawMoney()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_TreasureTakeGold() GameUserState:" + SelfUser.GameUserState);
                return GameErrorCode.ERROR_CODE_INVALID_OPERATION;
            }
            // Logs under "TreasureTakeGold" when the plaza-state guard fails.
            return PostMsgToCS_AskTreasureTreeWidthdrawMoney();
        }
        #endregion
        #endregion

        #region 网络

        /// <summary>
        /// Per-instance heartbeat state; only the plaza instance reaches CheckHeartBeat.
        /// </summary>
        private bool                                        m_bIfStartHeartBeatTimer;
        
        private float                                       m_fHeartBeatTimeAcc;
        /// <summary>
        /// Heartbeat period and message timeout are both in seconds; the timeout is 6.0, one second
        /// longer than the 5.0 interval.
        /// </summary>
        private const float                                 m_fHeartBeatInterval = 5.0f;

        private const float                                 m_fMsgTimeoutTime = 6.0f;
        
        private int                                         n32LastNonce;

        /// <summary>
        /// Per-instance buffer for float voice samples; it starts null.
        /// </summary>
        private float[]                                     m_pafCachedVoiceData;

        /// <summary>
        /// Every role decision in Awake, Update, OnDestroy and StartGame depends on this value:
        /// Invalid means plaza, and any other kind means a sub-game module.
        /// </summary>
        public abstract EGameKindID GetModelGameKindID();
        
        /// <summary>
        /// Starts at 0 for each instance.
        /// </summary>
        private uint                                        m_un32LastLoginUserID = 0;

        /// <summary>
        /// Public so other code can set it; the login entry points above only read it.
        /// </summary>
        public bool                                         m_bPendingLogin = false;                //防止游戏大厅玩家重复点登录
        private bool                                        isOpen  = false;                        //标识玩家是否开门
        /// <summary>
        /// Starts false for each instance.
        /// </summary>
        private bool                                        m_bisAskGameRoomNum = false;            //是否请求过游戏大厅

        /// <summary>
        /// Static and created at declaration, so the map of old to new message numbers is shared by
        /// every instance and survives their destruction.
        /// </summary>
        private static Dictionary<int , int>                m_cMsgIDRelationMap = new Dictionary<int , int>();          //保存新旧消息号的对应
        
        //连接器
        protected NetConnector                              m_cSocketConnector;
        /// <summary>
        /// Static counter shared across the plaza and modules, starting at 0.
        /// </summary>
        public static int                                   s_n32ConnectBlockerNum = 0;                                 //当前游戏中的小阻塞块
        //接收的websocket事件
        private ConcurrentQueue<CWebSocketEvent>            m_cWebSocketEventQueue;
        /// <summary>
        /// Static and null at start, so a cached login message outlives the instance that stored
        /// it.
        /// </summary>
        protected static CMsg                               m_cLoginData = null;
        
        /// <summary>
        /// A System.Diagnostics.Stopwatch held per instance; it is not created or started in this
        /// class.
        /// </summary>
        private System.Diagnostics.Stopwatch                m_cStopWatch;
        #endregion
    }
}
