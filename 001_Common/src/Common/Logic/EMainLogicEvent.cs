/*
 * Names the lobby reply events that the main logic broadcasts after handling central-server
 * notifications, grouped by the panel that waits for each one. As in EGameEvent, each const is
 * cast from a GamePlaza.Logic enum member, so a panel that listens on the raw enum value still
 * matches. The constants are stored in each caller at compile time, so changing an EGamePlazaEvent
 * value means rebuilding every assembly that names these constants.
 */
using GamePlaza.Logic;

namespace Common.Logic
{
    /// <summary>
    /// Event ids that Common_MainLogic_Msg broadcasts. Each is the lobby event
    /// (GamePlaza.Logic.EGamePlazaEvent, or EGameEventDefine for the purse) that the panels
    /// listen on, often as a literal number. Const ints: the callers pass them without a cast.
    /// </summary>
    public static class EMainLogicEvent
    {
        /// <summary>
        /// The VIP recharge panel waits on this id for the WeChat id that arrives in the notify.
        /// </summary>
        public const int Event_RechargeVip_GetShopVIPWeChatInfo = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyVIPRechargeWeiXinID;
        public const int Event_GJ_ChangeHeadIconNoRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGCChangeHeadIconNoRet;
        public const int Event_GJ_CheckGameUserExist = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyCheckGameUserExist;
        public const int Event_GJ_GetShowGeneralizePanelRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyShowGeneralizePanelRet;
        public const int Event_RedPacket_GetSendRedPacketRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserSendRedPacketRet;
        public const int Event_Friend_GetApplicationNum = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendApplicationNum;
        public const int Event_Login_GCRegister = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGCRegister;
        /// <summary>
        /// This is the only constant in the class cast from EGameEventDefine. The coupon list, swap
        /// and record ids in EGameEvent are separate events.
        /// </summary>
        public const int Event_Purse_CouponChange = (int)EGameEventDefine.eGamePlazaEvent_NotifyCouponChange;
        public const int Event_Shop_GetBagShopItemList = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyShopItemList;
        public const int Event_WelfarePanel_GettelVerificationCodeRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifySendVerificationCode;
        public const int Event_WelfarePanel_GettelReceiveRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAwardWellPanelPriceRet;
        public const int Event_WelfarePanel_GettelChangeState = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserWellPanelInfo;
        public const int Event_WelfarePanel_GettelReceiveEveryDayRedPacketRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyAwardEveryDayRedPacketRet;
        public const int Event_WelfarePanel_GettelChangeEveryDayRedPacketState = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyEveryDayRedPacketInfo;
        public const int Event_Set_GetChangePwdRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyChangePassWord;
        public const int Event_PromotionInfor_GetRedPacket = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserRedPacketRecord;
        public const int Event_ExtensionPromote_BindingAgentGameUserRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyBindingAgentGameUserRet;
        /// <summary>
        /// The name says set bank password, but the id is the open-bank notification, so the first
        /// bank opening reports here too.
        /// </summary>
        public const int Event_Lobby_SetBankPwdRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyOpeningBank;
        public const int Event_RoomList_GetRoomTmep = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGoldGameRoomTemplateList;
        public const int Event_RoomList_GetRoomTempIDRet = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameRoomNumByTemplateID;
        /// <summary>
        /// The bank operation reply covers the operations that the bank panel sends, and each one
        /// arrives under this single id.
        /// </summary>
        public const int Event_Bank_GetOperatingRet = (int)EGamePlazaEvent.eGamePlazaEvent_NofityGameUserBankOperatingRet;
        public const int Event_Friends_GetApplicationRecord = (int)EGamePlazaEvent.eGamePlazaEvent_NofityFriendApplicationRecor;
        /// <summary>
        /// This holds the same id as EGameEvent.eGameEvent_NotifyAddTopLimitFriendUserRet. The
        /// friend panel and any listener on that name both fire on one add-friend notification.
        /// </summary>
        public const int Event_Friends_GetAddOneFriend = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyAddOneFriend;
    }

    /// <summary>
    /// Club and friend notifications Common_MainLogic_Msg broadcasts; the club panels listen on
    /// the same EGamePlazaEvent ids (GamePlaza_TeahousePanel and GamePlaza_DailyPerformancePanel
    /// with the literals 200107..200132).
    /// </summary>
    public static class NEW_EVENT_ID
    {
        /// <summary>
        /// Each club notification gets its own id, so a panel registers once per list it shows:
        /// members, approvals, rankings and so on.
        /// </summary>
        public const int EVENT_ID_NOTIFY_MEMBERS_LOGINTIMEANDONLINE = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyMembersLoginStatus;
        public const int EVENT_ID_NOTIFY_APPROVAL_APPLICANT_RECORD = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewApprovalMembers;
        public const int EVENT_ID_NOTIFY_VIEWCLUBMEMBERS = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewClubMembers;
        public const int EVENT_ID_NOTIFY_MEMBERSRANKINGLIST = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubRankingList;
        public const int EVENT_ID_NOTIFY_CLUBBATTLESITUATION = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubEachBattleSituation;
        public const int EVENT_ID_NOTIFY_MYCLUBFLOORCONSUMEROOMCARD = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubThisFloorConsumeRoomCard;
        public const int EVENT_ID_NOTIFY_CSCLUBWARSITUATIONONTHATDAY = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubWarSituationOnThatDay;
        public const int EVENT_ID_NOTIFY_CLUBRECORD = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubRecord;
        public const int EVENT_ID_NOTIFY_MYAPPLICATIONRECORD = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubApplicationRecord;
        public const int EVENT_ID_NOTIFY_CLUBNAMESLIST = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubList;
        /// <summary>
        /// The bankrupt-subsidy template update sits in this club class, but it is a lobby event
        /// and has nothing to do with clubs.
        /// </summary>
        public const int EVENT_ID_NOTIFY_UPDATE_EBANKRUPTSUBSIDYTEMPLATE = (int)EGamePlazaEvent.eGamePlazaEvent_UpdateBankruptSubsidyTemplate;
        /// <summary>
        /// The QR code URL notification is also broadcast from here, apart from the club ids.
        /// </summary>
        public const int EVENT_ID_NOTIFY_QR = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyQRCodeURL;
        public const int EVENT_ID_NOTIFY_APPLYFRIENDLIST = (int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendApplication;  // 200096, <FriendApplicationRecord>
    }
}
