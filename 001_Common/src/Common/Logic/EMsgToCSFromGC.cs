/*
 * Names the request ids that the client sends to the lobby and game servers. Every enum here feeds
 * one shared number space. The nested msg_define.EMsgDefineID_cs covers 1 to 53 plus 88. Each
 * later enum takes its own band: 150s for EProtocol, 160 to 187 for the shop and club, then blocks
 * of ten from 200 to 300. Fixed wire numbers that fall outside these bands are written in where
 * they belong. The compiler checks none of this, because C# accepts repeated values within an enum
 * and across enums.
 */
namespace Common.Logic
{
    // Client-to-central-server request ids. The lobby sends all of these on its one socket, so
    // they share one id space below 100000 (the game servers use 100000 on) and none may repeat.
    // Fixed by the code: 2 AskLogin and 88 WeChat login (Common_MainLogic_FriendTaskMsg OnMsg_NotifyAskFail),
    // 6 back to the plaza, 96 join club, 113 delete floor, 115/123 club table/leave, 132 buy
    // commodity, 136 use item, 137 return award, 138 pay award. The rest are numbered per enum.

    public class msg_define
    {
        /// <summary>
        /// This band is numbered 1 to 53 with every member set explicitly. It skips 6, which
        /// EMsgToGSFromGC uses for the forced return to the plaza.
        /// </summary>
        public enum EMsgDefineID_cs
        {
            /// <summary>
            /// The heartbeat is id 1. EGameMsgID at the end of the file reuses this member, so the
            /// two can never drift apart.
            /// </summary>
            eMsgDefineID_AskConnectHeartBeat           = 1,
            eMsgDefineID_AskLogin                      = 2,
            eMsgDefineID_AskRankingList                = 3,
            eMsgDefineID_AskKnapsackInfo               = 4,
            eMsgDefineID_AskCollectionInfo             = 5,
            eMsgDefineID_AskUseCollection              = 7,
            eMsgDefineID_AskRoomKindList               = 8,
            eMsgDefineID_AskFormatMsg                  = 9,
            eMsgDefineID_AskRanking                    = 10,
            eMsgDefineID_AskUserInfo                   = 11,
            eMsgDefineID_AskSignRecord                 = 12,
            eMsgDefineID_AskSign                       = 13,
            eMsgDefineID_AskWheelOfFortuneInfo         = 14,
            eMsgDefineID_AskRollWheelOfFortune         = 15,
            eMsgDefineID_AskGotWheelOfFortuneAward     = 16,
            eMsgDefineID_AskTreasureInfo               = 17,
            eMsgDefineID_AskTreasureTreeSaveMoney      = 18,
            eMsgDefineID_AskTreasureTreeWidthdrawMoney = 19,
            eMsgDefineID_AskMonthCardInfo              = 20,
            eMsgDefineID_AskReceiveMonthCardAward      = 21,
            eMsgDefineID_AskBuyMonthCard               = 22,
            eMsgDefineID_AskActivityInfo_Share         = 23,
            eMsgDefineID_AskApplyList_FriendNotice     = 24,
            eMsgDefineID_AskDeleteFriend               = 25,
            eMsgDefineID_AskActivityAward_Share        = 26,
            eMsgDefineID_AskBuyShopItem                = 27,
            eMsgDefineID_AskBuyShopItemFromIAP         = 28,
            eMsgDefineID_AskReportGCPosition           = 29,
            eMsgDefineID_AskQueryGameRoundRecord       = 30,
            eMsgDefineID_AskFeedback                   = 31,
            eMsgDefineID_AskMailInfo                   = 32,
            eMsgDefineID_AskMailAward                  = 33,
            eMsgDefineID_AskEnterGamePlazzaServer      = 34,
            eMsgDefineID_AskCreateGameRoom             = 35,
            eMsgDefineID_AskCheckEnterGameHall         = 36,
            eMsgDefineID_AskQuickBeginGame             = 37,
            eMsgDefineID_AskFriendList                 = 38,
            eMsgDefineID_AskChangeGameUserInfo         = 39,
            eMsgDefineID_CancelWaitQuickBeginGame      = 40,
            eMsgDefineID_AskSearchFriendByID           = 41,
            eMsgDefineID_AskApplyFriendList            = 42,
            eMsgDefineID_AskQQLogin                    = 43,
            eMsgDefineID_AskWeiXinLogin                = 44,
            eMsgDefineID_AskLoginShareSDK              = 45,
            eMsgDefineID_AskShowGeneralizePanel        = 46,
            eMsgDefineID_AskChangeGameUserHeadIconNo   = 47,
            /// <summary>
            /// Because every member has an explicit value, the order in the list has no effect on
            /// the numbers. A member added right after this line with no value would take 89, one
            /// more than 88.
            /// </summary>
            eMsgDefineID_AskThirdLogin_WeiXin          = 88,
            eMsgDefineID_AskQRCodeUR                   = 48,
            eMsgDefineID_AskVipReChargeWeiXinID        = 49,
            eMsgDefineID_AskTaskList                   = 50,
            eMsgDefineID_AskGotTaskAward               = 51,
            eMsgDefineID_AskGameKindBaseInfo           = 52,
            /// <summary>
            /// None of the enums in this file use the numbers 54 to 87. A new member here must
            /// still stay clear of 88, 96, 113, 115, 123, 132, and 136 to 138.
            /// </summary>
            eMsgDefineID_AskGameUserBaseBattle         = 53,
        }
    }

