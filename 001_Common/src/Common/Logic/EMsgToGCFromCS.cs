/*
 * Numeric message ids, one per kind of message, covering account, lobby, room, records, bank,
 * friends, club, mail, items and payment. Every member has an explicit value and the list runs
 * without gaps from 0 to 144. Moving a line therefore leaves every id unchanged, but editing a
 * number changes which member that id converts to when cast from an int.
 */
namespace Common.Logic
{
    public enum EMsgToGCFromCS
    {
        /// <summary>
        /// Begin is 0, which is also the default of any field of this enum type, so an unset id
        /// reads as Begin rather than as a real message.
        /// </summary>
        eMsgToGCFromCS_Begin = 0,

        /// <summary>
        /// Ids 1 to 102 all use the prefix eMsgToGCFromCS except NotifyGameKindBaseInfo at 55,
        /// which is spelled eMsgToGcFromCS, so a search for the usual prefix misses it.
        /// </summary>
        eMsgToGCFromCS_AskRet = 1,
        eMsgToGCFromCS_NotifyCSUserInfo = 2,
        eMsgToGCFromCS_NotifyGamePlazaInfo = 3,
        eMsgToGCFromCS_NotifyGameStoreInfo = 4,
        eMsgToGCFromCS_NotifyUserConsumeInfo = 5,
        eMsgToGCFromCS_NotifyCancelOrder = 6,
        eMsgToGCFromCS_NotifyBroadcastInfo = 7,
        eMsgToGCFromCS_AskQueryRoomRecordRet = 8,
        eMsgToGCFromCS_AskQueryCombatGainsRet = 9,
        eMsgToGCFromCS_AskQueryPumpWaterRet = 10,
        eMsgToGCFromCS_AskUserActiveRoomListRet = 11,
        eMsgToGCFromCS_AskRoomUserListRet = 12,
        eMsgToGCFromCS_NotifyPlayerApplyAppendScore = 13,
        eMsgToGCFromCS_AskAppendTimeToRoomRet = 14,
        eMsgToGCFromCS_AskAppendScoreToPlayerRet = 15,
        eMsgToGCFromCS_NotifyReciveNewMail = 16,
        eMsgToGCFromCS_NotifyGoldConsumeRecord = 17,
        eMsgToGCFromCS_NotifyConnectClose = 18,
        eMsgToGCFromCS_NotifyHelpInfomation = 19,
        eMsgToGCFromCS_NotifyDeleteBroadcast = 20,
        eMsgToGCFromCS_AskQueryRoomDetailJUInfoRet = 21,
        eMsgToGCFromCS_AskQueryRoundInfoRet = 22,
        eMsgToGCFromCS_AskQueryRoundDetailInfoRet = 23,
        eMsgToGCFromCS_AskCheckEnterGameHallRet = 24,
        eMsgToGCFromCS_AskCreateRoomRet = 25,
        eMsgToGCFromCS_AskQueryTemplateRet = 26,
        eMsgToGCFromCS_AskAddTemplateRet = 27,
        eMsgToGCFromCS_NotifyGameRoomBrief = 28,
        eMsgToGCFromCS_NotifyWaitQuickBegin = 29,
        eMsgToGCFromCS_NotifyQuickBeginWaitResult = 30,
        eMsgToGCFromCS_AskRankingRet = 31,
        eMsgToGCFromCS_AskUserInfoRet = 32,
        eMsgToGCFromCS_AskSignRecordRet = 33,
        eMsgToGCFromCS_AskSignRet = 34,
        eMsgToGCFromCS_AskWheelOfFortuneInfoRet = 35,
        eMsgToGCFromCS_AskRollWheelOfFortuneRet = 36,
        eMsgToGCFromCS_AskTreasureInfoRet = 37,
        eMsgToGCFromCS_AskTreasureSaveGoldRet = 38,
        eMsgToGCFromCS_AskTreasureTakeGoldRet = 39,
        eMsgToGCFromCS_NotifyGoldChange = 40,
        eMsgToGCFromCS_NotifyDiamondChange = 41,
        eMsgToGCFromCS_AskMonthCardInfoRet = 42,
        eMsgToGCFromCS_NotifyActivityShareInfo = 43,
        eMsgToGCFromCS_NotifyGameRoundRecord = 44,
        eMsgToGCFromCS_NotifyMailList = 45,
        eMsgToGCFromCS_NotifyGoldRoomKindList = 46,
        eMsgToGCFromCS_NotifyCurGameHallID = 47,
        eMsgToGCFromCS_NotifyCurGameRoomID = 48,
        eMsgToGCFromCS_NotifyBackToGamePlazaBeacuseOfGSFail = 49,
        eMsgToGCFromCS_NotifyGameUserTasklist = 50,
        eMsgToGCFromCS_NotifyRankingList = 51,
        eMsgToGCFromCS_NotifyRoomCardChange = 52,
        eMsgToGCFromCS_NotifyGameUserTaskData = 53,
        eMsgToGCFromCS_NotifyGameUserBaseBattleRecord = 54,
        eMsgToGcFromCS_NotifyGameKindBaseInfo = 55,
        eMsgToGCFromCS_AskOrderRet = 56,
        eMsgToGCFromCS_NotifyFriendRankList = 57,
        eMsgToGCFromCS_NotifyFriendsGameRecord = 58,
        eMsgToGCFromCS_NotifyGameUserAlmsBaseInfo = 59,
        eMsgToGCFromCS_NotifyGameUserAlms = 60,
        eMsgToGCFromCS_NotifyGolbalRankList = 61, 
        eMsgToGCFromCS_NotifyTransferGoldLimit = 62, 
        eMsgToGCFromCS_NotifyActiveFriendsList = 63, 
        eMsgToGCFromCS_InviteForFriendsRoom = 64,
        eMsgToGCFromCS_NotifyReviewInfo = 65, 
        eMsgToGCFromCS_NotifyChangeGameUserInfo = 66,
        eMsgToGCFromCS_NotifyGameUserFriendListRet = 67,  
        eMsgToGCFromCS_ResearchGameUserRet = 68, 
        eMsgToGCFromCS_NotifyApplyFriendList = 69, 
        eMsgToGCFromCS_NotifyFriendApplicationRecord = 70,
        eMsgToGCFromCS_NotifyBankRecord = 71,
        eMsgToGCFromCS_NotifyGameUserBankOperatingRet = 72,
        eMsgToGCFromCS_NotifyGoldGameRoomTemplateList = 73,
        eMsgToGCFromCS_NotifyGameRoomNumByTemplateID = 74, 
        eMsgToGCFromCS_NotifyBindingAgentGameUserRet = 75,
        eMsgToGCFromCS_NotifyGameUserRedPacketRecord = 76,
        eMsgToGCFromCS_NotifySetBankPwdRet = 77, 
        eMsgToGCFromCS_NotifyEveryDayRedPacketInfo = 78,
        eMsgToGCFromCS_NotifyAwardEveryDayRedPacketRet = 79,
        eMsgToGCFromCS_NotifyChangeGameUserPwdRet = 80,
        eMsgToGCFromCS_NotifyGameUserWellPanelInfo = 81,
        eMsgToGCFromCS_NotifyGameUserAwardWellPanelPriceRet = 82, 
        eMsgToGCFromCS_NotifyGCRegister = 83,
        eMsgToGCFromCS_NotifyCheckVerificationCodeRet = 84, 
        eMsgToGCFromCS_NotifyShopItemList = 85, 
        eMsgToGCFromCS_NotifyFriendApplicationNum = 86, 
        eMsgToGCFromCS_NotifyPingRet = 87, 
        eMsgToGCFromCS_NotifyGameUserSendRedPacketRet = 88, 
        eMsgToGCFromCS_NotifyShowGeneralizePanelRet = 89, 
        eMsgToGCFromCS_NotifyCheckGameUserExist = 90,
        eMsgToGCFromCS_NotifyGCChangeHeadIconNoRet = 91,
        eMsgToGCFromCS_NotifyWeiXinPrepayInfo = 92, 
        eMsgToGCFromCS_NotifyQRCode = 93, 
        eMsgToGCFromCS_NotifyGameUserGameRoomList = 94,
        eMsgToGCFromCS_NotifyUpdateAccountRet = 95,
        eMsgToGCFromCS_NotifyVIPRechargeWeiXinID = 96,
        eMsgToGCFromCS_NotifyPurchaseSuccess = 97,
        eMsgToGCFromCS_NotifyWeChatPayResult = 98,
        eMsgToGCFromCS_NotifyCurGameRoomTemeplateID = 99,
        /// <summary>
        /// JSONProtocol (100), QuickBeginGame (101) and NotifyInOtherRoom (102) still carry the
        /// usual prefix; the spelling changes only from 103 on.
        /// </summary>
        eMsgToGCFromCS_JSONProtocol = 100,
        eMsgToGCFromCS_QuickBeginGame = 101,
        eMsgToGCFromCS_NotifyInOtherRoom = 102,
        
