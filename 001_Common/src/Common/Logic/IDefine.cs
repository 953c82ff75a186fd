/*
 * Declares shared event ids and game-state enums for Common.Logic. Every enum here is backed by
 * int and has no behavior. EGameEventDefine and EMJEvent_CQMJ hold event ids in three numeric
 * ranges, starting at 1000, 2000 and 300000. EGameKindID gives each game an explicit id and maps
 * every no-game or lobby name to 0. The CQMJ, JLMJ and TotalMJ room and seat state enums reuse
 * member names but number them differently, so a value only has meaning together with its enum
 * type. Most members take implicit values, so declaration order decides each value.
 */
using UnityEngine;
namespace Common.Logic
{
	/// <summary>
	/// Event ids, one per member. The only explicit values are the two block starts, so each id is
	/// its block start plus its position after it.
	/// </summary>
	public enum EGameEventDefine
	{
		/// <summary>
		/// Start itself is 1000, so the first block runs from AskRetSuccess at 1001 to
		/// BuyShopItemPayInfo at 1079. Inserting a member anywhere in it raises every later id in
		/// this block by one, while the 2000 block stays where it is.
		/// </summary>
		eGameEventDefine_Start = 1000,

		eGameEventDefine_AskRetSuccess,
		eGameEventDefine_AskRetFail,

		eGameEventDefine_ConnectionTimerWarning,
		eGameEventDefine_ConnectionTimerTimeout,

		eGameEventDefine_ConnectionSuccess,

		eGameEventDefine_MsgTimerTimeout,

		eGameEventDefine_UserStateChange,
		eGameEventDefine_PlaySound,

		eGameEventDefine_GCLoginFail,
		eGameEventDefine_WarningTimerNumChange,

		eGameEventDefine_ErrorFloatTipsInfo,

		eGameEventDefine_ResetAllCode,

		eGameEventDefine_LoadGameModelFail,

		eGameEventDefine_ErrorMsgBox,

		eGameEventDefine_SitFail,

		eGameEventDefine_CompetitionDetailInfo,
		eGameEventDefine_UserEnterCompetition,
		eGameEventDefine_UserLeaveCompetition,	//离开比赛

		eGameEventDefine_UserEnterSeat,
		eGameEventDefine_UserLeaveSeat,

		eGameEventDefine_SeatCardInfoChange,
		eGameEventDefine_BankerSeatChange,
		eGameEventDefine_CompetitionStateChange,
		eGameEventDefine_SeatGrabBankertMultiTimesChange,
		eGameEventDefine_SeatAutoPlayChange,

		eGameEventDefine_SeatOperationTipsChange,
		eGameEventDefine_SeatCardTypeTips,

		eGameEventDefine_SeatCardDetailInfo,

		eGameEventDefine_SeatStateChange,

		eGameEventDefine_AskUserReadyForPlayRet,

		eGameEventDefine_UserAssetChange,

		eGameEventDefind_UserPhoneNumberChange,
		eGameEventDefind_InviteCodeChange,

		eGameEventDefine_UserBetInfo,
		eGameEventDefine_UserSettlementInfo,

		eGameEventDefine_UserPushBet,
		eGameEventDefine_BuyExtraBetInfo,
		eGameEventDefine_SeatShowedCard,
		eGameEventDefine_SeatWatchedCard,
		eGameEventDefine_SeatAction,

		eGameEventDefine_BuyShopItemSuccess,

		eGameEventDefine_ClubFloorInfo,
		eGameEventDefine_SyncClubFloorTableList,

		eGameEventDefine_ReconnectSuccess,

		eGameEventDefine_ChatPhrase,
		eGameEventDefine_ChatExpression,
		eGameEventDefine_ChatSpeek,
		eGameEventDefine_BeginRecordSpeek,
		eGameEventDefine_EndRecordSpeek,

		eGameEventDefine_FriendGoldCompetitionList,
		eGameEventDefine_SyncFriendGoldCompetitionList,

		eGameEventDefine_RegisterSuccess,
		eGameEventDefine_NotifyConnectCollide,

		eGameEventDefine_NotifyBankGoldChange,

		eGameEventDefine_CompetitionEnd,

		eGameEventDefine_FindPassSuccess,
		eGameEventDefind_SendCodeSuccess,

		eGameEventDefind_AskTransferGoldSuccess,

		eGameEventDefine_BattleRecordList,
		eGameEventDefine_RecordInfoReturn,

