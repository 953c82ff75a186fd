/*
 * UI-facing request methods on the partial Common_MainLogic class, plus heartbeat, server-clock
 * and lazily created lookup helpers. Almost every OnUIAsk_ method passes its arguments unchanged
 * to a matching PostMsgToCS_/PostMsgToGS_ sender and returns that sender's int result code. Some
 * of them first require the static SelfUser to be in eUserState_GamePlaza; otherwise they log a
 * warning and return eRetCode_WrongState without sending anything. The heartbeat keeps two fields
 * in step: a flag that enables checking and a time accumulator. StartHeartBeat and
 * PostMsg_SendHeart reset the accumulator, and CheckHeartBeat advances it and decides when to
 * resend or report a timeout. SetSelfUserState is the shared path for changing SelfUser's state:
 * it broadcasts a refresh event and can close the plaza socket.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Framework;
using Common.Present;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace Common.Logic
{
    /// <summary>
    /// Common_MainLogic 通用逻辑类，使用GamePlaza_MainLogic和Game_MainLogic的基础类
    /// <para>子类不应继承该类</para>
    /// </summary>
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// 请求月卡信息
        /// </summary>
        public int OnUIAsk_MonthCardInfo(EWelfareCardType eWelfareCardTyp)
        {
            // State guard used by several senders here. The request goes out only while
            // SelfUser.GameUserState equals eUserState_GamePlaza. In any other state the method
            // logs the current state and returns eRetCode_WrongState, and no message is built or
            // sent.
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_MonthCardInfo() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // On the plaza path the sender's return code is passed back unchanged, so callers can
            // compare it against the same EDefine codes as the wrong-state result.
            return PostMsgToCS_AskMonthCardInfo(eWelfareCardTyp);
        }
        /// <summary>
        /// 领取月卡奖励
        /// </summary>
        public int OnUIAsk_GotMonthCardAward(EWelfareCardType eWelfareCardTyp)
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_GotMonthCardAward() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // Same guard as the card-info request, so claiming a card award is refused outside the
            // plaza state before any network traffic.
            return PostMsgToCS_AskReceiveMonthCardAward(eWelfareCardTyp);
        }

        /// <summary>
        /// 购买月卡
        /// </summary>
        /// <param name="eWelfareCardTyp"></param>
        public int OnUIAsk_BuyMonthCard(EWelfareCardType eWelfareCardTyp)
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_BuyMonthCard() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            return PostMsgToCS_AskBuyMonthCard(eWelfareCardTyp);
        }

        /// <summary>
        /// 获取活动分享信息
        /// </summary>
        public int OnUIAsk_ActivityInfo_Share()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_BuyMonthCard() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // Reached only after the plaza state check above passes.
            return PostMsgToCS_AskActivityInfo_Share();
        }
        /// <summary>
        /// 请求好友申请列表
        /// </summary>
        public int OnUIAsk_AskApplyList()
        {
            // This one has no state guard, so the apply list can be requested in any user state,
            // for example from inside a game room.
            return PostMsgToCS_AskApplyList();
        }
        /// <summary>
        /// 请求删除好友
        /// </summary>
        /// <param name="OperationID">要删除的好友ID</param>
        /// <param name="CurGameUserID">请求者ID</param>
        /// <param name="Contenttype">类型  1.聊天内容  2  语音 3 图片</param>
        public int OnUIAsk_AskDelFriend(uint OperationID, uint CurGameUserID, uint Contenttype)
        {
            // Contenttype is forwarded as the raw uint; the values 1, 2 and 3 named in the summary
            // are not checked here.
            return PostMsgToCS_AskDeleteFriend(OperationID, CurGameUserID, Contenttype);
        }

        /// <summary>
        /// 活动信息领取奖励
        /// </summary>
        public int OnUIAsk_ActivityAward_Share()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_BuyMonthCard() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            return PostMsgToCS_AskActivityAward_Share();
        }
        /// <summary>
        /// 请求购买商城道具
        /// </summary>
        /// <param name="eProductID"></param>
        /// <param name="n32ItemID"></param>
        /// <param name="n32ItemNum"></param>
        /// <param name="ePayCate"></param>
        /// <param name="cpszPayCertificate"></param>
        /// <returns></returns>
        public int OnUIAsk_BuyShopItem(Framework.EProductID eProductID, int n32ItemID,
            int n32ItemNum, EPayCate ePayCate, string cpszPayCertificate)
        {
            // Store purchase path that carries a single payment certificate string. The IAP
            // variant below sends a transaction ID and a receipt instead.
            return PostMsgToCS_AskBuyShopItem(eProductID, n32ItemID, n32ItemNum, ePayCate, cpszPayCertificate);
        }

        public int OnUIAsk_BuyShopItemFromIAP(Framework.EProductID eProductID, int n32ItemID,
            int n32ItemNum, EPayCate ePayCate, string pszTransactionID, string pszReceipt)
        {
            // The transaction ID and receipt strings are forwarded as given, with no checks for
            // null or empty here.
            return PostMsgToCS_AskBuyShopItemFromIAP(eProductID, n32ItemID, n32ItemNum, ePayCate, pszTransactionID, pszReceipt);
        }

        //上报地理坐标
        public int OnUIAsk_ReportGCPosition(double dLongitude, double dLatitude)
        {
            // Longitude and latitude are passed through as doubles with no range check.
            return PostMsgToCS_AskReportGCPosition(dLongitude, dLatitude);
        }

        //请求一轮战绩
        public int OnUIAsk_QueryGameRoundRecord()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_RecordInfo() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // Round records can be queried only from the plaza state; inside a room this returns
            // eRetCode_WrongState.
            return PostMsgToCS_AskQueryGameRoundRecord();
        }

        //提交反馈
        public int OnUIAsk_Feedback(string szFeedbackContent)
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_RecordInfo() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // The feedback text is sent as-is, and empty or null content is not filtered here.
            return PostMsgToCS_AskFeedback(szFeedbackContent);
        }

        //邮件信息
        public int OnUIAsk_MailInfo()
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_MailInfo() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            return PostMsgToCS_AskMailInfo();
        }

        //邮件奖励领取
        public int OnUIAsk_MailAward(ulong un64MailID)
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_MailAward() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            // The mail ID is a 64-bit value and is forwarded unchanged. The plaza guard above
            // applies as with the other mail reads.
            return PostMsgToCS_AskMailAward(un64MailID);
        }

        //创建游戏房间
        public int OnUIAsk_CreateGameRoom(CGameKindRule pcRule)
        {
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("CGLCtrl_TuiGuo_GameLogic.OnUIAsk_CreateGameRoom() GameUserState:" + SelfUser.GameUserState);
                return  (int)EDefine.eRetCode_WrongState;
            }
            // Room creation is refused outside the plaza state, and pcRule is handed to the sender
            // without a null check.
            return PostMsgToCS_AskCreateGameRoom(pcRule);
        }

        //进入游戏房间
        public int OnUIAsk_AskJoinGameRoom(ulong un64GameRoomID, int n32RoomPwd)
        {
            // Joining by room ID reuses the enter-hall request. The game kind is fixed to
            // eGameKindID_None and the second and last arguments to 0, so only the room ID and
            // password come from the caller.
            return PostMsgToCS_AskCheckEnterGameHall(EGameKindID.eGameKindID_None, 0, un64GameRoomID, n32RoomPwd,0);
        }

        /// <summary>
        /// bIfExitCurGameRoom defaults to false, so callers that omit it ask for a quick start
        /// without requesting to leave the current room.
        /// </summary>
        public int OnUIAsk_AskQuickBeginGame(EGameKindID eGameKindID, uint un32TemplateID, bool bIfExitCurGameRoom = false)
        {
            Debug.Log("OnUIAsk_AskQuickBeginGame() un32TemplateID:" + un32TemplateID);
            // Unlike room creation, quick start has no state guard; the template ID is logged
            // before sending.
            return PostMsgToCS_AskQuickBeginGame(eGameKindID, un32TemplateID, bIfExitCurGameRoom);
        }

        /// <summary>
        /// 请求改变游戏内用户的信息（USERINFO，CHANGE_SEX）
        /// </summary>
        /// <param name="un32ChangeType"></param>
        /// <param name="un32GameUserID"></param>
        /// <param name="ChangeInfo"></param>
        /// <returns></returns>
        public int OnUIAsk_AskChangeGameUserInfo(uint un32ChangeType , uint un32GameUserID, string ChangeInfo)
        {
            return PostMsgToCS_AskChangeGameUserInfo(un32ChangeType ,un32GameUserID,ChangeInfo);
        }

        /// <summary>
        /// 请求取消排队
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskCancelWaitQuickBeginGame()
        {
            // Both fields are cleared before the cancel is sent, and the send result is not
            // examined. The local pending-position info is therefore wiped even if the cancel
            // message fails to go out.
            SelfUser.NewPosInfo.eGameKindID = EGameKindID.eGameKindID_None;
            SelfUser.NewPosInfo.un32GameRoomTempID = 0;
            return PostMsgToCS_AskCancelWaitQuickBeginGame();
        }

        /// <summary>
        /// 请求搜索好友
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public int OnUIAsk_AskSearchFriendByID(uint UserID)
        {
            return PostMsgToCS_AskSearchFriendByID(UserID);
        }

        /// <summary>
        /// 请求申请列表
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskApplyFriendList(uint un32ApplicantID, uint MySelfID , uint Count)
        {
            // All three IDs and the count are forwarded as-is; no paging limits are applied here.
            return PostMsgToCS_AskApplyFriendList(un32ApplicantID,MySelfID,Count);
        }

        /// <summary>
        /// 任务下发消息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskTaskList()
        {
            return PostMsgToCS_AskTaskList();
        }

        /// <summary>
        /// 请求分享面板信息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskShowGeneralizePanel()
        {
            return PostMsgToCS_AskShowGeneralizePanel();
        }
        /// <summary>
        /// 玩家改变游戏内头像
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskChangeGameUserHeadIconNo(int n32HeadID)
        {
            return PostMsgToCS_AskChangeGameUserHeadIconNo(n32HeadID);
        }

        /// <summary>
        /// 请求自己的二维码的图片的url
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskQRCodeUR()
        {
            return PostMsgToCS_AskQRCodeUR();
        }
        /// <summary>
        /// 点击充值界面的微信ID按钮发送消息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskVipReChargeWeiXinID()
        {
            return PostMsgToCS_AskVipReChargeWeiXinID();
        }
        /// <summary>
        /// 请求领取任务奖励
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGotTaskAward(uint un32TaskTempID)
        {
            return PostMsgToCS_AskGotTaskAward(un32TaskTempID);
        }

        /// <summary>
        /// 战绩玩家环境
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGameKindBaseInfo(int GameKindID, int GamePlayWayID)
        {
            // Game kind and play-way IDs are taken as plain ints here, while other methods use
            // EGameKindID.
            return PostMsgToCS_AskGameKindBaseInfo(GameKindID, GamePlayWayID);
        }

        /// <summary>
        /// 请求战绩玩家环境
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGameUserBaseBattleRecord(int GameKind, int GamePlayWayID, uint GameUserID)
        {
            return PostMsgToCS_AskGameUserBaseBattleRecord(GameKind, GamePlayWayID, GameUserID);
        }
        /// <summary>
        /// 请求好友房间记录
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskFriendsRoomRecordList(EGameKindID GameKind, int PageNum, int Count)
        {
            return PostMsgToCS_AskFriendsRoomRecordList(GameKind, PageNum, Count);
        }
        /// <summary>
        /// 领取救济金
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCSFromGC_AskGameUserAlmsAwards()
        {
            // Claiming the relief award and reading its info (next method) both skip the plaza
            // state check.
            return PostMsgToCS_eMsgToCSFromGC_AskGameUserAlmsAwards();
        }
        /// <summary>
        /// 请求救济金信息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCSFromGC_AskGameUserAlmsBaseInfo()
        {
            return PostMsgToCS_eMsgToCSFromGC_AskGameUserAlmsBaseInfo();
        }
        /// <summary>
        /// 请求转账
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCSFromGC_AskUserTransferGold(uint UserID, string UserNickName)
        {
            return PostMsgToCS_eMsgToCSFromGC_AskUserTransferGold(UserID, UserNickName);
        }

        //阅读邮件消息
        public int OnUIAsk_AskReadMail(ulong un64MailID)
        {
            // Reading a mail is guarded by the plaza state, as are the mail info and mail award
            // requests.
            if (EUserState.eUserState_GamePlaza != SelfUser.GameUserState)
            {
                Debug.LogWarning("GamePlaza_MainLogic.OnUIAsk_MailAward() GameUserState:" + SelfUser.GameUserState);
                return (int)EDefine.eRetCode_WrongState;
            }
            return PostMsgToCS_AskReadMail(un64MailID);
        }

        //删除邮件消息
        public int OnUIAsk_AskDeleteMail(ulong un64MailID)
        {
            // Deleting a mail has no state guard, unlike reading it, so it is sent in any user
            // state.
            return PostMsgToCS_AskDeleteMail(un64MailID);
        }
        /// <summary>
        /// 请求全部用户信息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskALLUserInfo()
        {
            return PostMsgToCS_AskALLUserInfo();
        }
        /// <summary>
        /// 请求模板对应的游戏房间数量
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGameRoomNumByTemplateID(uint un32TemplateID,int n32GameKindID)
        {
            // Goes through PostMsgToGS_ rather than a PostMsgToCS_ sender like most methods here.
            return PostMsgToGS_AskGameRoomNumByTemplateID(un32TemplateID, n32GameKindID);
        }
        /// <summary>
        /// 请求获取银行操作记录
        /// </summary>
        /// <returns></returns>
        public int OnUIAsK_AskBankRecord()
        {
            Debug.Log("ShowBankPanelToCS----->06133");
            // The log line is written on every call, before the request is sent.
            return PostMsgToCS_AskBankRecord();
        }

        /// <summary>
        /// 请求领取每日红包
        /// </summary>
        /// <returns></returns>
        public int OnUIAsK_AskAwardEveryDayRedPacket()
        {
            return PostMsgToCS_AskAwardEveryDayRedPacket();
        }

        /// <summary>
        /// 请求福利信息
        /// </summary>
        /// <returns></returns>
        public int OnUIAsK_AskWellPanelInfo()
        {
            return PostMsgToCS_AskWellPanelInfo();
        }

        /// <summary>
        /// 请求领取福利奖励
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGetAwardFromWellPanel(uint un32GetAwardType)
        {
            return PostMsgToCS_AskGetAwardFromWellPanel(un32GetAwardType);
        }

        /// <summary>
        /// 请求用户注册
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskRegister(string userAccount, string userPwd,string verify,uint  un32ProductID)
        {
            // Account, password and verification strings are forwarded untouched; any format
            // checks happen elsewhere.
            return PostMsgToCS_AskRegister(userAccount, userPwd,verify,un32ProductID);
        }
        /// <summary>
        /// 请求用户忘记密码
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskRetrievePassword(string userAccount, string userPwd,string verify, uint un32ProductID)
        {
            return PostMsgToCS_AskRetrievePassword(userAccount, userPwd,verify,un32ProductID);
        }

        /// <summary>
        /// 请求用户输入手机发送验证码
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskSendVerificationCode(string phoneNumber, EProductID eProductID)
        {
            // The phone number is sent as given together with the product ID.
            return PostMsgToCS_AskSendVerificationgCode(phoneNumber, eProductID);
        }

        /// <summary>
        /// 微信支付确认调用
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk__WXPayConfirmed(string pszJsonMsg)
        {
            // The JSON string is passed through without parsing.
            return PostMsgToCS_WXPayConfirmed(pszJsonMsg);
        }

        /// <summary>
        /// 请求进入游戏大厅
        /// </summary>
        /// <returns></returns>
        public int Int32OnUIAsk_AskCheckEnterGameHall(int eGameKindID, uint un32GSID, ulong un64GameRoomID, int n32GameRoomPwd)
        {
            Debug.Log("Int32OnUIAsk_AskCheckEnterGameHall");
            // Unlike the join path above, the caller supplies the game kind as an int and the
            // server ID directly. It uses the ...Att sender variant and takes no trailing
            // argument.
            return PostMsgToCS_AskCheckEnterGameHallAtt(eGameKindID,un32GSID, un64GameRoomID, n32GameRoomPwd);
        }

        /// <summary>
        /// 请求用户更改密码
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskChangePwd(string nowPwd, string newPwd)
        {
            return PostMsgToCS_AskChangePwd(nowPwd,newPwd);
        }

        /// <summary>
        /// 添加好友
        /// </summary>
        /// <param name="GameUserID"></param>
        /// <returns></returns>
        public int OnUIAsK_AskAddFriend(uint GameUserID , string info)
        {
            return PostMsgToCS_AskAddFriendList(GameUserID , info);
        }

        /// <summary>
        /// 更改玩家手机号与实名认证手机号一致
        /// </summary>
        /// <param name="userPhone"></param>
        /// <param name="un32VerificationCode"></param>
        /// <returns></returns>
        public int OnUIAsK_AskChangeUserPhoneNum(string userPhone, string un32VerificationCode)
        {
            return PostMsgToCS_AskChangeUserPhoneNum(userPhone, un32VerificationCode);
        }

        /// <summary>
        ///执行银行操作
        /// </summary>
        /// <param name="GoldNumber"></param>
        /// <param name="OperationType"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public int OnUIAsK_AskOperationGold(Int64 GoldNumber,uint OperationType, string pwd)
        {
            // Bank gold operations go through PostMsgToGS_. GoldNumber is a signed 64-bit value
            // and is not range-checked here.
            return PostMsgToGS_AskOperationGold(GoldNumber, OperationType, pwd);
        }
    
        //请求好友列表信息
        public int OnUIAsk_AskFriendList()
        {
            return PostMsgToCS_AskFriendList();
        }

        //一键领取邮件奖励（好友、赠送礼物)
        public int OnUIAsk_PickMailAwardUpAll(uint MailType, uint GameUserID)
        {
            // MailType and GameUserID are forwarded as-is for the pick-up-all request.
            return PostMsgToCS_PickMailAwardUpAll(MailType,GameUserID);
        }

        //一键删除已经阅读邮件消息
        public int OnUIAsk_AskDelReadEmail()
        {
            return PostMsgToCS_DelReadEmail();
        }

        /// <summary>
        /// 请求兑换房间
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCS_AskExchangeGameRoom()
        {
            return PostMsgToCS_AskExchangeGameRoom();
        }

        /// <summary>
        /// 领取绑定奖励
        /// </summary>
        /// <param name="CameUserID"></param>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCS_AskActivityAward(uint CameUserID)
        {
            return PostMsgToCS_AskActivityAward(CameUserID);
        }

        ///<summary>
        ///请求激活好友列表
        /// </summary>
        public int OnUIAsk_eMsgToCS_AskActiveFriendList(int FriendListCount, List<string> GameUserOpenIDList)
        {
            // FriendListCount is passed separately from the list and is not compared with
            // GameUserOpenIDList.Count here.
            return PostMsgToCS_AskActiveFriendList(FriendListCount, GameUserOpenIDList);
        }

        ///<summary>
        ///好友房间邀请
        /// </summary>
        public int OnUIAsk_eMsgToCS_InviteForFriendsRoom(uint GameUserID, ulong un64GameRoomPassword)
        {
            return PostMsgToCS_InviteForFriendsRoom(GameUserID, un64GameRoomPassword);
        }

        /// <summary>
        /// 获取战绩回放信息
        /// </summary>
        /// <param name="un64RoomID"></param>
        /// <returns></returns>
        public int OnUIAsk_eMsgToCS_FriendReviewMgr(ulong un64RoomID, ulong un64CurGameRoundID , uint un32UserGameKindID)
        {
            // Room ID, round ID and game kind are all forwarded unchanged to the review-info
            // request.
            return PostMsgToCS_AskReviewInfo(un64RoomID, un64CurGameRoundID, un32UserGameKindID);
        }


        /// <summary>
        /// 请求金币场场次
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskGoldGameRoomTemplatelist(int GameKindID)
        {
            return PostMsgToCS_AskGoldGameRoomTemplatelist(GameKindID);
        }

        /// <summary>
        /// 请求开通银行
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskOpeningBank(string SettingBankPwdText)
        {
            return PostMsgToCS_AskOpeningBank(SettingBankPwdText);
        }

        /// <summary>
        /// 请求红包模块
        /// </summary>
        /// <param name="un32Type"></param>
        /// <returns></returns>
        public int OnUIAsk_AskRedPacketRecord(uint un32Type)
        {
            return PostMsgToCS_AskRedPacketRecord(un32Type);
        }

        /// <summary>
        /// 请求绑定上级代理
        /// </summary>
        /// <param name="un32GameUserID"></param>
        /// <returns></returns>
        public int OnUIAsk_AskBindingAgentGameUser(uint un32GameUserID)
        {
            return PostMsgToCS_AskBindingAgentGameUser(un32GameUserID);
        }

        /// <summary>
        /// 请求银行密码修改
        /// </summary>
        /// <param name="curPassWord"></param>
        /// <param name="newPassWord"></param>
        /// <returns></returns>
        public int OnUIAsk_AskChangeBankPwd(string curPassWord, string newPassWord)
        {
            return PostMsgToCS_AskChangeBankPwd(curPassWord, newPassWord);
        }

        /// <summary>
        /// 请求发红包给对应玩家
        /// </summary>
        public int OnUIAsk_AskSendRedPacketToTargetGU(uint un32TargetID, long GoldNumber, string LeaveWord)
        {
            // The gold amount is a signed long and the leave-word text is not validated before
            // sending.
            return PostMsgToCS_AskSendRedPacketToTargetGU(un32TargetID, GoldNumber, LeaveWord);
        }

        /// <summary>
        /// 请求商城物品列表
        /// </summary>
        public int OnUIAsk_AskShopItemList()
        {
            return PostMsgToCS_AskShopItemList();
        }

        /// <summary>
        /// 请求实名认证
        /// </summary>
        public int OnUIAsk_AskRealNameAuthentic(string RealName, string IdenticicationCard, string PhoneNum, string VerifyCode)
        {
            return PostMsgToCS_AskRealNameAuthentic(RealName, IdenticicationCard, PhoneNum, VerifyCode);
        }

        /// <summary>
        /// 游戏分享请求
        /// </summary>
        public int OnUIAsk_AskShareGame()
        {
            return PostMsgToCS_AskShareGame();
        }

        /// <summary>
        /// 创建俱乐部
        /// </summary>
        public int OnUIAsk_AskCreateClub(CGameKindRule pcRule)
        {
            return PostMsgToCS_AskCreateClub(pcRule);
        }

        /// <summary>
        /// 请求加入俱乐部
        /// </summary>
        public int OnUIAsk_AskJoinClub(string ClubPwd)
        {
            return PostMsgToCS_AskJoinClub(ClubPwd);
        }

        //俱乐部列表
        public int OnUIAsk_AskMyClubList()
        {
            return PostMsgToCS_AskMyClubList();
        }

        //我的俱乐部审批记录
        public int OnUIAsk_AskMyClubApplicationRecord()
        {
            return PostMsgToCS_AskMyClubApplicationRecord();
        }

        /// 俱乐部战绩界面基础信息
        public int OnUIAsk_AskClubRecord(int n32PageIdx,uint un32DateOfQuery)
        {
            // The club record queries here each take a page index and a query date and forward
            // both unchanged.
            return PostMsgToCS_AskClubRecord(n32PageIdx, un32DateOfQuery);
        }

        /// 俱乐部战绩界面这一天战况
        public int OnUIAsk_AskClubWarSituationOnThatDay(int n32PageIdx, uint un32DateOfQuery)
        {
            return PostMsgToCS_AskClubWarSituationOnThatDay(n32PageIdx, un32DateOfQuery);
        }

        /// 俱乐部战绩界面这个楼层消耗房卡
        public int OnUIAsk_AskClubThisFloorConsumeRoomCard(int n32PageIdx, uint un32DateOfQuery)
        {
            return PostMsgToCS_AskClubThisFloorConsumeRoomCard(n32PageIdx, un32DateOfQuery);
        }

        /// 俱乐部战绩界面这一天战斗情况
        public int OnUIAsk_AskClubEachBattleSituation(int n32PageIdx, uint un32DateOfQuery)
        {
            return PostMsgToCS_AskClubEachBattleSituation(n32PageIdx, un32DateOfQuery);
        }

        /// 俱乐部战绩界面管理员排名列表
        public int OnUIAsk_AskClubRankingList(int n32PageIdx, uint un32DateOfQuery)
        {
            return PostMsgToCS_AskClubRankingList(n32PageIdx, un32DateOfQuery);
        }

        /// 查看俱乐部成员
        public int OnUIAsk_AskViewClubMembers(int n32PageIdx)
        {
            return PostMsgToCS_AskViewClubMembers(n32PageIdx);
        }

        /// 查看审批成员
        public int OnUIAsk_AskViewApprovalMembers()
        {
            return PostMsgToCS_AskViewApprovalMembers();
        }

        /// 添加进俱乐部成员
        public int OnUIAsk_AskAddToClubMembers(string InvitationToSendID, string InviterID)
        {
            return PostMsgToCS_AskAddToClubMembers(InvitationToSendID, InviterID);
        }

        /// 成员登录状态信息
        public int OnUIAsk_AskMembersLoginStatus(ELoginTime eLoginTime, int n32PageIdx)
        {
            return PostMsgToCS_AskMembersLoginStatus(eLoginTime, n32PageIdx);
        }

        /// 拒绝加入俱乐部
        public int OnUIAsk_AskRefuseClubMembers(string GameUserID)
        {
            return PostMsgToCS_AskRefuseClubMembers(GameUserID);
        }

        //玩法设置
        /// 设置俱乐部默认游戏模版
        public int OnUIAsk_AskSetGameRule(CGameKindRule pcRule, List<uint> GameRoomIDList)
        {
            // The rule object and the room ID list are passed through together, with no null or
            // empty handling.
            return PostMsgToCS_AskSetGameRule(pcRule, GameRoomIDList);
        }

        /// 修改俱乐部规则
        public int OnUIAsk_AskSetClubRule(bool b_IfShowRecommendClub, bool b_IfViewMembers, bool b_IfViewRecord, bool b_IfViewRankingList , string m_pcRadioBroadcastInfo)
        {
            // All four visibility flags and the broadcast text are sent as one request, so callers
            // must supply the current values of the flags they do not mean to change.
            return PostMsgToCS_AskSetClubRule(b_IfShowRecommendClub, b_IfViewMembers, b_IfViewRecord, b_IfViewRankingList, m_pcRadioBroadcastInfo);
        }

        /// 设置俱乐部的成员身份
        public int OnUIAsk_AskSetClubRuleMemberIdentity(uint un32GameUserID, EClubMemberPosition EClubMemberPosition)
        {
            return PostMsgToCS_AskSetClubRuleMemberIdentity(un32GameUserID, EClubMemberPosition);
        }

        /// 解散俱乐部
        public int OnUIAsk_AskDelClub()
        {
            return PostMsgToCS_AskDelClub();
        }

        /// 退出俱乐部
        public int OnUIAsk_AskSignOutClub(uint GameUsreID, uint un32ClueID)
        {
            return PostMsgToCS_AskSignOutClub(GameUsreID, un32ClueID);
        }

        /// 修改俱乐部名字
        public int OnUIAsk_AskSetClubName(string ClubName)
        {
            return PostMsgToCS_AskSetClubName(ClubName);
        }

        /// 请求转让俱乐部的所有权
        public int OnUIAsk_AsktransferThePossessionOfClub(string ZhuangRangID)
        {
            return PostMsgToCS_AsktransferThePossessionOfClub(ZhuangRangID);
        }

        //进入对应的俱乐部和牌桌界面
        public int OnUIAsk_AskEnterClub(uint un32ClubID, uint un32FloorID)
        {
            return PostMsgToCS_AskEnterClub(un32ClubID,un32FloorID);
        }

        //转让房卡
        public int OnUIAsk_AskTransferClubGameRoomCard(uint n32OperatorID, int n32GameRoomCardNum)
        {
            return PostMsgToCS_AskTransferClubGameRoomCard(n32OperatorID, n32GameRoomCardNum);
        }

        //加入俱乐部牌桌
        public int OnUIAsk_AskClubGameRoom(uint n32GameRoomNo, uint un32GameSeatID)
        {
            return PostMsgToCS_AskClubGameRoom(n32GameRoomNo, un32GameSeatID);
        }

        //请求打开楼层，模板消息
        public int OnUIAsk_AskGetCurrentFloorGameRoomRuleTemplate(int un32FloorID)
        {
            return PostMsgToCS_AskGetCurrentFloorGameRoomRuleTemplate(un32FloorID);
        }

        //新建楼层
        public int OnUIAsk_AskOpenFloor(CGameKindRule pcRule)
        {
            return PostMsgToCS_AskOpenFloor(pcRule);
        }

        //同意加入俱乐部
        public int OnUIAsk_AskAgreeClubMembers(string AgreeUserID)
        {
            return PostMsgToCS_AskAgreeClubMembers(AgreeUserID);
        }

        //自己退出俱乐部
        public int OnUIAsk_AskLeaveClub()
        {
            return PostMsgToCS_AskLeaveClub();
        }

        //俱乐部房卡修改记录
        public int OnUIAsk_AskClubRoomCardChangeRecord(uint StartTime, uint EndTimem, EClueGameRoomCardChangeType eClueGameRoomCardChangeType, int n32PaggeIdx)
        {
            // Start and end times are raw uints and are not ordered or checked before sending.
            return PostMsgToCS_AskClubRoomCardChangeRecord(StartTime, EndTimem, eClueGameRoomCardChangeType, n32PaggeIdx);
        }

        //解散俱乐部
        public int OnUIAsk_AskDissolutionClub(uint un32ClubID)
        {
            return PostMsgToCS_AskDissolutionClub(un32ClubID);
        }

        //俱乐部战绩列表
        public int OnUIAsk_AskClubGameBattleRecord(uint un32DateOfQuery)
        {
            return PostMsgToCS_AskClubGameBattleRecord(un32DateOfQuery);
        }

        //俱乐部战绩列表详细局数
        public int OnUIAsk_AskClubGameBattleRoundList(EGameKindID eGameKindID, ulong un64GameRoomID)
        {
            return PostMsgToCS_AskClubGameBattleRoundList(eGameKindID, un64GameRoomID);
        }

        //请求背包列表信息
        public int OnUIAsk_AskKnapsackInfo()
        {
            return PostMsgToCS_AskKnapsackInfo();
        }

        //请求收藏列表信息
        public int OnUIAsk_AskCollectionInfo()
        {
            return PostMsgToCS_AskCollectionInfo();
        }

        //请求使用收藏物品
        public int OnUIAsk_AskUseCollection(int id)
        {
            return PostMsgToCS_AskUseCollection(id);
        }

        //请求购买商品
        public int OnUIAsk_AskBuyCommodity(int BuyId, int BuyNum,int ItemId, int ItemNum, int GoldCost, int DiamondCost)
        {

            //友盟-购买
            #region
            if ((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer))
            {
                //amount 带来收入的交易数量 ,price 每个产品的单价。
                if (GoldCost > 0)
                {
                    // Analytics run only on Android and iPhone players, and gold takes precedence.
                    // With GoldCost 100 and DiamondCost 5, this branch reports 100 and the diamond
                    // branch is skipped.
                    Umeng.GA.Buy(ItemId.ToString(), ItemNum, GoldCost);
                }
                else if (DiamondCost > 0)
                {
                    // Reached only when GoldCost is zero or negative. If both costs are zero or
                    // less, nothing is reported, but the purchase request below is still sent.
                    Umeng.GA.Buy(ItemId.ToString(), ItemNum, DiamondCost);
                }
            }
            #endregion

            // The purchase request is sent on every platform, whatever the analytics branch did.
            return PostMsgToCS_AskBuyCommodity(BuyId,BuyNum,ItemId, ItemNum, GoldCost, DiamondCost);
        }

        //请求邮件列表信息
        public int OnUIAsk_AskMailListV2()
        {
            return PostMsgToCS_AskMailListV2();
        }

        //请求执行邮件
        public int OnUIAsk_AskMailOp(EMailOp emailOP, List<long> emailIDS)
        {
            return PostMsgToCS_AskMailOp(emailOP, emailIDS);
        }

        //请求执行邮件
        public int OnUIAsk_AskMailOp(EMailOp emailOP, long emailID)
        {
            // The single-ID overload wraps the ID in a one-element list so both overloads share
            // the same sender.
            List<long> allMails = new List<long>();
            allMails.Add(emailID);
            return PostMsgToCS_AskMailOp(emailOP, allMails);
        }
        public void OnUIAsk_AskClosePanel(GameObject targetGo, bool bDestroy)
        {
            // A null target makes the call do nothing.
            if (targetGo == null)
            {
                return;
            }
            // Any existing WindowAnimation on the object keeps its configured type. Only a newly
            // added one is set to MoveFromCenter.
            Framework.WindowAnimation windowAnim = targetGo.GetComponent<WindowAnimation>();
            if (windowAnim == null)
            {
                windowAnim = targetGo.AddComponent<WindowAnimation>();
                windowAnim.windowType = WindowAnimationType.MoveFromCenter;
            }
            // Uses Unity's object truth test, which is false for a missing or destroyed component.
            // The else branch closes the window at once, without animation.
            if (windowAnim)
            {
                // The destroy-or-hide decision is deferred into the close callback, so the object
                // stays visible while the close animation plays.
                windowAnim.OnWindowClose((GameObject callback) =>
                {
                    if (bDestroy)
                    {
                        // Unity's Destroy takes effect at the end of the current frame, not
                        // immediately.
                        Destroy(targetGo);
                    }
                    else
                    {
                        // With bDestroy false the object is only deactivated, so a later
                        // SetActive(true) can reuse it.
                        targetGo.SetActive(false);
                    }

                });
            }
            else
            {
                if (bDestroy)
                {
                    Destroy(targetGo);
                }
                else
                {
                    targetGo.SetActive(false);
                }

            }
        }

        public void OnUIAsk_AskThirdLogin_WeiXin(string pszCode)
        {
            // The stored ID and verify code are read fresh on each login attempt, with an empty
            // string and 0 passed as fallbacks.
            string pszOpenID = Framework_CUtils.ReadPlayerPrefs("WeiXinID", "");
            int n32VerifyCode = Framework_CUtils.ReadPlayerPrefs("VerifyCode", 0);
            // The sender's result is discarded because this method returns void.
            PostMsgToCS_AskThirdLogin_WeiXin(pszCode, pszOpenID, n32VerifyCode);
        }

        public void ShowErrorInfo(int n32ErrorCode, string pszErrorMsg)
        {
            // Shows pszErrorMsg in a one-button message box with a fixed title and button label.
            Common_TipsMgr.Instance.ShowMsgBox("提示", pszErrorMsg, EMsgBoxStyle.eMsgBoxStyle_OneBtn,null,"确 定");
        }
        /// <summary>
        /// 请求使用物品
        /// </summary>
        /// <param name="un32ItemID"></param>
        /// <param name="un32ItemNum"></param>
        /// <returns></returns>
        public int OnUIAsk_AskUseItem(uint un32ItemID, uint un32ItemNum)
        {
            //友盟-使用
            #region
            if ((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer))
            {
                //amount 带来收入的交易数量 ,price 每个产品的单价。
                Umeng.GA.Use(un32ItemID.ToString(), (int)un32ItemNum, 0);
            }
            #endregion

            // Analytics report the item use with a price of 0, and only on Android and iPhone. The
            // count is cast from uint to int, which in an unchecked context turns values above
            // int.MaxValue negative. The request itself is sent on every platform.
            return PostMsgToCs_AskUseItem(un32ItemID, un32ItemNum);
        }
      
        /// <summary>
        /// 请求发送魔法表情
        /// </summary>
        /// <returns></returns>
        public virtual int OnUIAsk_AskMagicExpression(List<uint> GameRoomUsers)
        {
            // The magic expression is allowed when gold is strictly above 500, or when the nested
            // pack entry [4][16] exists with num above 0. Gold of exactly 500 with no such entry
            // fails. The ContainsKey checks short-circuit, so the indexers cannot throw
            // KeyNotFoundException.
            if(SelfUser.Gold > 500 || (PackListItem.ContainsKey(4)&&PackListItem[4].ContainsKey(16) && PackListItem[4][16].num > 0))
            {
                // Sent as eGameChatType_Magic with an empty text argument.
                return PostMsgToCs_AskMagicExpression(GameRoomUsers,EGameChatType.eGameChatType_Magic,"");
            }else
            {
                // -1 is returned without sending anything. The method is virtual, so subclasses
                // can replace this condition.
                return -1;
            }
            
        }

        /// <summary>
        /// 返奖，申请
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskReturnAward()
        {
            return PostMsgToCs_AskReturnAward();
        }

        /// <summary>
        /// 充值
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskPayAwards()
        {
            return PostMsgToCs_AskPayAwards();
        }
        /// <summary>
        /// 请求发送聊天表情
        /// </summary>
        /// <returns></returns>
        public int OnUIAsk_AskExpression(List<uint> GameRoomUsers, EGameChatType type, string str = "")
        {
            // Uses the same sender as the magic expression, but with the caller's chat type and
            // text and without the gold or item check.
            return   PostMsgToCs_AskMagicExpression(GameRoomUsers, type, str);
        }

        /// <summary>
        /// 请求发送语音聊天
        /// </summary>
        /// <param name="GameRoomUsers"></param>
        /// <param name="pafData"></param>
        /// <param name="n32DataLen"></param>
        /// <returns></returns>
        public int OnUIAsk_AskSpeekCommon(List<uint> GameRoomUsers,float[] pafData,int n32DataLen)
        {
            // The sample buffer and its length are forwarded separately; n32DataLen is not
            // compared with pafData.Length here.
            return PostMsgToCS_AskSpeek(GameRoomUsers,pafData,n32DataLen);
        }
        
        /// <summary>
        /// The flag and the count are set before the first send, so that send leaves the count at 1
        /// and CheckHeartBeat allows only one more unanswered resend.
        /// </summary>
        protected void StartHeartBeat()
        {
            m_bIfStartHeartBeatTimer = true;
            m_n32HeartBeatPostNum = 0;
            PostMsg_SendHeart();
        }

        protected int PostMsg_SendHeart()
        {
            // The heartbeat is a bare message with the eMsgToGSFromGC_Heart protocol ID and a
            // small buffer; no payload is written.
            CMsg sendMsg = new CMsg((int)EDefine.ebuffpcketSmallSize);
            sendMsg.SetProtocalID((int)EGameMsgID.eMsgToGSFromGC_Heart);
            // The result code is returned to CheckHeartBeat, which treats anything other than
            // eRetCode_Ok as an immediate heartbeat failure.
            int n32Ret = PostMsgToServer(sendMsg, false, 1.0f, 5.0f);

            // The accumulator and the count are updated after every send attempt, even when n32Ret
            // is not eRetCode_Ok, so a failed send still counts as one post.
            m_fHeartBeatTimeAcc = 0f;
            ++m_n32HeartBeatPostNum;

            return n32Ret;
        }

        /// <summary>
        /// A reply restarts the 5-second wait. The sent count is cleared by SocketHandler_Msg, as
        /// for every message received.
        /// </summary>
        protected void OnGameMsg_HeartBeatResponse(CMsg pcThisMsg)
        {
            m_fHeartBeatTimeAcc = 0;
        }

        /// <summary>
        /// 获取后端剩余秒数(服务器任意时刻的时间戳)
        /// </summary>
        /// <param name="n64ServerTime"></param>
        public double GetRemainingTime(long n64ServerTime)
        {
            // Converts the server millisecond timestamp to seconds and subtracts the adjusted
            // local clock. A timestamp of 120000 ms with GetServerTime() at 100 gives 20 seconds;
            // a timestamp already passed gives a negative value.
            return GetServerTimeSec(n64ServerTime) - GetServerTime();
        }

        /// <summary>
        /// 获取后端时间秒数(游戏开发时间至今的秒数)
        /// </summary>
        public double GetServerTime()
        {
            // Server time is estimated as Unity's unscaled real time since startup plus the stored
            // offset m_fIntervalTime, so it keeps advancing when Time.timeScale changes.
            return Time.realtimeSinceStartup + m_fIntervalTime;
        }


        private double GetServerTimeSec(long n64ServerTime)
        {
            // Divides by 1000.0 so the result stays fractional: 90500 ms becomes 90.5 seconds.
            return n64ServerTime / 1000.0;
        }

        protected void StopHeartBeat()
        {
            // Only the flag is cleared. The accumulator and count keep their values until
            // StartHeartBeat or the next send resets them.
            m_bIfStartHeartBeatTimer = false;
        }

        protected void CheckHeartBeat()
        {
            // While stopped, the accumulator does not advance, so time spent with the flag off
            // never counts toward a timeout.
            if (m_bIfStartHeartBeatTimer)
            {
                // Adds the last frame's duration, so this is meant to be called once per frame.
                m_fHeartBeatTimeAcc += UnityEngine.Time.deltaTime;
                // Example with no reply after StartHeartBeat (count 1): at 5 s a second heartbeat
                // is sent (count 2, accumulator 0); at 10 s the count is 2 and the timeout below
                // is raised.
                if (m_fHeartBeatTimeAcc >= 5.0f)
                {
                    // m_n32HeartBeatPostNum is reset by StartHeartBeat and by every message
                    // received (SocketHandler_Msg). So the "fewer than two" limit counts the sends
                    // since the server was last heard.
                    if (m_n32HeartBeatPostNum < 2)
                    {
                        // A successful resend returns early. A failed resend falls through to the
                        // timeout at once instead of waiting another 5 seconds.
                        int n32Ret = PostMsg_SendHeart();
                        if (n32Ret == (int)EDefine.eRetCode_Ok)
                        {
                            return;
                        }
                    }
                    // Raised when two heartbeats are already unanswered or the resend failed. The
                    // flag is not cleared here, so this check runs again on later calls unless the
                    // handler stops the heartbeat.
                    NetworkConnectFail(EConnectFailType.eConnectFailType_HeartBeatTimeOut);
                }
            }
        }

        public static void SetSelfUserState(EUserState userSate)
        {
            // A request to enter eUserState_Logining is ignored, with no log or broadcast, when
            // the current state's enum value is above Logining. Moving to Logining from a lower
            // state, or to any other state, always goes through.
            if (userSate == EUserState.eUserState_Logining && (int)SelfUser.GameUserState > (int)EUserState.eUserState_Logining)
                return;
            // The state is stored before the broadcast, so refreshUserInfo listeners read the new
            // value.
            SelfUser.GameUserState = userSate;
            Debug.Log("ChangeUserState:" + userSate.ToString());
            // Every state change except to Logining broadcasts refreshUserInfo with no payload.
            if (userSate != EUserState.eUserState_Logining)
            {
                Common_GameEvent.BroadCast(EGlobalEvent.refreshUserInfo, null);
            }

            // Entering WaitingForLogin also closes the plaza socket, but only if it reports being
            // connected.
            if (userSate == EUserState.eUserState_WaitingForLogin
                && GamePlazaInstance.IfSocketConnected())
            {
                GamePlazaInstance.CloseSocket();
            }
        }

        /// <summary>
        /// Static, so every Common_MainLogic instance and the static SetSelfUserState share one
        /// user object.
        /// </summary>
        public static Common_User SelfUser
        {
            
            get
            {
                // Created on first access, so SelfUser never returns null and the state checks
                // above can read it without a null test.
                if (s_SelfUser == null)
                {
                    s_SelfUser = new Common_User();
                }
                return s_SelfUser;
            }
            
        }
        /// <summary>
        /// Lazily created on first read. Assigning null through the setter makes the next read
        /// create a fresh empty dictionary.
        /// </summary>
        public Dictionary<uint, List<TaskInfo>> TaskInfoDic
        {
            get
            {
                if (null == m_cTaskInfoDic)
                {
                    m_cTaskInfoDic = new Dictionary<uint, List<TaskInfo>>();
                }
                return m_cTaskInfoDic;
            }
            set
            {
                // The setter replaces the whole dictionary rather than merging, so earlier entries
                // are dropped.
                m_cTaskInfoDic = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as TaskInfoDic: reads never return null, and the setter swaps the
        /// whole map.
        /// </summary>
        public Dictionary<uint, List<uint>> PlayWayDic
        {
            get
            {
                if (null == m_pcPlayWayDic)
                {
                    m_pcPlayWayDic = new Dictionary<uint, List<uint>>();
                }
                return m_pcPlayWayDic;
            }
            set
            {
                m_pcPlayWayDic = value;
            }
        }

        public string GetGameKindName(EGameKindID eGameKindID)
        {
            // Reads the backing field directly so that a lookup before any game kinds exist
            // returns null without creating the dictionary as a side effect.
            if (m_pcGameKindDic == null)
                return null;

            // An unknown kind also returns null, so callers must handle null in both cases.
            if (!GameKindDic.ContainsKey(eGameKindID))
                return null;

            return GameKindDic[eGameKindID];
        }

        /// <summary>
        /// Read-only and lazily created. Callers fill it by mutating the returned dictionary, since
        /// there is no setter.
        /// </summary>
        public Dictionary<EGameKindID, string> GameKindDic
        {
            get
            {
                if (null == m_pcGameKindDic)
                {
                    m_pcGameKindDic = new Dictionary<EGameKindID, string>();
                }
                return m_pcGameKindDic;
            }
        }

    }
}
