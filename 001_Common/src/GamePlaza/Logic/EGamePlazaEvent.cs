/*
 * Declares two int-based enums: numeric identifiers for lobby events, and a list of WeChat user
 * info entries. The lobby identifiers start at 200000, and each later member takes the previous
 * value plus one. The //2000xx comments above the members therefore record positions, and those
 * positions shift if a member is inserted, removed or reordered. One alias at the end shares
 * eGamePlazaEvent_MailOP's value instead of adding a new one. The 200000 base keeps these values
 * apart from the MJ message enums in TotalMJ.Logic, which start at 100000 and stay below 100100.
 */
namespace GamePlaza.Logic
{
    /// <summary>
    /// Only the first member and the alias have explicit values, so every other event's number
    /// depends only on its position. Code that stores or compares these as plain integers sees
    /// every later value move by one when a member is added above it. Because the alias duplicates
    /// a value, a switch cannot use both eGamePlazaEvent_MailOP and eGamePlazaEvent_NotifyMailOP as
    /// case labels, and Enum.ToString on that value may return either name.
    /// </summary>
    public enum EGamePlazaEvent
    {
        /// <summary>
        /// Fixed base of the sequence: the next member is 200001, and
        /// eGamePlazaEvent_NotifyCommonSpeek, which the comments mark as 200148, sits 148 members
        /// later. Changing this number moves every implicit value below it by the same amount.
        /// </summary>
        eGamePlazaEvent_Begin = 200000,
        //200001
        eGamePlazaEvent_GameUserStateChange,
        //200002
        eGamePlazaEvent_ActiveSceneChagned,
        //200003
        eGamePlazaEvent_LoadGameModelProgress,
        //200004
        eGamePlazaEvent_GamePlazaUnhandledMsg,
        //200005
        eGamePlazaEvent_GameClientAskRet,
        //200006
        eGamePlazaEvent_GameClientAskRankingRet,
        //200007
        eGamePlazaEvent_GameClientAskUserInfoRet,
        //200008
        eGamePlazaEvent_GameClientAskSignRecordRet,
        //200009
        eGamePlazaEvent_GameClientAskSignRet,
        //200010
        eGamePlazaEvent_GameClientAskWheelOfFortuneInfoRet,
        //200011
        eGamePlazaEvent_GameClientAskRollWheelOfFortuneRet,
        //200012
        eGamePlazaEvent_GameClientAskTreasureInfoRet,
        //200013
        eGamePlazaEvent_GameClientAskTreasureSaveGoldRet,
        //200014
        eGamePlazaEvent_GameClientAskTreasureTakeGoldRet,
        //200015
        eGamePlazaEvent_GameClientAskMonthCardInfoRet,
        //200016
        eGamePlazaEvent_GameClientAskBuyMonthCardRet,
        //200017
        eGamePlazaEvent_NotifyActivityShareInfo,
        //200018
        eGamePlazaEvent_NotifyGameRoundRecord,
        //200019
        eGamePlazaEvent_NotifyMailList,
        //200020
        eGamePlazaEvent_ShowHelpPanel,
        //200021
        eGamePlazaEvent_ShowShopPanel,
        //200022
        eGamePlazaEvent_ShowConnectingPanel,
        //200023
        eGamePlazaEvent_CloseConnectingPanel,
        //200024
        eGamePlazaEvent_ConnectionTipsInfo,
        //200025
        eGamePlazaEvent_ShowLoadingPanel,
        //200026
        eGamePlazaEvent_CloseLoadingPanel,
        //200027
        //Gold房间列表信息
        eGamePlazaEvent_CSNotifyGoldRoomKindList,
        //200028
        /// <summary>
        /// 返回大厅因为GS炸了
        /// </summary>
        eGamePlazaEvent_NotifyBackToGamePlazaBeacuseOfGSFail,
        //200029
        eGamePlazaEvent_MusicVolumeChanged,
        //200030
        eGamePlazaEvent_NotifyGameUserTasklist,
        //200031
        eGamePlazaEvent_NotifyToLoadTasklist,
        //200032
        eGamePlazaEvent_NotifyGameUserTaskData,
        //200033
        eGamePlazaEvent_NotifyGameBroadCast,
        //200034
        eGamePlazaEvent_NotifyGameKindBaseInfo,
        //200035
        eGamePlazaEvent_NotifyGameUserBaseBattleRecord,
        //200036
        eGamePlazaEvent_AskFriendInfoRet,
        //200037
        eGamePlazaEvent_AskFriendsRecord,