    /// <summary>
    /// This band runs from 150 to 156. The buy, use-item, return-award and pay-award members keep
    /// their fixed values 132 and 136 to 138.
    /// </summary>
    public enum EProtocol
    {
        eProctocol_AskOpenFloor               = 150,
        eProctocol_AskDissolutionClub         = 151,
        eProctocol_AskClubGameBattleRecord    = 152,
        eProctocol_AskClubGameBattleRoundList = 153,
        eProctocol_AskBuyCommodity            = 132,
        eProctocol_AskMailListV2              = 154,
        eProctocol_AskMailOp                  = 155,
        eProctocol_AskMagicExpression         = 156,
        eProctocol_AskUseItem                 = 136,
        eProctocol_AskReturnAwardID           = 137,
        eProctocol_AskPayAwardID              = 138,
    }

    /// <summary>
    /// The club and shop band runs from 160 to 187. Join, delete floor, club game room and leave
    /// keep their fixed values 96, 113, 115 and 123.
    /// </summary>
    public enum EMsgToSHOPFromGC
    {
        eMsgToSHOPFromGC_AskShopItemList                        = 160,
        eMsgToSHOPFromGC_AskJoinClub                            = 96,
        eMsgToSHOPFromGC_AskMyClubList                          = 161,
        eMsgToSHOPFromGC_AskMyClubApplicationRecord             = 162,
        eMsgToSHOPFromGC_AskClubRecord                          = 163,
        eMsgToSHOPFromGC_AskClubWarSituationOnThatDay           = 164,
        eMsgToSHOPFromGC_AskClubThisFloorConsumeRoomCard        = 165,
        eMsgToSHOPFromGC_AskClubEachBattleSituation             = 166,
        eMsgToSHOPFromGC_AskClubRankingList                     = 167,
        eMsgToSHOPFromGC_AskViewClubMembers                     = 168,
        eMsgToSHOPFromGC_AskViewApprovalMembers                 = 169,
        eMsgToSHOPFromGC_AskAddToClubMembers                    = 170,
        eMsgToSHOPFromGC_AskAgreeToClubWanted                   = 171,
        eMsgToSHOPFromGC_AskMembersLoginStatus                  = 172,
        eMsgToSHOPFromGC_AskRefuseClubMembers                   = 173,
        eMsgToSHOPFromGC_AskSetGameRule                         = 174,
        eMsgToSHOPFromGC_AskSetClubRule                         = 175,
        eMsgToSHOPFromGC_AskSetClubRuleMemberIdentity           = 176,
        eMsgToSHOPFromGC_AskDelClub                             = 113,
        eMsgToSHOPFromGC_AskSignOutClub                         = 177,
        eMsgToSHOPFromGC_AskSetClubName                         = 178,
        eMsgToSHOPFromGC_AsktransferThePossessionOfClub         = 179,
        eMsgToSHOPFromGC_AskGettClubCurrentFloorGameRoomInfo    = 180,
        eMsgToSHOPFromGC_AskClubGameRoom                        = 115,
        eMsgToSHOPFromGC_AskGetCurrentFloorGameRoomRuleTemplate = 181,
        eMsgToSHOPFromGC_AskTransferClubGameRoomCard            = 182,
        eMsgToSHOPFromGC_AskClubRoomCardChangeRecord            = 183,
        eMsgToSHOPFromGC_InquireAboutClubInvitations            = 184,
        eMsgToSHOPFromGC_AskAgreeToJoinTheClub                  = 185,
        eMsgToSHOPFromGC_AskRefuseToJoinTheClub                 = 186,
        eMsgToSHOPFromGC_AskLeaveClub                           = 123,
        eMsgToSHOPFromGC_AskEnterClub                           = 187,
    }