		eGameEventDefine_GamePlazaRightPanelShow,
		eGameEventDefine_GuoDiChange,
		eGameEventDefine_UpDownBanker,
		eGameEventDefine_UserWanFaChange,

		eGameEventDefine_BankerWaitingInfo,
		eGameEventDefine_BankerChange,
		eGameEventDefine_ExchangeBoot,

		eGameEventDefine_LuZhiInfo,
		eGameEventDefine_AddLuZhi,
		eGameEventDefine_UserIdToNickNameSuccess,
		eGameEventDefine_UserIdToNickNameFailed,
		eGameEventDefind_NotifyUserChangeHead,
		eGameEventDefind_NotifyUserChangeNickName,

		eGameEventDefine_UserGoldChange,
		eGameEventDefine_BankRecordList,
		eGameEventDefine_ZZRecordList,

		eGameEventDefine_NoticeHorse,
		eGameEventDefine_NoticeList,

        eGameEventDefine_BuyShopItemPayInfo,

        /// <summary>
        /// Pinned at 2000, which leaves 1080 to 1999 without a name. This block runs from
        /// NotifyShopItemList at 2001 to NetWorkZeroUserNotify at 2093. Its members carry other
        /// prefixes (eFishEvent, eLuckyFruitEvent, egrabRedEvenlopes and more), but they are still
        /// values of this one enum.
        /// </summary>
        eGamePlazaEvent_Begin = 2000,

		eGamePlazaEvent_NotifyShopItemList,		//刷新界面
		eGamePlazaEvent_VerifyCodeInfo,			//验证码结果

		eGamePlazaEvent_NotifyDiamondChange,
		eGamePlazaEvent_NotifyRoomCardChange,
		eGamePlazaEvent_NotifyGoldChange,
		eGamePlazaEvent_NotifyCouponChange,

		eGamePlazaEvent_NotifyPurchaseSuccess,

		eGamePlazaEvent_GoldIsNotEnough,
		eGamePlazaEvent_CancelGoldPay,

		eTotalMJEvent_BankRuptRet,

		eFishEvent_GameStart,
		eFishEvent_NotifyFishInfo,
		eFishEvent_HitFish,
		eFishEvent_NotifyShoot,
		eFishEvent_ChangePT,
		eFishEvent_SwarmFishComing,
		eFishEvent_BossFishComing,
		eFishEvent_ReviseScore,
		eFishEvent_UnFrozen,
		eFishEvent_FormationFishInfo,
		eFishEvent_PlayerSettle,
		eFishEvent_ReconnectUserInfo,
		eFishEvent_ReconnectFishList,
		eFishEvent_FrozenTimer,
        eFishEvent_RecAtkFish,
        eFishEvent_CloseChildUI,
		eTotalShootEvent_GroupFishComing,
		eTotalShoot_FishDel,
        eFishEvent_Skill,
        eFishEvent_SkillSelf,
        eFishEvent_HitUnusualFish,
		eFishEvent_ChageBg,

        /// <summary>
        /// Counted from 2000, OnSocketClosed is 2033 and OnSocketConnected is 2034, so any member
        /// added among the fish events above shifts both.
        /// </summary>
        eGameEventDefine_OnSocketClosed,
        eGameEventDefine_OnSocketConnected,

        e_BuYuGameType,

        //幸运水果
        eLuckyFruitEvent_eClubFloorListInfo,

		eGamePlazaEvent_TransferIDInfo,
		eGamePlazaEvent_TransferSuccess,

		eLuckyFruitEvent_AutoBeginStart,
		eLuckyFruitEvent_Handsel,
		eLuckyFruitEvent_InitMoney,
		eLuckyFruitEvent_StartSmallMali,
		eLuckyFruitEvent_InitInfo,

		//抢庄牛牛
		eTotalHundreds_UserRankingInfo,
		eTotalHundreds_BankerSeatChange,
		eTotalHundreds_UserNum,
		eTotalHundreds_LuckUserInfo,
		eTotalHundreds_UserBankerStateChange,

        //水浒传
        eFruitsLaBaEvent_AutoBeginStart,
        eFruitsLaBaEvent_RemoveSeat,
        eFruitsLaBaEvent_Handsel,
        eFruitsLaBaEvent_InitMoney,
        eFruitsLaBaEvent_GuessBigSmall,
        eFruitsLaBaEvent_Recover,
        eFruitsLaBaEvent_NotifyGameUserInfo,
        eFruitsLaBaEvent_InitInfo,