        //200038
        eGamePlazaEvent_NotifyGameUserAlmsBaseInfo,
        //200039
        eGamePlazaEvent_NotifyGameUserAlms,
        //200040
        eGamePlazaEvent_TaskGetGO,

        //200041
        eGamePlazaEvent_GameClientAskWeekCardInfoRet,
        //200042
        eGamePlazaEvent_NotifyActiveFriendsLis,

        //200043
        eGamePlazaEvent_InviteForFriendsRoom,
        //200044
        eGamePlazaEvent_NotifyReviewInfo,
        //200045
        eGamePlazaEvent_NotifyConnectClose,

        //200046
        eGamePlazaEvent_NotifyChangGameUserInfo,

        //200047
        eGamePlazaEvent_NotifyBankRecord,
        //200048
        eGamePlazaEvent_NotifyFriendListInfo,
        //200049
        eGamePlazaEvent_NotifyResearchGameUserRet,

        //200050
        eGamePlazaEvent_NotifyResearchGameUserRetIsNull,

        //200051
        eGamePlazaEvent_NotifyApplyFriendList,
        //200052
        eGamePlazaEvent_NofityFriendApplicationRecor,
        //200053
        eGamePlazaEvent_NofityGameUserBankOperatingRet,
        //200054
        eGamePlazaEvent_NotifyGameRoomNumByTemplateID,
        //200055
        eGamePlazaEvent_NotifyGoldGameRoomTemplateList,
        //200056
        eGamePlazaEvent_NotifyOpeningBank,
        //200057
        eGamePlazaEvent_NotifyBindingAgentGameUserRet,
        //200058
        eGamePlazaEvent_NotifyGameUserRedPacketRecord,
        //200059
        eGamePlazaEvent_NotifyGameUserFriendNumber,
        //200060
        eGamePlazaEvent_NotifyChangePassWord,
        //200061
        eGamePlazaEvent_NotifyUntreatedApplyCount,
        //200062
        eGamePlazaEvent_NotifyEveryDayRedPacketInfo,
        //200063
        eGamePlazaEvent_NotifyAwardEveryDayRedPacketRet,

        //200064
        eGamePlazaEvent_NotifyGameUserWellPanelInfo,

        //200065
        eGamePlazaEvent_CreateBullet,

        //200066
        eGamePlazaEvent_GoldShow,

        //200067
        eGamePlazaEvent_Shoot,

        //200068
        eGamePlazaEvent_CreateEffect,

        //200069
        eGamePlazaEvent_OpenStore,

        //200070
        eGamePlazaEvent_DestoryConnecTingPanel,