    /// <summary>
    /// This band is 200 to 205. Each enum after it starts on the next multiple of ten.
    /// </summary>
    public enum EMsgToCSFromGC
    {
        eMsgToCSFromGC_AskGameUserAlmsAwards    = 200,
        eMsgToCSFromGC_AskGameUserAlmsBaseInfo  = 201,
        eMsgToCSFromGC_AskUserTransferGold      = 202,
        eMsgToCSFromGC_AskALLUserInfo           = 203,
        eMsgToCSFromGC_AskChangeUserPhoneNum    = 204,
        eMsgToCSFromGC_AskCheckEnterGameHallAtt = 205,
    }

    /// <summary>
    /// Apart from the fixed 6 for the forced return, this band runs 210 to 214.
    /// </summary>
    public enum EMsgToGSFromGC
    {
        eMsgToGSFromGC_AskForceBackToGamePlaza    = 6,
        eMsgToGSFromGC_AskGameRoomNumByTemplateID = 210,
        eMsgToGSFromGC_Register                   = 211,
        eMsgToGSFromGC_AskRetrievePassword        = 212,
        eMsgToGSFromGC_WXPayConfirmed             = 213,
        eMsgToGSFromGC_AskSendVerificationgCode   = 214,
    }

    /// <summary>
    /// The members are prefixed eMsgToGSFromGP except the last one, but all of them share the band
    /// 220 to 224.
    /// </summary>
    public enum EMsgToGSFromWP
    {
        eMsgToGSFromGP_AskAwardEveryDayRedPacket = 220,
        eMsgToGSFromGP_AskChangePwd              = 221,
        eMsgToGSFromGP_AskWellPanelInfo          = 222,
        eMsgToGSFromGP_AskGetAwardFromWellPanel  = 223,
        eMsgToGSFromWP_AskOperationGold          = 224,
    }

    public enum ERoomRule_CG
    {
        eRoomRule_AskFriendsRoomRecordList   = 230,
        eRoomRule_AskFriendsRoom             = 231,
        eRoomRule_AskActivityAwardForInvited = 232,
        eRoomRule_AskActiveFriendList        = 233,
        eRoomRule_InviteForFriendsRoom       = 234,
        eRoomRule_AskReviewInfo              = 235,
    }

    /// <summary>
    /// A one-member band still reserves its whole block of ten, here 240 to 249.
    /// </summary>
    public enum ERoomRule_GC
    {
        eRoomRule_AskGoldGameRoomTemplatelist = 240,
    }

    public enum EMailProtocal
    {
        EMailProtocal_AskReadMail        = 250,
        EMailProtocal_AskDeleteMail      = 251,
        EMailProtocal_PickMailAwardUPAll = 252,
    }

    public enum EFriendProtocal
    {
        EFriendProtocal_AddFriend = 260,
    }

    public enum ERedPacketProtocal
    {
        ERedPacketProtocal_AskBankHistoryRecord = 270,
        ERedPacketProtocal_DeleteReadMail       = 271,
    }

    public enum ERequestRedPacketType
    {
        eRequestRedPacketType_AskForOpenningBank      = 280,
        eRequestRedPacketType_RedPackerHistoryRecords = 281,
        eRequestRedPacketType_ChangeBankPwd           = 282,
        eRequestRedPacketType_BindingAgentGameUser    = 283,
        eRequestRedPacketType_SendRedPacketToTargetGU = 284,
    }

    /// <summary>
    /// These two members are named as messages to the client, yet they use the same space as the
    /// requests, at 290 to 291.
    /// </summary>
    public enum EMSG_GC
    {
        eMsgToGCFromGSOrCS_AskRealNameAuthentic = 290,
        eMsgToGCFromGSOrCS_ShareGame            = 291,
    }

    /// <summary>
    /// This is the highest band in use. Following the pattern of ten, a new enum would start at
    /// 310.
    /// </summary>
    public enum EShopMallProtocal
    {
        eShopMallProtocal_AskCreateClub = 300,
    }

    // Lobby heartbeat: the same request as msg_define.EMsgDefineID_cs.eMsgDefineID_AskConnectHeartBeat.
    public enum EGameMsgID
    {
        /// <summary>
        /// The cast turns the nested enum member into this enum's value, so a change to the
        /// heartbeat id in msg_define carries over here.
        /// </summary>
        eMsgToGSFromGC_Heart = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskConnectHeartBeat,
    }
}
