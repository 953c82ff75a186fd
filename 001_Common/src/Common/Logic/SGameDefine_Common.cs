/*
 * Shared definitions: general error codes, numbered event ids (many of them for slot games), and
 * two enums of connection-failure kinds.
 */
using UnityEngine;

namespace Common.Logic
{
    public enum ECommonErrorCode
    {
        /// <summary>
        /// Codes count up from -100000. eNormal is 0, but it belongs to a separate enum from
        /// EErrorCode.eNormal, so comparing the two needs a cast.
        /// </summary>
        eCommonErrorCode_Begin = -100000,
        eCommonErrorCode_CanNotFindTheITweenType = -99999,
        eCommonErrorCode_LoadConfigFileFail = -99998,
        eNormal = 0,
    }

    public enum ECommonEvent
    {
        /// <summary>
        /// Ids run one apart from 100000 to 100029. Begin itself takes 100000, so the first named
        /// event is 100001.
        /// </summary>
        eCommonEvent_Begin = 100000,
        eCommonEvent_ShowToastPanel = 100001,
        eCommonEvent_GameClientLocationInfo = 100002,
        eCommonEvent_UpdateMoney = 100003,
        eCommonEvent_OpenSetting = 100004,
        eCommonEvent_BackToPlaza = 100005,
        eCommonEvent_Slot_InitBet = 100006,
        eCommonEvent_Slot_InitBet_243 = 100007,
        eCommonEvent_Slot_UpdateBet = 100008,
        eCommonEvent_Slot_UpdateBet_243 = 100009,
        eCommonEvent_Slot_UpdateBetLevel_243 = 100010,
        eCommonEvent_Slot_WinMoney = 100011,
        eCommonEvent_Slot_AutoCount = 100012,
        eCommonEvent_Slot_OpenHelp = 100013,
        eCommonEvent_Slot_Spin = 100014,
        eCommonEvent_Slot_StartRoll = 100015,
        eCommonEvent_Slot_EndRoll = 100016,
        eCommonEvent_Slot_GetResult = 100017,
        eCommonEvent_Slot_Jump = 100018,
        eCommonEvent_Slot_Model = 100019,
        eCommonEvent_Slot_Muisc = 100020,
        eCommonEvent_Slot_Sound = 100021,
        eCommonEvent_Slot_Fast = 100022,
        eCommonEvent_Slot_Conneting = 100023,
        eCommonEvent_UserNameChange = 100024,
        eCommonEvent_NotifyCurOnlineNum = 100025,
        eCommonEvent_NotifyWinBonus = 100026,
        eCommonEvent_AskMagicExpression = 100027,
        eCommonEvent_BeginRecordSpeek = 100028,
        eCommonEvent_EndRecordSpeek = 100029,
    }

    /// <summary>
    /// Declared internal, so it is visible only inside this assembly. It has no None member, so a
    /// default value reads as HeartBeatTimeOut (0).
    /// </summary>
    internal enum EConnectFailType
    {
        eConnectFailType_HeartBeatTimeOut = 0,
        eConnectFailType_ReconnectFail = 1,
        eConnectFailType_MsgTimeOut = 2,
        eConnectFailType_MsgSendFail = 3,
    }

    public enum ECommonConnectFailCause
    {
        /// <summary>
        /// None is 0, and the causes run from 1 to 24 with no gaps.
        /// </summary>
        eCommonConnectFailCause_None = 0,
        eCommonConnectFailCause_GuestLogin = 1,
        eCommonConnectFailCause_AccountLogin = 2,
        eCommonConnectFailCause_WechatLogin = 3,
        eCommonConnectFailCause_LoginConfirm = 4,
        eCommonConnectFailCause_OpenWellPanel = 5,
        eCommonConnectFailCause_OpenFriendPanel = 6,
        eCommonConnectFailCause_OpenBankPanel = 7,
        eCommonConnectFailCause_ChoseRoom = 8,
        eCommonConnectFailCause_ChageGameUserName = 9,
        eCommonConnectFailCause_RedPacket = 10,
        eCommonConnectFailCause_EnterRoom = 11,
        eCommonConnectFailCause_GameRecor = 12,
        eCommonConnectFailCause_RiskInCardList = 13,
        eCommonConnectFailCause_RiskBig = 14,
        eCommonConnectFailCause_RiskSmall = 15,
        eCommonConnectFailCause_AFK = 16,//一直站立
        eCommonConnectFailCause_GetScore = 17,
        eCommonConnectFailCause_RefeshAFKTime = 18,
        eCommonConnectFailCause_AddScore = 19,
        eCommonConnectFailCause_CancelBet = 20,
        eCommonConnectFailCause_BeginGameUpLoadingPokerInfo = 21,
        eCommonConnectFailCause_BeginFirest = 22,
        eCommonConnectFailCause_TakeScore = 23,
        eCommonConnectFailCause_Exit = 24,
    }
}