        //抢红包
        egrabRedEvenlopes_GrabState,
        egrabRedEvenlopes_GrabUser,
        egrabRedEvenlopes_GrabOverScore,
        egrabRedEvenlopes_SendRedUsers,
        egrabRedEvenlopes_UpdateLinePlayer,
        egrabRedEvenlopes_UpdatePrizePool,
        egrabRedEvenlopes_SendRedEnevlopesRet,
        egrabRedEvenlopes_GrabRedGoldChange,
        egrabRedEvenlopes_UserList,

        //扎金花
        egrabGoldFilower_GameStart,
        eGameEventDefine_InitAgentInfo,
        egrabGoldFilower_UpdateOpationSeat,
        egrabGoldFilower_SeatLeave,

        //代理数据
        eGameEventDefine_InitStatisticsInfo,
        eGameEventDefine_InitAgentDataList,
        eGameEventDefine_InitUserDataList,
        eGameEventDefine_InitQueryData,
        eGameEventDefine_InitExchangeData,
        eGameEventDefine_InitContactDataList,
        eGameEventDefine_SetMemberState,
        eGameEventDefine_ContactOperation,
        eGameEventDefine_SendContactBoss,
        eGameEventDefine_RetVerifyCodeError,
        eGameEventDefine_RetVerifyCodeOk,
        eGameEventDefine_SetMyContactData,
        eGameEventDefine_GoldFromWalletToBank,

        eGameEventDefine_GetShareInfo,

        eGameEventDefine_HttpReturnPayID,

        eGameEventDefine_WatchADisOk,

        eGameEventDefine_CouponList,
        eGameEventDefine_CouponSwap,
        eGameEventDefine_CouponRecord,

        eGameEventDefine_ActivityListRet,

        eGameEventDefine_HeadUrlRet,

        eGameEventDefine_CodeUsed,
        eGameEventDefine_OpenSocketConnectedOutNormalFlow,
        /// <summary>
        /// Last member, at 2093. Appending below it is the one place where a new id changes no
        /// existing value.
        /// </summary>
        eGameEventDefine_NetWorkZeroUserNotify,



    }

    /// <summary>
    /// Game kind ids. Every member is set explicitly, so adding or reordering members never changes
    /// an existing id. The 20000, 30000 and 31000 ranges are kept apart only by the literal values.
    /// </summary>
    public enum EGameKindID
    {
        eGameKindID_None    = 0,

        eGameKindID_CQMJ    = 20000,
        /// <summary>
        /// JLMJ is 20002 and HBMJ is 20003, so 20001 has no name. A cast from 20001 still yields an
        /// EGameKindID, because a C# enum accepts any value of its underlying type.
        /// </summary>
        eGameKindID_JLMJ    = 20002,
        eGameKindID_HBMJ	= 20003,
        eGameKindID_TotalMJ = 20008,

        eGameKindID_YDR     = 30001,
        eGameKindID_ATT     = 30002,
        eGameKindID_Fishing3D = 30023,
        /// <summary>
        /// From NewJLXB the ids run 30033, 30034, 30035; then SHZ jumps to 30043, and every later
        /// member steps by 10 up to RayLuckyFruit at 30103.
        /// </summary>
        eGameKindID_NewJLXB = 30033,
        eGameKindID_ZhuBaJie = 30034,
        eGameKindID_Panda	= 30035,
        eGameKindID_SHZ = 30043,
        eGameKindID_Egypt   = 30053,
        eGameKindID_PigSy = 30063,
        eGameKindID_LuckyFruit = 30073,
        eGameKindID_FruitsLaBa = 30083,
        eGameKindID_TKZS = 30093,
        eGameKindID_RayLuckyFruit = 30103,

        eGameKindID_DDZ     = 31001,

        // The lobby is kind 0: GamePlaza_MainLogic returns GamePlaza and Common_MainLogic.Awake
        // takes the hall slot on Invalid; GamePlaza_GameWorldMgr returns None and
        // Common_GameWorldMgr.Awake takes the hall slot on Plaza. "No game" is 0 as well.
        eGameKindID_Invalid = eGameKindID_None,
        eGameKindID_GamePlaza = eGameKindID_None,
        eGameKindID_Plaza = eGameKindID_None,
        eGameKindID_Error = eGameKindID_None,
        /// <summary>
        /// Because all five names are 0, they compare equal and default(EGameKindID) matches each
        /// of them. A switch may carry only one of them as a case label, since two labels with the
        /// same constant do not compile.
        /// </summary>
        EGameID_Invalid = eGameKindID_None,
    }