        /// <summary>
        /// Ids 103 to 108 are spelled with the prefix eMsgToGcFromfCS, and any code that looks
        /// members up by name must use this exact spelling.
        /// </summary>
        eMsgToGcFromfCS_NotifyBankTransferRet = 103,
        eMsgToGcFromfCS_NotifyBankTransferLogRet = 104,
        eMsgToGcFromfCS_NotifyTransferCommissionRet = 105,
        eMsgToGcFromfCS_NotifyBankTransferRecvRet = 106,
        eMsgToGcFromfCS_NotifyChangePhoneNumRet = 107,
        eMsgToGcFromfCS_NotifyEnterGameRoomRet = 108,

        /// <summary>
        /// Id 109 is named with the prefix eMsgToCSFromGC, yet it belongs to this enum and its
        /// numbering like the members around it.
        /// </summary>
        eMsgToCSFromGC_NotifyGameUserClubList = 109,
        eMsgToGcFromfCS_NotifyClubInfo = 110,
        eMsgToGcFromfCS_NotifyClubFloorInfo = 111,
        eMsgToGcFromfCS_NotifyApprovalMemberRecord = 112,
        eMsgToGcFromfCS_NotifyMyClubApplicationRecord = 113,
        eMsgToGCFromCS_NotifyClubGameRoomCardChange = 114,
        eMsgToGcFromfCS_NotifyGameUserEnterClubTable = 115,
        eMsgToGcFromfCS_NotifyGameUserLeaveClubTable = 116,
        eMsgToGcFromfCS_NotifyClubMemberInfo = 117,
        eMsgToGcFromfCS_NotifyClubMmeberPositionChange = 118,
        eMsgToGCFromCS_NotifyClubTalbeGameRule = 119,

