/*
 * Ids for every window the UI can open: lobby panels, shared pop-ups, welfare and social panels,
 * and the main panels of the TotalMJ and DDZ game modules. Values are explicit and run from 1 to
 * 64 without gaps.
 */
namespace Common.Present
{
    /// <summary>
    /// No member has the value 0, so default(EWindowType) matches no window.
    /// </summary>
    public enum EWindowType
    {
        //公共窗口编码  
        EGamePlaza_GamePlaza_LoginPanel = 1,//账号登录面板
        EGamePlaza_GamePlaza_MainPanel = 2,//主面板
        EGamePlaza_GamePlaza_Shop = 3,//商店面板
        EGamePlaza_GamePlaza_BattleRecordPanel = 4,//战绩面板       
        EGamePlaza_Common_ClubPanel = 5, //俱乐部
        EGamePlaza_GamePlaza_UserInfo=6,
        EGamePlaza_GamePlaza_Service=7,//客服
        EGamePlaza_GamePlaza_AgentPanel=8,//vip推广
        EGamePlaza_Gameplaza_JoinCompetition=9,
        EGamePlaza_Gameplaza_CreateCompetition=10,
        //公用弹窗
        ECommon_Common_Set = 11,
        ECommon_Common_Help = 12,
        ECommon_Common_TakeGoldPanel = 13,
        ECommon_Common_NoticeWindowPanel = 14,
        ECommon_Common_NoticePanel = 15,
        ECommon_Common_LoadPanel = 16,
        ECommon_Common_DDZLoadPanel = 17,
        ECommon_Common_KeFu = 18,
        ECommon_Common_BankPanel = 19,
        ECommon_Common_GotGold = 20,
        ECommon_Common_QuickBuy = 21,//狼牙棒等
        ECommon_Common_ShopPanel = 22,
        EGamePlaza_GamePlaza_NewShopPanel=23,
        ECommon_Common_ShopPayTypePanel= 24,
        //分享
        EGamePlaza_GamePlaza_FriendPlay = 25,//好友面板
        EGamePlaza_GamePlaza_GoldRoomPanel = 26,
        EGamePlaza_GamePlaza_SetPanel=27,
        EGamePlaza_GamePlaza_MailPanel=28,
        EGamePlaza_GamePlaza_RulePanel = 29,

        EGamePlaza_GamePlaza_GoldRoomPanel_Rule = 30,
        EGamePlaza_GamePlaza_MonthCardPanel = 31,

        EGamePlaza_GamePlaza_TuiGuanYuanPanel = 32,

        EGamePlaza_GamePlaza_ClubPanel = 33,
        EGamePlaza_GamePlaza_ZhanjiPanel = 34,
        EGamePlaza_GamePlaza_TeahousePanel = 35,
        EGamePlaza_GamePlaza_EstablishClubRulePanel = 36,
        EGamePlaza_GamePlaza_ClubCardFriendPanel= 37,
        EGamePlaza_GamePlaza_TeahouseSharePanel= 38,
        EGamePlaza_GamePlaza_RecordPlayBackPanel = 39,
        EGamePlaza_GamePlaza_TeahouseManagePanel=40,
        EGamePlaza_GamePlaza_TableRulePanel = 41,
        EGamePlaza_GamePlaza_DailyPerformancePanel = 42,  //俱乐部每日战况统计面板
        EGamePlaza_GamePlaza_ClubGameRoomCardPanel = 43,
        //新福利系统
        EGamePlaza_GamePlaza_TaskPanel = 44,
        EGamePlaza_GamePlaza_SharePanel = 45,//分享
        EGamePlaza_GamePlaza_GameNewShop_Car = 46,
        EGamePlaza_GamePlaza_PackPanel = 47,
        EGamePlaza_GamePlaza_CouponPanel = 48,
        EGamePlaza_GamePlaza_SignPanel = 49,
        EGamePlaza_GamePlaza_WelfarePanel = 50,
        EGamePlaza_GamePlaza_WatchAd=51,
        EGamePlaza_GamePlaza_WheelOfFortunePanel=52,
        EGamePlaza_GamePlaza_TreasurePanel = 53,

        /// <summary>
        /// The grouping comments are loose: 54 to 60 follow the welfare heading but cover
        /// real-name, friend, activity and settings panels.
        /// </summary>
        EGamePlaza_GamePlaza_ShimingPanel = 54,
        EGamePlaza_GamePlaza_FriendPanel = 55,//分享

        EGamePlaza_GamePlaza_ActivityPanel = 56,

        EGamePlaza_GamePlaza_GameSetPanel = 57,

        EGamePlaza_GamePlaza_ReturnAward = 58,

        EGamePlaza_GamePlaza_CZJL = 59,

        EGamePlaza_GamePlaza_XRZX = 60,


        //扑克麻将游戏模块

        //TotalMJ
        //麻将
        ETotalMJ_TotalMJ_MainPanel = 61,//麻将主面板
        ETotalMJ_TotalMJ_RulePanel = 62,


        //斗地主
        EPoker_DDZ_MainPanel = 63,
        /// <summary>
        /// 64 is the highest id, so a new window takes 65.
        /// </summary>
        EPoker_DDZ_GameRoundEnd = 64,//斗地主本轮结算界面ddz
    }
}