    /// <summary>
    /// None is 0, so an unset field reads as None. ZhiMo is 1 and DianPao is 2, the same numbers as
    /// EGameKindRule_TotalMJ_DianGangHua.
    /// </summary>
    public enum EGameKindRule_DianGangHua
    {
        eGameKindRule_DianGangHua_None,

        eGameKindRule_DianGangHua_ZhiMo,
        eGameKindRule_DianGangHua_DianPao,
    }

    /// <summary>
    /// Numbered 0 to 2. The TotalMJ counterpart uses the same numbers but names its 0 member NoAdd
    /// instead of None.
    /// </summary>
    public enum EGameKindRule_ZhiMoTimes
    {
        eGameKindRule_ZhiMoTimes_None,

        eGameKindRule_ZhiMoTimes_JiaDi,
        eGameKindRule_ZhiMoTimes_JiaHuan,
    }

    public enum EGameQuitGameRoomState
    {
        eGameQuitGameRoomState_None,

        eGameQuitGameRoomState_Quit,
    }

    /// <summary>
    /// Player is 0, so a category that was never set reads as Player rather than as a separate
    /// unknown value.
    /// </summary>
    public enum EGameUserCate
    {
        eGameUserCate_Player,
        eGameUserCate_Robot,
        eGameUserCate_Tester,
    }

    /// <summary>
    /// None is 0, and the five platforms take 1 to 5 in order, from UserName at 1 to Guest at 5.
    /// </summary>
    public enum EGameUserLoginPlatform
    {
        eGameUserLoginPlatform_None,

        eGameUserLoginPlatform_UserName,
        eGameUserLoginPlatform_PhoneNumber,
        eGameUserLoginPlatform_WeiXin,
        eGameUserLoginPlatform_QQ,
        eGameUserLoginPlatform_Guest,
    }

    /// <summary>
    /// WaitingForReply is 0 and so is also the default; the others follow as Refuse 1, Consent 2,
    /// Delete 3 and Save 4.
    /// </summary>
    public enum EGameUseroperation
    {
        eGameUseroperation_WaitingForReply,
        eGameUseroperation_Refuse,
        eGameUseroperation_Consent,
        eGameUseroperation_Delete,
        eGameUseroperation_Save,
    }

    /// <summary>
    /// Each non-zero value is a single bit (1, 2, 4, 8, 16), so kinds can be combined with |. For
    /// example, Move | Fade gives 5 and Rotate | Scale gives 24. Neither result is a member, and
    /// without a [Flags] attribute ToString prints such values as plain numbers.
    /// </summary>
    public enum EITweenKind
    {
        eITweenKind_None = 0,
        eITweenKind_Move = 1,
        eITweenKind_LocalMove = 2,
        /// <summary>
        /// Fade is 4 rather than 3, which keeps it distinct from Move | LocalMove (3). To test for
        /// a kind inside a combination, mask it, as in (k &amp; eITweenKind_Fade) != 0, because ==
        /// only matches the lone bit.
        /// </summary>
        eITweenKind_Fade = 4,
        eITweenKind_Rotate = 8,
        eITweenKind_Scale = 16,
    }

    /// <summary>
    /// None is 0, so a default reason means no kick; the three reasons are 1 to 3.
    /// </summary>
    public enum EKickoutGameUserReasion
    {
        eKickoutGameUserReasion_None,

        eKickoutGameUserReasion_InsufficientGold,
        eKickoutGameUserReasion_TooMuchGold,
        eKickoutGameUserReasion_Bankrupt,
    }

    /// <summary>
    /// Numbered in declaration order, from None at 0 to All at 5.
    /// </summary>
    public enum ELoginTime
    {
        eLoginTime_None,

        eLoginTime_OneDay,
        eLoginTime_ThreeDays,
        eLoginTime_AWeek,
        eLoginTime_TwoWeek,
        eLoginTime_All,
    }

    public enum EGameRoomBetKind
    {
        eGameRoomBetKind_None,

        eGameRoomBetKind_Score,//积分
        eGameRoomBetKind_Gold,//游戏币
        /// <summary>
        /// Diamond is pinned to 4, while Score and Gold take 1 and 2 from the implicit count, so 3
        /// has no name. Score | Gold would give 3 and Gold | Diamond 6, and neither is a member.
        /// </summary>
        eGameRoomBetKind_Diamond = 4,//钻石
    }

