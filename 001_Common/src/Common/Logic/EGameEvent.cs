/*
 * Gives names to event ids so that broadcasters and listeners can meet on the hubs, which are
 * keyed by int. Every constant is cast from an enum member declared in GamePlaza.Logic
 * (EGamePlazaEvent, EGameEventDefine or EMJEvent_CQMJ), so no value is typed out here. Several
 * names often hold one id, and all of them reach the same listeners. Because these are C# const
 * fields, each caller's assembly stores the number itself. If an enum value in GamePlaza.Logic
 * changes, the assemblies that use these names must be rebuilt, or they will keep the old id.
 */
using GamePlaza.Logic;

namespace Common.Logic
{
    /// <summary>
    /// Event ids that broadcasters and listeners name EGameEvent. No enum of its own holds them:
    /// each one is the id of the declared event it stands for (lobby 2000xx, EGameEventDefine
    /// 1000/2000, mahjong 3000xx), so that the broadcaster and its listeners meet on the int-keyed
    /// hubs. Const ints, because many callers pass them without a cast.
    /// </summary>
    public static class EGameEvent
    {
        // Lobby and common
        public const int EGame_RealRecvProtocalMsgFromGameSvr = (int)EGamePlazaEvent.eGamePlazaEvent_GamePlazaUnhandledMsg;  // 200004, DDZ listens on the literal
        /// <summary>
        /// This holds the same id as the constant above. A listener added under either name gets
        /// every broadcast sent under the other.
        /// </summary>
        public const int eGameEvent_AppUnhandledMsg = (int)EGamePlazaEvent.eGamePlazaEvent_GamePlazaUnhandledMsg;
        public const int eGameEvent_EnterGameSuccess = (int)EGamePlazaEvent.eGamePlazaEvent_EnterGameSuccess;
        /// <summary>
        /// The knapsack name carries the pack-item-change id. Code that broadcasts
        /// eGamePlazaEvent_PackItemChange directly also reaches listeners that register on
        /// EGameEvent_KnapsackUpdate.
        /// </summary>
        public const int EGameEvent_KnapsackUpdate = (int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange;
        public const int EGameEvent_NotfyClubGameBattleRecord = (int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubGameBattleRecord;
        public const int EGameEvent_NotfyClubGameBattleRoundList = (int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubGameBattleRoundList;
        public const int EGameEvent_NotifyReviewInfo = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyReviewInfo;
        public const int EGameEvent_ReturnAwardSucc = (int)EGamePlazaEvent.eGamePlazaEvent_ReturnAwardSucc;
        public const int EGameEvent_OnClickGameEscape = (int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape;
        public const int GameEvent_OnCilckEscape = (int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape;
        public const int eGameEvent_OnCilckEscape = (int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape;
        public const int eGameEvent_OnClickEscape = (int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape;
        public const int GameEvent_PushSuccNotifyInfo = (int)EGamePlazaEvent.eGamePlazaEvent_PushSuccInfo;
        public const int GameEvent_OnChangeSetPanelBtnClick = (int)EGamePlazaEvent.eGamePlazaEvent_ChangeSetPanelBtnClick;
        /// <summary>
        /// The name says the shop item closes, but the id is EGameEventDefine's cancel-gold-pay
        /// event. It fires wherever that cancel is broadcast.
        /// </summary>
        public const int GE_BuyShopItemClose = (int)EGameEventDefine.eGamePlazaEvent_CancelGoldPay;
        /// <summary>
        /// This holds the same id as eGameEvent_WatchADisOk below. A finished ad reaches both the
        /// lucky panel and any listener on the plain name.
        /// </summary>
        public const int EGame_Lucky_Change_ShowWatchAd = (int)EGameEventDefine.eGameEventDefine_WatchADisOk;
        public const int eGameEvent_SC_MonthCardInfoRet = (int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskMonthCardInfoRet;
        public const int eGameEvent_GamePlaza_SignRecord = (int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskSignRecordRet;
        public const int eGameEvent_MailNotify = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList;
        public const int eGameEvent_NotifyAddTopLimitFriendUserRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyAddOneFriend;
        /// <summary>
        /// The voice-mode name carries the settings toggle-change id. It fires on every broadcast
        /// of that toggle event, not only on voice changes.
        /// </summary>
        public const int eGameEvent_YuYinMode = (int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange;
        public const int GE_DIAMOND_CHANGED = (int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange;
        public const int eGameEvent_MS_DiamondChange = (int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange;
        public const int eGameEvent_GamePlaza_DiamondChange = (int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange;
        public const int GE_POCKET_CHANGED = (int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange;
        public const int eGameEvent_GamePlaza_GoldChange = (int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange;
        /// <summary>
        /// The fire-coin name takes the room-card-change id, and the safe-box name below takes the
        /// bank-gold-change id.
        /// </summary>
        public const int GE_FIRE_COIN_CHANGED = (int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange;
        public const int GE_SAFE_BOX_CHANGED = (int)EGameEventDefine.eGameEventDefine_NotifyBankGoldChange;
        public const int EGame_CouponList = (int)EGameEventDefine.eGameEventDefine_CouponList;
        public const int EGame_CouponSwapTips = (int)EGameEventDefine.eGameEventDefine_CouponSwap;
        public const int EGame_CouponRecord = (int)EGameEventDefine.eGameEventDefine_CouponRecord;
        /// <summary>
        /// This takes the connection-timer timeout id from EGameEventDefine. It is not a
        /// lobby-plaza event.
        /// </summary>
        public const int EGame_Net_ConnectionTimeOut = (int)EGameEventDefine.eGameEventDefine_ConnectionTimerTimeout;
        /// <summary>
        /// The name says success, but the id is the activity-list reply.
        /// </summary>
        public const int EGame_NotifyGetActiveSuccess = (int)EGameEventDefine.eGameEventDefine_ActivityListRet;
        public const int EGame_NotifyQudaoSDKPayInfo = (int)EGameEventDefine.eGameEventDefine_HttpReturnPayID;
        public const int EGame_NotifyUploadHeadImg = (int)EGameEventDefine.eGameEventDefine_HeadUrlRet;
        public const int EGame_ShareInfo = (int)EGameEventDefine.eGameEventDefine_GetShareInfo;
        public const int eGameEvent_WatchADisOk = (int)EGameEventDefine.eGameEventDefine_WatchADisOk;
        public const int eGameEvent_CommonTips = (int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo;  // StringData to Common_TipsMgr
        /// <summary>
        /// These two names share the error-float-tips id with eGameEvent_CommonTips. A broadcast
        /// under eGameEvent_LogPrint therefore reaches the same tips listener as a common tip.
        /// </summary>
        public const int eGameEvent_ShowErrorInfo = (int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo;
        public const int eGameEvent_LogPrint = (int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo;

        // Mahjong: TotalMJ_MainLogic broadcasts, TotalMJ_PlayPanel/_MainWorld/_HandMJList/_MainUI listen
        public const int eGameEvent_UpdateMJPaiActiveState = (int)EMJEvent_CQMJ.eMJEvent_SelectMJPai;
        public const int eGameEvent_GameUserEnterGameRoom = (int)EMJEvent_CQMJ.eMJEvent_GameUserEnterGameRoom;
        public const int eGameEvent_UserLeaveGameRoom = (int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom;
        public const int EGameEvent_GameUserLeaveGameRoom = (int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom;
        public const int eGameEvent_GameRoomStateChange = (int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange;
        public const int eGameEvent_MJGameRoomStateChange = (int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange;
        public const int eGameEvent_GameSeatStateChange = (int)EMJEvent_CQMJ.eMJEvent_GameSeatStateChange;
        public const int eGameEvent_TotalMJGameRoundBegin = (int)EMJEvent_CQMJ.eMJEvent_GameRoundBegin;
        public const int eGameEvent_DealMJPai = (int)EMJEvent_CQMJ.eMJEvent_DealMJPaiList;
        /// <summary>
        /// This constant carries the id of eMJEvent_HuanSanZhangAskDone. The constant named
        /// eGameEvent_HuanSanZhangAskDone on the next line carries eMJEvent_HuanSanZhangResult.
        /// Choose by the id on the right of the equals sign, not by the name.
        /// </summary>
        public const int eGameEvent_GameUserHuanSanZhang = (int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone;  // (seat, 3 tiles)
        public const int eGameEvent_HuanSanZhangAskDone = (int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangResult;    // (seat id, new tiles)
        public const int eGameEvent_DingQueAskDone = (int)EMJEvent_CQMJ.eMJEvent_DingQueAskDone;
        /// <summary>
        /// This maps to the per-user ding-que result event, and the line above maps to the ask-done
        /// event. They are two separate ids.
        /// </summary>
        public const int eGameEvent_DingQueResult = (int)EMJEvent_CQMJ.eMJEvent_GameUserDingQueResult;
        public const int eGameEvent_GameUserDiscardMJ = (int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ;
        public const int eGameEvent_GameUserPengMJPai = (int)EMJEvent_CQMJ.eMJEvent_GameUserPengPai;
        public const int eGameEvent_GameUserGangMJPai = (int)EMJEvent_CQMJ.eMJEvent_GameUserGangPai;
        public const int eGameEvent_GameUserHuMJPai = (int)EMJEvent_CQMJ.eMJEvent_GameUserHuPai;
        public const int eGameEvent_GameAccount = (int)EMJEvent_CQMJ.eMJEvent_GameAccount;
        public const int eGameEvent_TotalMJ_GameRoomDetailInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_GameRoomDetainInfo;
        public const int eGameEvent_GameSeatChatMessage = (int)EMJEvent_CQMJ.eMJEvent_GameUserChat;
        public const int eGameEvent_GameUserSpeek = (int)EMJEvent_CQMJ.eMJEvent_GameUserSpeek;
        /// <summary>
        /// The name reads like any reply, but the id is the ask-fail event, so only failed requests
        /// arrive under it.
        /// </summary>
        public const int eGameEvent_AskRet = (int)EMJEvent_CQMJ.eMJEvent_GCAskFail;
        public const int eGameEvent_UIClickYuYin_SwitchOn = (int)EMJEvent_CQMJ.eMJEvent_BeginRecordSpeek;
        public const int eGameEvent_UIClickYuYin_SwitchOff = (int)EMJEvent_CQMJ.eMJEvent_EndRecordSpeek;
        public const int eGameEvent_UIClickYuYin_Upload = (int)EMJEvent_CQMJ.eMJEvent_SpeekUpload;
        /// <summary>
        /// The id is the per-seat jiao-pai list event.
        /// </summary>
        public const int eGameEvent_SMJCurJiaoPaiInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_GameSeatJaoPaiList;
        public const int eGameEvent_GameUserGPSPosition = (int)EMJEvent_CQMJ.eMJEvent_GameUserEarthPos;
        public const int eGameEvent_HuanSanZhangTips = (int)EMJEvent_CQMJ.eMJEvent_HuanShanZhangTips;
        public const int eGameEvent_TuoGuanInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_GameSeatTuoGuanChange;
        public const int eGameEvent_ExchangeMJPai = (int)EMJEvent_CQMJ.eMJEvent_GameSeatExchangeMJPai;
        public const int eGameEvent_TingPaiInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo;      // 300031
        public const int eGameEvent_GameSeatTingPaiFlagUpdate = (int)EMJEvent_CQMJ.eMJEvent_TingPaiFlag;
        public const int eExpressionInfo = (int)EMJEvent_CQMJ.eMJEvent_ChatExpression;
        public const int ePhraseInfo = (int)EMJEvent_CQMJ.eMJEvent_ChatPhrase;
        /// <summary>
        /// The vote list (who has voted so far) and the vote result (the outcome) have separate
        /// ids.
        /// </summary>
        public const int eGameEvent_DismissVoteInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_DismissVoteList;
        public const int eGameEvent_DismissVoted = (int)EMJEvent_CQMJ.eMJEvent_DismissVoteResult;
        public const int eGameEvent_NotifyKickoutGameRoom = (int)EMJEvent_CQMJ.eMJEvent_NotifyKickoutGameRoom;
        public const int eGameEvent_GameBankerChange = (int)EMJEvent_CQMJ.eMJEvent_NotifyGameBankerChange;
        /// <summary>
        /// This carries the pick-tile event. The effect name shows what the listener does with it.
        /// </summary>
        public const int ePickMJPaiEffect = (int)EMJEvent_CQMJ.eMJEvent_PickMJPai;
        public const int eGameEvent_TableMJPaiNum = (int)EMJEvent_CQMJ.eMJEvent_TableMJNum;
        public const int eGameEvent_GameOverGameInfo = (int)EMJEvent_CQMJ.eMJEvent_GameRoomEndInfo;
        public const int eGameEvent_HandMJPaiListUpdate = (int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList;
        public const int eGameEvent_CurGameSeatTingPaiListUpdate = (int)EMJEvent_CQMJ.eMJEvent_TingPaiList;
        public const int eGameEvent_GameUserEatMJPai = (int)EMJEvent_CQMJ.eMJEvent_GameUserEatPai;
        public const int eGameEvent_GameUserConnectionState = (int)EMJEvent_CQMJ.eMJEvent_GameUserConnectionState;
        public const int eGameEvent_BaoMJPaiInfo = (int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo;
        public const int eGameEvent_LaiZiPiChange = (int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo;
        /// <summary>
        /// The name says JieHua, but the id is eMJEvent_GangShangKaiHuaMJPaiList.
        /// </summary>
        public const int eGameEvent_GangShangJieHuaMJPaiList = (int)EMJEvent_CQMJ.eMJEvent_GangShangKaiHuaMJPaiList;
        public const int eGameEvent_HasTimerUpdate = (int)EMJEvent_CQMJ.eMJEvent_NotifyTimer;
        public const int eGameEvent_GameSeatDiamondChange = (int)EMJEvent_CQMJ.eMJEvent_GameUserAccountChange;
        public const int eGameEvent_TryDiscardCard = (int)EMJEvent_CQMJ.eMJEvent_TryDiscardMJ;
        /// <summary>
        /// The name says deal, but the id is the discard-fail event. It pairs with the try-discard
        /// request on the line above.
        /// </summary>
        public const int eGameEvent_DealMJPaiFail = (int)EMJEvent_CQMJ.eMJEvent_DiscardMJFail;
        public const int EGameEvent_TotalMJ_NextGameRoundBtnClick = (int)EMJEvent_CQMJ.eMJEvent_NextGameRound;
        public const int eGameEvent_KongResultCancel = (int)EMJEvent_CQMJ.eMJEvent_KongResultCancel;
        public const int eGameEvent_ResetPaoMaDengGameSeat = (int)EMJEvent_CQMJ.eMJEvent_ResetPaoMaDengGameSeat;
        public const int eGameEvent_LoginGSFail = (int)EMJEvent_CQMJ.eMJEvent_LoginGSFail;
        public const int eGameEvent_BaoMJNOInfoUpdate = (int)EMJEvent_CQMJ.eMJEvent_BaoMJNOInfoUpdate;
        public const int eGameEvent_NotifyGameSeatBankrupt = (int)EMJEvent_CQMJ.eMJEvent_GameSeatBankrupt;
        public const int eGameEvent_NotifyBankruptPlayerInfo = (int)EMJEvent_CQMJ.eMJEvent_BankruptPlayerInfo;
        public const int eGameEvent_TotalMJ_ShowSelfMJOutInfo = (int)EMJEvent_CQMJ.eMJEvent_ShowSelfMJOutInfo;
        public const int EGameEvent_TotalMJ_GameRoundEndPanelEnabled = (int)EMJEvent_CQMJ.eMJEvent_GameRoundEndPanelEnabled;
    }

    /// <summary>
    /// Common_MainLogic.SetSelfUserState broadcasts refreshUserInfo; Common_GameWorldMgr listens on
    /// the same id (EEventType.eEventType_ReFreshOwnUserInfo there at first) to switch scenes.
    /// </summary>
    public static class EGlobalEvent
    {
        /// <summary>
        /// This is the user-state-change id from EGameEventDefine. Any other listener registered on
        /// eGameEventDefine_UserStateChange also fires when the self user state is set.
        /// </summary>
        public const int refreshUserInfo = (int)EGameEventDefine.eGameEventDefine_UserStateChange;
    }
}
