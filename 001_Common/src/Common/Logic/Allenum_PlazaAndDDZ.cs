/*
 * Enumerations for the lobby and the card game: session states of a player, welfare, prize and
 * card kinds, room kinds, task goals and rewards, and the hand types, suits, roles and multiplier
 * categories of DDZ. Several enums give one value more than one name. C# allows this, but a switch
 * cannot list two such names as separate cases, and ToString on a shared value returns one of the
 * names without saying which.
 */
namespace Common.Logic
{
    /// <summary>
    /// States rise in the order a session moves, from login through the lobby into a match, so
    /// ordered comparisons between them are meaningful; the named thresholds at the end only reuse
    /// these numbers.
    /// </summary>
    public enum EUserState
    {
        eUserState_None = 0,            // 状态未知
        eUserState_WaitingForLogin = 1, // 等待登陆
        eUserState_Logining = 2,        // 登陆中
        eUserState_GamePlaza = 3,       // 大厅玩家
        eUserState_Matching = 4,        // 大厅匹配中
        eUserState_Loading = 5,         // 游戏加载中
        eUserState_Competiting = 6,     // 游戏对战中
        eUserState_CompetitionReview = 7,//比赛中观看回放

        // Thresholds the callers compare against (same values as the states above).
        eUserState_Login_GetInfo = eUserState_Logining,         // 已登陆, 取玩家信息
        eUserState_WaitingToStartGame = eUserState_GamePlaza,   // 此值及以下属于大厅
        eUserState_Offline = eUserState_Matching,               // 此值以上为游戏中 (EGameUserState_Offline)
        /// <summary>
        /// With WaitingForInvite equal to 4, a test state &gt;= WaitingForInvite holds for
        /// Matching, Loading, Competiting and CompetitionReview (4 to 7) and fails for the states 0
        /// to 3.
        /// </summary>
        eUserState_WaitingForInvite = eUserState_Matching,      // 此值及以上进入游戏模块 (matching waits in the game's scene)
        eUserState_TotalMJSending = eUserState_Competiting,
    }

    public enum eWelfareType
    {
       eWelfareType_None=0,
       eWelfareType_Task = 1,
       eWelfareType_Yaoqianshu = 2,
       eWelfareType_Jiujijin = 3,
       eWelfareType_WatchAD = 4,
       eWelfareType_WatchADIson = 5,
       eWelfareType_Wheel = 6,
       eWelfareType_Sign=7,
       eWelfareType_more = 8,
    }

    /// <summary>
    /// Members take the implicit values 0 to 6 in order, and eTypesOfPrizese_None is a second name
    /// for 0.
    /// </summary>
    public enum ETypesOfPrizese
    {
        eWheelOfFortuneAwardType_None, //无奖励
        eWheelOfFortuneAwardType_Gold,//金币
        eWheelOfFortuneAwardType_Diamond,//钻石
        eWheelOfFortuneAwardType_Again,//再来一次
        eWheelOfFortuneAwardType_MonthCard,//月卡
        eWheelOfFortuneAwardType_WeekCard,//周卡
        eWheelOfFortuneAwardType_RoomCard,//黄金周卡
        eTypesOfPrizese_None = eWheelOfFortuneAwardType_None,
    }

    public enum EWelfareCardType
    {
       eeWelfareCardType_None = 0,
       eWelfareCardType_Week = 1,
       eWelfareCardType_Month = 2,
       eWelfareCardType_Season = 3,
       eWelfareCardType_Year = 4,
    }

    public enum EWellPanelItem
    {
        eWellPanelItem_RedPack = 0,
        eWellPanelItem_Share = 1,
        eWellPanelItem_BindinRreferrer = 2,
        eWellPanelItem_BingingPhone = 3,
    }

    public enum EWellPanelItemState
    {
        EWellPanelItemState_None = 0,
        EWellPanelItemState_HadBinding = 1,
        EWellPanelItemState_HadAward = 2,
    }

    /// <summary>
    /// Only the values 0, 1, 2 and 3 exist: Normal, Private and FriendRoom all equal Friend (0),
    /// and Bean equals Gold (1).
    /// </summary>
    public enum ERoomKindID
    {
        eRoomKindID_Friend = 0,
        eRoomKindID_Gold   = 1,
        eRoomKindID_Club   = 2,
        eRoomKindID_Normal = eRoomKindID_Friend,
        eRoomKindID_Bean = eRoomKindID_Gold,
        eRoomKindID_Private = eRoomKindID_Friend,
        eRoomKindID_FriendRoom = eRoomKindID_Friend,
        eRoomKindID_SmallRoom = 3,
    }