    public enum EGameRoomEndCondition
    {
        eGameRoomEndCondition_None,

        eGameRoomEndCondition_PlayTotalRound,
        eGameRoomEndCondition_StopIfNoMoney,
        eGameRoomEndCondition_DrawLastCard,
    }

    /// <summary>
    /// Keeps the first three values of EGameRoomEndCondition (None 0, PlayTotalRound 1,
    /// StopIfNoMoney 2) but has no DrawLastCard, so a 3 cast into this enum matches no member.
    /// </summary>
    public enum EGameRoomEndCondition_TotalMJ
    {
        eGameRoomEndCondition_TotalMJ_None,

        eGameRoomEndCondition_TotalMJ_PlayTotalRound,
        eGameRoomEndCondition_TotalMJ_StopIfNoMoney
    }

    /// <summary>
    /// Room states run from Init at 0 to GameRoomEnd at 9. The same names carry other numbers in
    /// the JLMJ and TotalMJ enums: GameRoundEnd is 8 here, 6 in JLMJ and 8 in TotalMJ, and
    /// GameRoomEnd is 9, 7 and 10.
    /// </summary>
    public enum EGameRoomState_CQMJ		//EUIMJPanelState
    {
        eGameRoomState_Init,


        /// <summary>
        /// 等待四个人全部ready 准备开始玩游戏
        /// </summary>
        eGameRoomState_WaitingForGameUserReady,

        /// <summary>
        /// 开局预备
        /// </summary>
        eGameRoomState_PreparingBeginPlay,

        /// <summary>
        /// 掷骰子定庄阶段
        /// </summary>
        eGameRoomState_Diceing,

        /// <summary>
        /// 发牌游戏正在进行中
        /// </summary>
        eGameRoomState_DealingCards,

        /// <summary>
        /// 换三章
        /// </summary>
        eGameRoomState_HuanSanZhang,

        /// <summary>
        /// 定缺
        /// </summary>
        eGameRoomState_DingQue,

        /// <summary>
        /// 正在走牌打牌
        /// </summary>
        eGameRoomState_WaitingForGameUserOperation,

        /// <summary>
        /// 游戏局数结束
        /// </summary>
        eGameRoomState_GameRoundEnd,

        /// <summary>
        /// 游戏总结束
        /// </summary>
        eGameRoomState_GameRoomEnd,
    }

    /// <summary>
    /// Has no HuanSanZhang or DingQue phase, so Playing follows DealingCards directly at 5 and the
    /// enum ends at GameRoomEnd 7. An int taken from another MJ room-state enum therefore cannot be
    /// cast to this one and keep its name.
    /// </summary>
    public enum EGameRoomState_JLMJ		//EUIMJPanelState
    {
        eGameRoomState_Init,
        /// <summary>
        /// 等待四个人全部ready 准备开始玩游戏
        /// </summary>
        eGameRoomState_WaitingForGameUserReady,

        /// <summary>
        /// 开局预备
        /// </summary>
        eGameRoomState_PreparingBeginPlay,

        /// <summary>
        /// 掷骰子定庄阶段
        /// </summary>
        eGameRoomState_Diceing,

        /// <summary>
        /// 发牌游戏正在进行中
        /// </summary>
        eGameRoomState_DealingCards,

        eGameRoomState_Playing,

        /// <summary>
        /// 游戏局数结束
        /// </summary>
        eGameRoomState_GameRoundEnd,

        /// <summary>
        /// 游戏总结束
        /// </summary>
        eGameRoomState_GameRoomEnd,
    }

    /// <summary>
    /// Adds KickWaiting between GameRoundEnd and GameRoomEnd, so GameRoomEnd is 10 here, against 9
    /// in the CQMJ enum.
    /// </summary>
    public enum EGameRoomState_TotalMJ		//EUIMJPanelState
    {
        eGameRoomState_Init,
        /// <summary>
        /// 等待四个人全部ready 准备开始玩游戏
        /// </summary>
        eGameRoomState_WaitingForGameUserReady,

        /// <summary>
        /// 开局预备
        /// </summary>
        eGameRoomState_PreparingBeginPlay,

        /// <summary>
        /// 掷骰子定庄阶段
        /// </summary>
        eGameRoomState_Diceing,

        /// <summary>
        /// 发牌游戏正在进行中
        /// </summary>
        eGameRoomState_DealingCards,

        /// <summary>
        /// 换三章
        /// </summary>
        eGameRoomState_HuanSanZhang,