        /// <summary>
        /// Ids 120 to 127 are named with eMsgToCSFromGS or eMsgToCSFromCS prefixes but are members
        /// of this same enum, so casting 120 to EMsgToGCFromCS yields
        /// NotifyCurrentFloorGameRoomRuleTemplate.
        /// </summary>
        eMsgToCSFromGS_NotifyCurrentFloorGameRoomRuleTemplate = 120,
        eMsgToCSFromGS_NotifyClubRecord = 121,
        eMsgToCSFromGS_NotifyClubWarSituationOnThatDay = 122,
        eMsgToCSFromCS_NotifyClubThisFloorConsumeRoomCard = 123,

        eMsgToCSFromGS_NotifyClubEachBattleSituation = 124,
        eMsgToCSFromGS_NotifyClubRankingList = 125,
        eMsgToCSFromGS_NotifyMembersLoginStatus = 126,
        eMsgToCSFromGS_NotifyClubRoomCardChangeRecord = 127,

        eMsgToGCFromCS_NotfyClubRoomStateChange = 128,//俱乐部房间状态改变通知

        /// <summary>
        /// Id 129 again uses the eMsgToCSFromGC prefix inside this run.
        /// </summary>
        eMsgToCSFromGC_NotfyDissolutionClubSituation = 129,

        /// <summary>
        /// Like 128 and 129, ids 130 to 134 spell the word as Notfy, so a text search for Notify
        /// skips the whole range 128 to 134; 135 returns to Notify.
        /// </summary>
        eMsgToGCFromCS_NotfyClubGameBattleRecord = 130,

        eMsgToGCFromCS_NotfyClubGameBattleRoundList = 131,

        eMsgToGCFromCS_NotfyClubOpenFloor = 132,

        eMsgToGCFromCS_NotfyKnapsackInfo = 133,

        eMsgToGCFromCS_NotfyCollectionInfo = 134,

        eMsgToGCFromCS_NotifyCouponChange = 135,    //优惠卷信息变更

        /// <summary>
        /// Mail uses the short pair MailNtf and MailOpAck at 136 and 137 instead of the Notify and
        /// Ret naming.
        /// </summary>
        eMsgToGCFromCS_MailNtf = 136,
        eMsgToGCFromCS_MailOpAck = 137,

        eMsgToGCFromCS_NotifyMagicExpression = 138, //广播表情

        eMsgToGCFromCS_NotifyUseItem = 139,        //使用物品

        eMsgToGCFromCS_NotifyPayment = 140,        //统一支付

        // Dispatched by Common_MainLogic.HandleMsg but missing above.
        eMsgToGCFromCS_NotifySendVerificationCode = 141,
        eMsgToGCFromCS_GameUserNotifyFriendGameID = 142,
        eMsgToGCFromCS_GameUserNotifyGiveGameCurrencyResult = 143,
        /// <summary>
        /// 144 is the highest id, so a new message takes 145. The compiler accepts a repeated
        /// number without error, so a reused value would give two names one id and ToString would
        /// return only one of them.
        /// </summary>
        eMsgToGCFromCS_NotifyFriendInfoRet = 144,
    }
}