    /// <summary>
    /// Values are implicit, from None at 0 to RealNameAuthentic at 27, so inserting a member
    /// anywhere but at the end changes the number of every later kind, and a number saved or sent
    /// earlier would then name a different goal.
    /// </summary>
    public enum ETaskAccomplishKind
    {
        eTaskAccomplishKind_None,
        eTaskAccomplishKind_GoldRoomGameRoundTimes,
        eTaskAccomplishKind_GoldRoomWinGameRoundTimes,
        eTaskAccomplishKind_FriendRoomGameRoundTimes,//好友房局数
        eTaskAccomplishKind_FriendRoomOpenGameRoomTimes,//开局次数
        eTaskAccomplishKind_GameBankTimer,
        eTaskAccomplishKind_GangPaiTimes,
        eTaskAccomplishKind_HuanTiWinTimes,
        eTaskAccomplishKind_TotalBomNum,
        eTaskAccomplishKind_TotalChargeDiamondNum,
        eTaskAccomplishKind_TotalPlayGameRoundTimes,
        eTaskAccomplishKind_TotalWinGameRoundTimes,
        eTaskAccomplishKind_TotalLoginDays,
        eTaskAccomplishKind_SignTimes,
        eTaskAccomplishKind_QiDuiTimes,
        eTaskAccomplishKind_TianHuTimes,
        eTaskAccomplishKind_DiHuTimes,
        eTaskAccomplishKind_HuPaiTimes,
        eTaskAccomplishKind_WinTimes,
        eTaskAccomplishKind_WinGold,
        eTaskAccomplishKind_EatPaiTimes,
        eTaskAccomplishKind_PengPaiTimes,
        eTaskAccomplishKind_ZhiMoTimes,
        eTaskAccomplishKind_DaDuiZiTimes,
        eTaskAccomplishKind_MoBaoTimes,
        eTaskAccomplishKind_TongBaoTimes,
        eTaskAccomplishKind_ShareGame,
        eTaskAccomplishKind_RealNameAuthentic,//实名认证
    }

    /// <summary>
    /// Implicit values run from eTaskAwardKind_Nond at 0 to Coupon at 4.
    /// </summary>
    public enum ETaskAwardKind
    {
        eTaskAwardKind_Nond,
        eTaskAwardKind_Gold,
        eTaskAwardKind_Diamond,
        eTaskAwardKind_RoomCard,
        eTaskAwardKind_Coupon,
    }
    
    /// <summary>
    /// Hand types have fixed numbers from 0 to 14, and the two bomb kinds come last at 13 and 14.
    /// </summary>
    public enum enum_ddz_paixing
    {
        DDZ_PASS = 0,                   // 不出牌

        SINGLE = 1,                     // 单牌
        TWIN = 2,                       // 对牌(对子)
        TRIPLE = 3,                     // 三张不带
        TRIPLE_WITH_SINGLE = 4,         // 三带一
        TRIPLE_WITH_TWIN = 5,           // 三带二
        STRAIGHT_SINGLE = 6,            // 单顺
        STRAIGHT_TWIN = 7,              // 双顺
        PLANE_PURE = 8,                 // 飞机不带
        PLANE_WITH_SINGLE = 9,          // 飞机带单
        PLANE_WITH_TWIN = 10,           // 飞机带双
        FOUR_WITH_SINGLE = 11,          // 四带二单
        FOUR_WITH_TWIN = 12,            // 四带二双

        FOUR_BOMB = 13,                 // 四张相同的牌（炸弹）
        KING_BOMB = 14,                 // 王炸
    }

    /// <summary>
    /// Suits start at 1, so default(enum_poker_suits), which is 0, matches no suit.
    /// </summary>
    public enum enum_poker_suits
    {
        poker_diamond = 1,              // 方块
        poker_club = 2,                 // 梅花
        poker_heart = 3,                // 红桃
        poker_spade = 4,                // 黑桃
    }

    public enum enum_role_ddz
    {
        role_none = 0,
        role_peasant = 1,               // 农民
        role_landlord = 2,              // 地主
    }

    /// <summary>
    /// Categories are numbered 1 to 6 with no member for 0, so the default value of this type names
    /// no category.
    /// </summary>
    public enum enum_multiple_ddz
    {
        multiple_base = 1, // 基础倍数
        multiple_open = 2, // 明牌倍数
        multiple_grab = 3, // 抢地主倍数
        multiple_under = 4, // 底牌倍数
        multiple_bomb = 5, // 炸弹倍数
        multiple_spring = 6, // 春天倍数 
    }

    /// <summary>
    /// Gold, Dia and YuMi each have a second spelling starting with a capital E that maps to the
    /// same 0, 1 and 2, and EShopPanelType_Coin is another name for Gold.
    /// </summary>
    public enum EShopPanelType
    {
        eShopPanelType_Gold = 0,
        eShopPanelType_Dia = 1,
        eShopPanelType_YuMi=2,
        eShopPanelType_Coupon = 3,
        EShopPanelType_Coin = eShopPanelType_Gold,
        EShopPanelType_Dia = eShopPanelType_Dia,
        EShopPanelType_YuMi = eShopPanelType_YuMi,
    }


}