        /// <summary>
        /// 定缺
        /// </summary>
        eGameRoomState_DingQue,

        /// <summary>
        /// 正在走牌打牌
        /// </summary>
        eGameRoomState_Playing,
        /// <summary>
        /// 游戏局数结束
        /// </summary>
        eGameRoomState_GameRoundEnd,

        /// <summary>
        /// 踢人座位等待观察
        /// </summary>
        eGameRoomState_KickWaiting,

        /// <summary>
        /// 游戏总结束
        /// </summary>
        eGameRoomState_GameRoomEnd,
        /// <summary>
        /// The names from here on are aliases, each set to an earlier member, so they add no new
        /// values; for example, NoBegin is 1 and MJStart is 4.
        /// </summary>
        eGameRoomState_None = eGameRoomState_Init,
        eGameRoomState_NoBegin = eGameRoomState_WaitingForGameUserReady,
        eGameRoomState_DunBefore = eGameRoomState_PreparingBeginPlay,
        eGameRoomState_MJStart = eGameRoomState_DealingCards,
        /// <summary>
        /// Competiting and Dun both equal Playing (7), so a switch can list only one of these three
        /// names.
        /// </summary>
        eGameRoomState_Competiting = eGameRoomState_Playing,
        eGameRoomState_Dun = eGameRoomState_Playing,
        /// <summary>
        /// RunningRoundAccount equals GameRoundEnd (8). A member appended after it without a value
        /// would become 9 and alias KickWaiting instead of getting a new number.
        /// </summary>
        eGameRoomState_RunningRoundAccount = eGameRoomState_GameRoundEnd,
    }

    public enum EGameSeatAddState_CQMJ
    {
        eGameSeatAddState_Free,

        eGameSeatAddState_Ting,

        eGameSeatAddState_BaoJiao
    }

    /// <summary>
    /// Same names and numbers as EGameSeatAddState_CQMJ: Free 0, Ting 1, BaoJiao 2.
    /// </summary>
    public enum EGameSeatAddState_TotalMJ
    {
        eGameSeatAddState_Free,

        eGameSeatAddState_Ting,

        eGameSeatAddState_BaoJiao
    }

    /// <summary>
    /// Seat states count 0 to 8. HuanShanZhang (2, 3), DingQue (4, 5) and the operation (6, 7) each
    /// have a waiting state and a done state, and Bankrupt is 8.
    /// </summary>
    public enum EGameSeatState_CQMJ		//EUIPlayerStatusShow
    {
        eGameSeatState_Free,
        eGameSeatState_Ready,
        eGameSeatState_WaitingForHuanShanZhang,
        eGameSeatState_HuanShanZhangDone,
        eGameSeatState_WaitingForDingQue,
        eGameSeatState_DingQueDone,
        eGameSeatState_WaitingForOperation,
        eGameSeatState_OperationRequestDone,
        eGameSeatState_Bankrupt
    }

    /// <summary>
    /// Only four seat states; WaitingForOperation is 2 here but 6 in the CQMJ enum.
    /// </summary>
    public enum EGameSeatState_JLMJ		//EUIPlayerStatusShow
    {
        eGameSeatState_Free,
        eGameSeatState_Ready,
        eGameSeatState_WaitingForOperation,
        eGameSeatState_OperationRequestDone
    }

    public enum EGameSeatState_TotalMJ		//EUIPlayerStatusShow
    {
        eGameSeatState_Free,
        eGameSeatState_Ready,
        eGameSeatState_WaitingForGameLogicProcess,
        eGameSeatState_WaitingForGameUserOperation,
        eGameSeatState_HuanShanZhang,
        eGameSeatState_DingQue,
        /// <summary>
        /// ePlayed aliases WaitingForGameLogicProcess (2). Being last and explicit, it does not
        /// shift HuanShanZhang (4) or DingQue (5).
        /// </summary>
        ePlayed = eGameSeatState_WaitingForGameLogicProcess,
    }

    public enum EMJEvent_CQMJ
    {
        /// <summary>
        /// Begin is pinned at 300000. Apart from it, the only explicit values are OutClickOutCard
        /// and the closing alias, so each other id is 300000 plus its position; SelectMJPai, for
        /// example, is 300001.
        /// </summary>
        eMJEvent_Begin = 300000,
        /// <summary>
        /// 选择麻将牌
        /// </summary>
        eMJEvent_SelectMJPai,