        //200071
        eGamePlazaEvent_OnCilckEscape,
        //200072
        eGamePlazaEvent_NotifyGameUserAwardWellPanelPriceRet,
        //200073
        //，激活网络界面
        eGamePlazaEvent_NotifyActivateTheNetWorkPanel,
        //200074
        //，连接成功
        eGamePlazaEvent_NotifyNetSuccessfuLconnection,
        //200075
        //，展示连接按钮
        eGamePlazaEvent_NotifyNetShowConnectBtn,
        //200076
        //，发送验证码信息
        eGamePlazaEvent_NotifySendVerificationCode,
        //200077
        //，加载读条退掉
        eGamePlazaEvent_NotifyCloseLoadSchedule,
        //200078
        //，发送商城数据
        eGamePlazaEvent_NotifyShopItemList,
        //200079
        //，发送推广员信息
        eGamePlazaEvent_NotifyTuiGuanYuanBtn,
        //200080
        //，进入大厅成功
        eGamePlazaEvent_EnterGameHallSuccess,
        //200081
        eGamePlazaEvent_NotifyReconecntSuccess,
        //200082
        eGamePlazaEvent_NetConnectionClosed,
        //200083
        eGamePlazaEvent_UserNameChange,
        //200084
        //，发送好友申请列表数量
        eGamePlazaEvent_NotifyFriendApplicationNum,
        //200085
        eGamePlazaEvent_NotifyGameUserSendRedPacketRet,
        //200086
        //，发送游戏注册返回信息
        eGamePlazaEvent_NotifyGCRegister,
        //200087
        eGamePlazaEvent_NotifyBroadcastInfo,
        //200088
        eGamePlazaEvent_NotifyAskRet,
        //200089
        eGamePlazaEvent_NotifyShowGeneralizePanelRet,
        //200090
        eGamePlazaEvent_NotifyCheckGameUserExist,
        //200091
        eGamePlazaEvent_NotifyGCChangeHeadIconNoRet,
        //200092
        eGamePlazaEvent_NotifyQRCodeURL,
        //200093
        eGamePlazaEvent_NotifyVIPRechargeWeiXinID,
        //200094
        eGamePlazaEvent_OpenTaskPanel,
        //200095
        eGamePlazaEvent_OpenMailPanel,
        //200096
        eGamePlazaEvent_NotifyFriendApplication,
        //200097
        eGamePlazaEvent_CloseLoading1Panel,
        //200098
        eGamePlazaEvent_NotifyPurchaseSuccess,
        //200099
        eGamePlazaEvent_ShowOrHiddenButton,
        //200100
        eGamePlazaEvent_LoadingGameModel,
        //200101
        eGamePlazaEvent_LoadingGameModelComplete,
        //200102
        //，实名认证
        eGamePlazaEvent_RealNameAuthentication,
        //200103
        //，切换账号
        eGamePlazaEvent_eMJEvent_ChangeUser,
        //200104
        //，开始实名认证
        eGamePlazaEvent_HitGameUserRealNameAuthentication,
        //200105
        //，俱乐部列表信息
        eGamePlazaEvent_NotifyMyClubList,
        //200106
        //，俱乐部申请信息
        eGamePlazaEvent_NotifyMyClubApplicationRecord,
        //200107
        //，俱乐部记录
        eGamePlazaEvent_NotifyClubRecord,
        //200108
        //，俱乐部那天战况
        eGamePlazaEvent_NotifyClubWarSituationOnThatDay,
        //200109
        //，俱乐部这一层消耗房卡
        eGamePlazaEvent_NotifyClubThisFloorConsumeRoomCard,
        //200110
        //，俱乐部每场战况
        eGamePlazaEvent_NotifyClubEachBattleSituation,
        //200111
        //，俱乐部排行榜
        eGamePlazaEvent_NotifyClubRankingList,
        //200112
        //，查看俱乐部成员
        eGamePlazaEvent_NotifyViewClubMembers,
        //200113
        //，查看审批成员
        eGamePlazaEvent_NotifyViewApprovalMembers,
        //200114
        //，成员登陆状况
        eGamePlazaEvent_NotifyMembersLoginStatus,
        //200115
        //，进入俱乐部
        eGamePlazaEvent_NotifyEnterClub,
        //200116
        //，俱乐部房间状态改变
        eGamePlazaEvent_NotifyClubGamRoomChange,
        //200117
        //，俱乐部信息改变
        eGamePlazaEvent_NotifyClubInfoChange,
        //200118
        //，俱乐部房卡变化
        eGamePlazaEvent_NotifyClubGameRoomCardChange,
        //200119
        //，俱乐部所有楼层
        eGamePlazaEvent_NotifyClubFloorInfo,
        //200120
        //，俱乐部成员职位
        eGamePlazaEvent_NotifyClubMmeberPositionChange,
        //200121
        //，当前楼层规则模式
        eGamePlazaEvent_NotifyCurrentFloorGameRoomRuleTemplate,
        //200122
        //，玩家进入俱乐部桌子
        eGamePlazaEvent_NotifyGameUserEnterClubTabl,
        //200123
        //，玩家退出俱乐部桌子
        eGamePlazaEvent_NotifyGameUserLeaveClubTable,
        //200124
        //，俱乐部桌子规则
        eGamePlazaEvent_NotifyClubTalbeGameRule,
        //200125
        //，俱乐部桌子房卡变化
        eGamePlazaEvent_NotifyClubRoomCardChangeRecord,
        //200126
        eGamePlazaEvent_OutClue,
        //200127
        //，俱乐部桌子状态变化
        eGamePlazaEvent_NotfyClubRoomStateChange,
        //200128
        eGamePlazaEvent_NotfyDissolutionClubSituation,
        //200129
        eGamePlazaEvent_SuccessInOpeningFloors,
        //200130
        eGamePlazaEvent_NotfyClubGameBattleRecord,
        //200131
        eGamePlazaEvent_NotfyClubGameBattleRoundList,
        //200132
        eGamePlazaEvent_NotfyClubOpenFloor,
        //200133
        eGamePlazaEvent_QuickStartCurRoomChange,
        //200134
        //，退出游戏
        eGamePlazaEvent_GameStatePlaza,
        //200135
        // New Shop BuySuccess，
        eGamePlazaEvent_NewShopBuySuccess,
        //200136,PackItemChange
        eGamePlazaEvent_PackItemChange,
        //200137
        eGamePlazaEvent_MailOP,
        //200138
        eGamePlazaEvent_EnterGameSuccess,
        //200139
        eGamePlazaEvent_SetToggleChange,
        //200140
        eGamePlazaEvent_PushSuccInfo,
        //200141
        eGamePlazaEvent_GameUserInfoRet,
        //200142
        eGamePlazaEvent_NotifyMagicExpression,
        //200143
        eGamePlazaEvent_NotifyUseItem,
        //200144
        eGamePlazaEvent_ReturnAwardSucc,
        //200145
        eGamePlazaEvent_NotifyPayment,
        //200146
        eGamePlazaEvent_NotifyAwardSucc,
        //200147
        eGamePlazaEvent_NotifyCommonChat,
        //200148
        eGamePlazaEvent_NotifyCommonSpeek,
        // Lobby events that only the per-file aliases named (200149 on).
        eGamePlazaEvent_CloseTeaeHousePanel,
        /// <summary>
        /// Gets 200150, one past eGamePlazaEvent_CloseTeaeHousePanel at 200149; members added at
        /// the tail leave all earlier values unchanged.
        /// </summary>
        eGamePlazaEvent_NotifyAddAgent,
        /// <summary>
        /// Value 200151, set only by its place in the list.
        /// </summary>
        eGamePlazaEvent_CloseWheelBtn,
        /// <summary>
        /// Value 200152 by position.
        /// </summary>
        eGamePlazaEvent_NotifyAddOneFriend,
        /// <summary>
        /// Value 200153 by position.
        /// </summary>
        eGamePlazaEvent_ChangeSetPanelBtnClick,
        /// <summary>
        /// Last implicitly numbered member, at 200154. A member placed after the alias line below
        /// would instead take eGamePlazaEvent_MailOP's value plus one, 200138, and collide with
        /// eGamePlazaEvent_EnterGameSuccess, so new members belong above that line.
        /// </summary>
        eGamePlazaEvent_UpdateBankruptSubsidyTemplate,
        // Other spellings of declared events (same value).
        eGamePlazaEvent_NotifyMailOP = eGamePlazaEvent_MailOP,
    }