        /// <summary>
        /// 玩家进入游戏房间
        /// </summary>
        eMJEvent_GameUserEnterGameRoom,

        /// <summary>
        /// 玩家离开游戏房间
        /// </summary>
        eMJEvent_GameUserLeaveGameRoom,

        /// <summary>
        /// 游戏房间状态改变  掉线恢复功能
        /// </summary>
        eMJEvent_GameRoomStateChange,

        /// <summary>
        /// 游戏座位状态改变
        /// </summary>
        eMJEvent_GameSeatStateChange,

        /// <summary>
        /// 每局开始
        /// </summary>
        eMJEvent_GameRoundBegin,

        /// <summary>
        /// 发麻将牌
        /// </summary>
        eMJEvent_DealMJPaiList,

        /// <summary>
        /// 玩家发换三张请求完毕
        /// </summary>
        eMJEvent_HuanSanZhangAskDone,

        /// <summary>
        /// 换三张最终结果
        /// </summary>
        eMJEvent_HuanSanZhangResult,

        /// <summary>
        /// 玩家发定缺请求完毕
        /// </summary>
        eMJEvent_DingQueAskDone,

        /// <summary>
        /// 玩家发定缺最终结果
        /// </summary>
        eMJEvent_GameUserDingQueResult,

        /// <summary>
        /// 玩家出牌
        /// </summary>
        eMJEvent_GameUserDiscardMJ,

        /// <summary>
        /// 起手提示,走牌判断
        /// </summary>
        eMJEvent_OperationTips,

        /// <summary>
        /// 游戏玩家碰牌
        /// </summary>
        eMJEvent_GameUserPengPai,

        /// <summary>
        /// 游戏玩家杠牌
        /// </summary>
        eMJEvent_GameUserGangPai,

        /// <summary>
        /// 玩家胡牌
        /// </summary>
        eMJEvent_GameUserHuPai,

        /// <summary>
        /// 游戏结账
        /// </summary>
        eMJEvent_GameAccount,

        /// <summary>
        /// 游戏圈胡牌拆牌信息
        /// </summary>
        eMJEvent_GameRoomDetainInfo,

        /// <summary>
        /// 游戏玩家聊天
        /// </summary>
        eMJEvent_GameUserChat,

        /// <summary>
        /// 游戏玩家语音聊天
        /// </summary>
        eMJEvent_GameUserSpeek,


        /// <summary>
        /// GCAskFail takes 300021, between GameUserSpeek at 300020 and BeginRecordSpeek at 300022.
        /// </summary>
        eMJEvent_GCAskFail,


        /// <summary>
        /// 开始录音
        /// </summary>
        eMJEvent_BeginRecordSpeek,

        /// <summary>
        /// 结束录音
        /// </summary>
        eMJEvent_EndRecordSpeek,

        /// <summary>
        /// 播放玩家语音聊天
        /// </summary>
        eMJEvent_BeginPlayGameUserSpeek,
        eMJEvent_EndPlayGameUserSpeek,

        /// <summary>
        /// 胡牌前打的麻将牌
        /// </summary>
        eMJEvent_GameSeatJaoPaiList,

        /// <summary>
        /// 游戏玩家头顶飘钱信息
        /// </summary>
        eMJEvent_GameUserEarthPos,

        /// <summary>
        /// 换三张提示
        /// </summary>
        eMJEvent_HuanShanZhangTips,

        /// <summary>
        /// 座位托管状态改变
        /// </summary>
        eMJEvent_GameSeatTuoGuanChange,

        /// <summary>
        /// 玩家座位换三张成功，通知宾客其他默认与他换麻将牌
        /// </summary>
        eMJEvent_GameSeatExchangeMJPai,

        /// <summary>
        /// 查听显示 (300031, EGameEvent.eGameEvent_TingPaiInfoUpdate: broadcast with the
        /// (byte, List&lt;SMJHuPaiInfo_TotalMJ&gt;) of this event, so it comes before TingPaiFlag)
        /// </summary>
        eMJEvent_TingPaiDetailInfo,

        /// <summary>
        /// 打牌听牌显示
        /// </summary>
        eMJEvent_TingPaiFlag,

        /// <summary>
        /// 换三章请求弹出框事件
        /// </summary>
        eMJEvent_SelectExchangeMJPai,

        /// <summary>
        /// 客户端tips提示
        /// </summary>
        eMJEvent_ShowToastPanel,

        /// <summary>
        /// 服务器连接中提示
        /// </summary>
        eMJEvent_ShowConnectingPanel,
        eMJEvent_CloseConnectingPanel,
        eMJEvent_ConnectionTipsInfo,

        /// <summary>
        /// 聊天表情
        /// </summary>
        eMJEvent_ChatExpression,
        /// <summary>
        /// 聊天短语
        /// </summary>
        eMJEvent_ChatPhrase,

        /// <summary>
        /// 发送游戏房间解散投票
        /// </summary>
        eMJEvent_DismissVoteList,

        /// <summary>
        /// 投票
        /// </summary>
        eMJEvent_DismissVoteResult,

        /// <summary>
        /// 通知游戏玩家踢出房间
        /// </summary>
        eMJEvent_NotifyKickoutGameRoom,

        /// <summary>
        /// 游戏结算信息
        /// </summary>
        eMJEvent_GameRoundEndInfo,

        /// <summary>
        /// 游戏房间局结束时，最新庄的ID通知
        /// </summary>
        eMJEvent_NotifyGameBankerChange,

        /// <summary>
        /// 玩家摸牌
        /// </summary>
        eMJEvent_PickMJPai,

        /// <summary>
        /// 清除最后刚刚摸的牌
        /// </summary>
        eMJEvent_CleanNewGotMJState,

        /// <summary>
        /// 游戏结算所有麻将牌
        /// </summary>
        eMJEvent_GameRoundEndMJ,

        /// <summary>
        /// 玩家离开
        /// </summary>
        eMJEvent_ChangeUser,

        /// <summary>
        /// 返回提问信息
        /// </summary>
        eMJEvent_Question,

        /// <summary>
        /// 桌子剩余牌的数量
        /// </summary>
        eMJEvent_TableMJNum,

        /// <summary>
        /// 游戏房间总结算
        /// </summary>
        eMJEvent_GameRoomEndInfo,

        /// <summary>
        /// FousePointer is 300052, followed by PlaySound at 300053, InitScene at 300054 and
        /// RepayDebtInfo at 300055.
        /// </summary>
        eMJEvent_FousePointer,

        /// <summary>
        /// 播放这局的音效
        /// </summary>
        eMJEvent_PlaySound,

        /// <summary>
        /// 刷新牌桌
        /// </summary>
        eMJEvent_InitScene,

        /// <summary>
        /// 还债
        /// </summary>
        eMJEvent_RepayDebtInfo,

        // TotalMJ events past the CQMJ set (300056 on); GamePlaza_GameSetPanel broadcasts the
        // literal 300071 for the OutCardEnabled toggle, which is OutClickOutCard.
        eMJEvent_ShowHandMJPaiList,
        eMJEvent_TingPaiList,
        eMJEvent_GameUserEatPai,
        eMJEvent_GameUserConnectionState,
        eMJEvent_BaoMJInfo,
        eMJEvent_LaiZiPiMJInfo,
        eMJEvent_GangShangKaiHuaMJPaiList,
        eMJEvent_NotifyTimer,
        eMJEvent_GameUserAccountChange,
        eMJEvent_TryDiscardMJ,
        eMJEvent_DiscardMJFail,
        eMJEvent_TingPai,
        eMJEvent_Pass,
        eMJEvent_ChangeTable,
        eMJEvent_EscapeCurGame,
        /// <summary>
        /// The explicit 300071 equals what the implicit count already gives. If a member were
        /// inserted above it, EscapeCurGame would also become 300071 and the two names would
        /// compare equal. Removing one above would leave 300070 unnamed.
        /// </summary>
        eMJEvent_OutClickOutCard = 300071,
        eMJEvent_NextGameRound,
        eMJEvent_KongResultCancel,
        eMJEvent_ResetPaoMaDengGameSeat,
        eMJEvent_LoginGSFail,
        eMJEvent_BaoMJNOInfoUpdate,
        eMJEvent_GameSeatBankrupt,
        eMJEvent_BankruptPlayerInfo,
        eMJEvent_ShowSelfMJOutInfo,
        eMJEvent_SpeekUpload,
        eMJEvent_GameRoundEndPanelEnabled,
        /// <summary>
        /// Aliases SelectExchangeMJPai (300033). Because it is explicit and last,
        /// GameRoundEndPanelEnabled stays at 300081. A member appended after it without a value
        /// would get 300034 and equal ShowToastPanel.
        /// </summary>
        eMJEvent_UpdateHuanSanZhangMJ = eMJEvent_SelectExchangeMJPai,
    }
}