    /// <summary>
    /// Has no explicit values, so members run from 0 in declaration order:
    /// eWeChatGameUserInfo_UserName is 0 and eWeChatGameUserInfo_AppID, the twelfth member, is 11.
    /// Inserting a member shifts the values of all members after it.
    /// </summary>
    public enum EWeChatGameUserInfo
    {
        /// <summary>
        /// Value 0, which is also default(EWeChatGameUserInfo), so an unassigned field of this type
        /// cannot be told apart from this member.
        /// </summary>
        eWeChatGameUserInfo_UserName,
        /// <summary>
        /// Value 1.
        /// </summary>
        eWeChatGameUserInfo_OpenID,
        /// <summary>
        /// Value 2; its underscored name differs in style from the other members, which matters
        /// wherever names are compared as text, as with Enum.Parse or ToString.
        /// </summary>
        eWeChatGameUserInfo_Refresh_Token,
        /// <summary>
        /// Value 3.
        /// </summary>
        eWeChatGameUserInfo_ExpiresIn,
        /// <summary>
        /// Value 4.
        /// </summary>
        eWeChatGameUserInfo_UserGender,
        /// <summary>
        /// Value 5.
        /// </summary>
        eWeChatGameUserInfo_TokenSecret,
        /// <summary>
        /// Value 6.
        /// </summary>
        eWeChatGameUserInfo_UserID,
        /// <summary>
        /// Value 7.
        /// </summary>
        eWeChatGameUserInfo_UnionID,
        /// <summary>
        /// Value 8; eWeChatGameUserInfo_ExpiresIn is a separate member at 3.
        /// </summary>
        eWeChatGameUserInfo_ExpiresTime,
        /// <summary>
        /// Value 9.
        /// </summary>
        eWeChatGameUserInfo_Token,
        /// <summary>
        /// Value 10.
        /// </summary>
        eWeChatGameUserInfo_UserIcon,
        /// <summary>
        /// Value 11, the last member, so the members cover 0 through 11 with no gaps; a loop up to
        /// (int)eWeChatGameUserInfo_AppID inclusive visits all of them.
        /// </summary>
        eWeChatGameUserInfo_AppID

    }
}
