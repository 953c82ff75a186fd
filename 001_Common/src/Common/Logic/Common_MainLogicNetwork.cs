/*
 * Builds and posts the client's outgoing server requests for this main logic: mail, friends, bank
 * and red-packet, account, room and club requests. Each method creates a CMsg, sets a protocol ID
 * taken from one of several enum families cast to int, appends its arguments with Add in a fixed
 * order (strings as UTF-8), and passes the message to PostMsgToServer with the same trailing
 * arguments (true, 1, 5). Every method except PostMsgToCS_WXPayConfirmed ignores the send result
 * and returns 0. The only class state written here is m_bisAskGameRoomNum, in the room-count
 * request. The create-club and set-game-rule requests write the same long field sequence from a
 * CGameKindRule_TotalMJ.
 */
using Framework;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Asks for a page of friends-room records. The game kind is written as its int value, then
        /// the page number and the count. Nothing is range-checked here, so a negative page or
        /// count goes out as given.
        /// </summary>
        int PostMsgToCS_AskFriendsRoomRecordList(EGameKindID GameKind, int PageNum, int Count)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_AskFriendsRoomRecordList);
            pMsg.Add((int)GameKind);
            pMsg.Add(PageNum);
            pMsg.Add(Count);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Has no body, so only the protocol ID separates this request from the base-info request
        /// below.
        /// </summary>
        int PostMsgToCS_eMsgToCSFromGC_AskGameUserAlmsAwards()         //领取救济金
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskGameUserAlmsAwards);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same empty-body layout as the alms award request; only the protocol ID differs.
        /// </summary>
        int PostMsgToCS_eMsgToCSFromGC_AskGameUserAlmsBaseInfo()        //领取页面base
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskGameUserAlmsBaseInfo);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Writes the user ID as a uint, then the nickname as UTF-8. Neither value is checked here,
        /// so an empty nickname is passed to Add unchanged.
        /// </summary>
        int PostMsgToCS_eMsgToCSFromGC_AskUserTransferGold(uint UserID, string UserNickName)    //检查转账是否有此账号
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskUserTransferGold);
            pMsg.Add(UserID);
            pMsg.Add(UserNickName, Encoding.UTF8, Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);

            return 0;
        }

        /// <summary>
        /// The mail ID goes out as a 64-bit unsigned value. The delete request below uses the same
        /// layout under a different protocol ID.
        /// </summary>
        int PostMsgToCS_AskReadMail(ulong un64MailID)
        {
            CMsg pMsg = new CMsg(64);
            pMsg.SetProtocalID((int)EMailProtocal.EMailProtocal_AskReadMail);
            pMsg.Add(un64MailID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same single ulong body as the read request; only the protocol ID tells the two apart.
        /// </summary>
        int PostMsgToCS_AskDeleteMail(ulong un64MailID)
        {
            CMsg pMsg = new CMsg(64);
            pMsg.SetProtocalID((int)EMailProtocal.EMailProtocal_AskDeleteMail);
            pMsg.Add(un64MailID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        //请求所有玩家信息
        int PostMsgToCS_AskALLUserInfo()
        {
            // Body is empty; the request is identified by the protocol ID alone.
            CMsg pMsg = new CMsg(1024);
            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskALLUserInfo);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Sends the template ID as a uint, then the game kind as an int, and sets the shared flag
        /// after the post.
        /// </summary>
        int PostMsgToGS_AskGameRoomNumByTemplateID(uint un32TemplateID, int n32GameKindID)    //请求房间人数
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_AskGameRoomNumByTemplateID);
            pMsg.Add(un32TemplateID);
            pMsg.Add(n32GameKindID);
            PostMsgToServer(pMsg, true, 1, 5);
            // Set only after PostMsgToServer returns, and set even when the send fails, because
            // its result is not checked. Nothing in this file clears the flag.
            m_bisAskGameRoomNum = true;
            return 0;
        }

        //请求换绑手机
        int PostMsgToCS_AskChangeUserPhoneNum(string userPhone, string un32VerificationCode)
        {

            // Phone number first, then the verification code, both as UTF-8 strings. Swapping the
            // two Add calls would swap the fields in the message.
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskChangeUserPhoneNum);
            pMsg.Add(userPhone, Encoding.UTF8, Encoding.UTF8);
            pMsg.Add(un32VerificationCode, Encoding.UTF8, Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);

            return 0;


        }

        //添加好友
        int PostMsgToCS_AskAddFriendList(uint GameUserID, string info)    //请求添加好友
        {
            // Target user ID as a uint, followed by the free-text info string.
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)EFriendProtocal.EFriendProtocal_AddFriend);

            pMsg.Add(GameUserID);
            pMsg.Add(info, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The protocol ID comes from the ERedPacketProtocal family, and the body is empty.
        /// </summary>
        int PostMsgToCS_AskBankRecord()
        {
            CMsg pMsg = new CMsg(1024);
            pMsg.SetProtocalID((int)ERedPacketProtocal.ERedPacketProtocal_AskBankHistoryRecord);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The protocol ID comes from the EMsgToGSFromWP family even though the method name says
        /// CS. The ID, not the method name, is what the message carries.
        /// </summary>
        int PostMsgToCS_AskAwardEveryDayRedPacket()
        {
            CMsg pMsg = new CMsg(1024);
            pMsg.SetProtocalID((int)EMsgToGSFromWP.eMsgToGSFromGP_AskAwardEveryDayRedPacket);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Current password first, then the new one. Both are written as UTF-8 text with no
        /// comparison or transformation here.
        /// </summary>
        int PostMsgToCS_AskChangePwd(string nowPwd, string newPwd)
        {
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)EMsgToGSFromWP.eMsgToGSFromGP_AskChangePwd);

            pMsg.Add(nowPwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(newPwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }


        //请求万人经验奖励面板
        int PostMsgToCS_AskWellPanelInfo()
        {
            // Body is empty; the protocol ID is from the EMsgToGSFromWP family.
            CMsg pMsg = new CMsg(1024);
            pMsg.SetProtocalID((int)EMsgToGSFromWP.eMsgToGSFromGP_AskWellPanelInfo);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body under an EMsgToGSFromGC protocol ID.
        /// </summary>
        int PostMsgToCS_AskForceBackToGamePlaza()
        {
            CMsg pMsg = new CMsg(64);

            pMsg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_AskForceBackToGamePlaza);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Writes account, password and verification code as UTF-8 strings, then the product ID as
        /// a uint. The retrieve-password request uses exactly the same four-field layout.
        /// </summary>
        int PostMsgToCS_AskRegister(string userAccount, string userPwd, string un32verify, uint un32ProductID)
        {
            CMsg pMsg = new CMsg(64);

            pMsg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_Register);

           
            pMsg.Add(userAccount, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(userPwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(un32verify, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(un32ProductID);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same field order as the register request; only the protocol ID differs, so the two must
        /// stay in step if either layout changes.
        /// </summary>
        int PostMsgToCS_AskRetrievePassword(string userAccount, string userPwd, string un32verify, uint un32ProductID)
        {
            CMsg pMsg = new CMsg(64);

            pMsg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_AskRetrievePassword);


            pMsg.Add(userAccount, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(userPwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(un32verify, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(un32ProductID);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The only method here that returns PostMsgToServer's result, so its caller can see a
        /// failed send. The JSON text is written as a single UTF-8 string.
        /// </summary>
        private int PostMsgToCS_WXPayConfirmed(string pszJsonMsg)
        {
            CMsg msg = new CMsg(1 * 128);
            msg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_WXPayConfirmed);
            msg.Add(pszJsonMsg, Encoding.UTF8, Encoding.UTF8);
            Debug.Log("TestPanel.PostMsgToCS_WXPayConfirmed() ");
            // Returns the send result directly, unlike the other methods' fixed 0.
            return PostMsgToServer(msg, true, 1, 5);
        }
        /// <summary>
        /// 请求发送验证码
        /// </summary>
        /// <param name="number"></param>
        private int PostMsgToCS_AskSendVerificationgCode(string number, EProductID eProductID)
        {
            // Phone number as UTF-8, then the product ID enum cast to int.
            CMsg pMsg = new CMsg(1024);
            pMsg.SetProtocalID((int)EMsgToGSFromGC.eMsgToGSFromGC_AskSendVerificationgCode);

            pMsg.Add(number, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

            pMsg.Add((int)eProductID);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }


        /// <summary>
        /// Single body field: the award type as a uint.
        /// </summary>
        int PostMsgToCS_AskGetAwardFromWellPanel(uint un32GetAwardType)
        {
            CMsg pMsg = new CMsg(64);

            pMsg.SetProtocalID((int)EMsgToGSFromWP.eMsgToGSFromGP_AskGetAwardFromWellPanel);

            pMsg.Add(un32GetAwardType);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }
        /// <summary>
        /// Four fields of mixed width in this order: game kind (int), server ID (uint), room ID
        /// (ulong), room password (int). Each Add takes the parameter's own type, so changing a
        /// parameter type changes the field width.
        /// </summary>
        int PostMsgToCS_AskCheckEnterGameHallAtt(int eGameKindID, uint UN32GSID, ulong un64GameRoomID, int n32GameRoomPwd)
        {
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)EMsgToCSFromGC.eMsgToCSFromGC_AskCheckEnterGameHallAtt);

            pMsg.Add(eGameKindID);

            pMsg.Add(UN32GSID);

            pMsg.Add(un64GameRoomID);
            pMsg.Add(n32GameRoomPwd);
            PostMsgToServer(pMsg, true, 1, 5);
            // Logged after the post, so the message appears even when the send fails.
            Debug.Log("PostMsgToCS_AskCheckEnterGameHallAtt");
            return 0;
        }

        /// <summary>
        /// 申请房卡、金币转换
        /// </summary>
        /// <param name="GoldNumber"></param>
        private int PostMsgToGS_AskOperationGold(long GoldNumber, uint OperationType, string pwd)
        {
            // Gold amount as a long (64-bit), then the operation type as a uint, then the password
            // string.
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)EMsgToGSFromWP.eMsgToGSFromWP_AskOperationGold);

            pMsg.Add(GoldNumber);

            pMsg.Add(OperationType);
            pMsg.Add(pwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

            PostMsgToServer(pMsg, true, 1, 5);

            return 0;
        }
        /// <summary>
        /// Mail type first, then the user ID, both as uint.
        /// </summary>
        int PostMsgToCS_PickMailAwardUpAll(uint MailType, uint GameUserID)
        {
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)EMailProtocal.EMailProtocal_PickMailAwardUPAll);

            pMsg.Add(MailType);
            pMsg.Add(GameUserID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body. The protocol ID is taken from ERedPacketProtocal, not from EMailProtocal
        /// like the other mail requests.
        /// </summary>
        int PostMsgToCS_DelReadEmail()
        {
            CMsg pMsg = new CMsg(1024);

            pMsg.SetProtocalID((int)ERedPacketProtocal.ERedPacketProtocal_DeleteReadMail);


            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Sends the AskFriendsRoom protocol ID with no body.
        /// </summary>
        int PostMsgToCS_AskExchangeGameRoom()
        {
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_AskFriendsRoom);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }
        /// <summary>
        /// Single uint body: the user ID.
        /// </summary>
        int PostMsgToCS_AskActivityAward(uint GameUserID)
        {
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_AskActivityAwardForInvited);

            pMsg.Add(GameUserID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Writes FriendListCount, then that many entries from strOpenIDList. The count parameter,
        /// not the list's size, controls the loop. For example, a count of 3 with a five-item list
        /// sends the first three IDs. A count larger than the list makes the List indexer throw
        /// ArgumentOutOfRangeException before anything is posted.
        /// </summary>
        int PostMsgToCS_AskActiveFriendList(int FriendListCount, List<string> strOpenIDList)
        {
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_AskActiveFriendList);

            pMsg.Add(FriendListCount);
            // With a count of 0 the loop is skipped, and the message holds only the zero count.
            for (int i = 0; i < FriendListCount; i++)
            {
                pMsg.Add(strOpenIDList[i], System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            }
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// User ID as a uint, then the room password as a 64-bit unsigned value.
        /// </summary>
        int PostMsgToCS_InviteForFriendsRoom(uint GameUserID, ulong un64GameRoomPassword)
        {
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_InviteForFriendsRoom);
            pMsg.Add(GameUserID);
            pMsg.Add(un64GameRoomPassword);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        //请求战绩回顾概要
        int PostMsgToCS_AskReviewInfo(ulong un64RoomID, ulong un64CurGameRoundID, uint un32UserGameKindID)
        {
            // Room ID and round ID as ulong, then the game kind as a uint.
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)ERoomRule_CG.eRoomRule_AskReviewInfo);
            pMsg.Add(un64RoomID);
            pMsg.Add(un64CurGameRoundID);
            pMsg.Add(un32UserGameKindID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }
        /// <summary>
        /// Protocol from the ERoomRule_GC family, with the game kind as an int body.
        /// </summary>
        int PostMsgToCS_AskGoldGameRoomTemplatelist(int GameKindID)     //请求 房间模板
        {

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERoomRule_GC.eRoomRule_AskGoldGameRoomTemplatelist);
            pMsg.Add(GameKindID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Single UTF-8 string body: the bank password being set.
        /// </summary>
        int PostMsgToCS_AskOpeningBank(string SettingBankPwdText)
        {

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERequestRedPacketType.eRequestRedPacketType_AskForOpenningBank);
            pMsg.Add(SettingBankPwdText, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The record type is sent as a uint with no range check.
        /// </summary>
        int PostMsgToCS_AskRedPacketRecord(uint un32Type)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERequestRedPacketType.eRequestRedPacketType_RedPackerHistoryRecords);
            pMsg.Add(un32Type);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Current bank password first, then the new one.
        /// </summary>
        int PostMsgToCS_AskChangeBankPwd(string curPassWord, string newPassWord)
        {

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERequestRedPacketType.eRequestRedPacketType_ChangeBankPwd);
            pMsg.Add(curPassWord, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(newPassWord, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }
        /// <summary>
        /// Single uint body: the target user's ID.
        /// </summary>
        int PostMsgToCS_AskBindingAgentGameUser(uint un32GameUserID)        //请求绑定代理
        {


            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERequestRedPacketType.eRequestRedPacketType_BindingAgentGameUser);
            pMsg.Add(un32GameUserID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }
        /// <summary>
        /// Target ID as a uint, amount as a long, then the message text as UTF-8.
        /// </summary>
        int PostMsgToCS_AskSendRedPacketToTargetGU(uint un32TargetID, long GoldNumber, string LeaveWord)   //请求发送红包
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)ERequestRedPacketType.eRequestRedPacketType_SendRedPacketToTargetGU);
            pMsg.Add(un32TargetID);
            pMsg.Add(GoldNumber);
            pMsg.Add(LeaveWord, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body; the protocol is from the EMsgToSHOPFromGC family.
        /// </summary>
        int PostMsgToCS_AskShopItemList()  //请求商店所有列表
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskShopItemList);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Four UTF-8 strings in order: name, ID card number, phone number, verification code. The
        /// protocol ID comes from the EMSG_GC family.
        /// </summary>
        int PostMsgToCS_AskRealNameAuthentic(string RealName,string IdenticicationCard, string PhoneNum, string VerifyCode)  //申请实名认证
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMSG_GC.eMsgToGCFromGSOrCS_AskRealNameAuthentic);
            pMsg.Add(RealName, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(IdenticicationCard, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(PhoneNum, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(VerifyCode, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body under an EMSG_GC protocol ID.
        /// </summary>
        int PostMsgToCS_AskShareGame()
        {

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMSG_GC.eMsgToGCFromGSOrCS_ShareGame);
            PostMsgToServer(pMsg, true, 1, 5);

            return 0;
        }

        /// <summary>
        /// Serialises a room rule for club creation. A rule for any game kind other than
        /// eGameKindID_TotalMJ still gets a message, but with no body.
        /// </summary>
        int PostMsgToCS_AskCreateClub(CGameKindRule pcRule)
        {
            // A null pcRule throws NullReferenceException here, before any message is built.
            EGameKindID eGameKindID = pcRule.eGameKindID;

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EShopMallProtocal.eShopMallProtocal_AskCreateClub);
            // Only this game kind has a serialisation. The kind check runs before the cast, so
            // other rule types never reach it.
            if (EGameKindID.eGameKindID_TotalMJ == eGameKindID)
            {
                // Throws InvalidCastException if eGameKindID says TotalMJ but the object is not a
                // CGameKindRule_TotalMJ.
                CGameKindRule_TotalMJ pcRule_TotalMJ = (CGameKindRule_TotalMJ)pcRule;

                // This sequence, from game kind through bIfDianPaoHu, is repeated field for field
                // in PostMsgToCS_AskSetGameRule. A field added to or moved in one should be
                // matched in the other.
                pMsg.Add((int)pcRule_TotalMJ.eGameKindID);

                pMsg.Add(pcRule_TotalMJ.n32GamePlayWayID);
                pMsg.Add((int)pcRule_TotalMJ.eFriendPayWay);
                // Player, round and circle counts are cast to int, but un32MaxTimes below is added
                // without a cast. The cast decides which Add overload runs, so each cast should be
                // kept as written.
                pMsg.Add((int)pcRule_TotalMJ.un32PlayerNum);
                pMsg.Add((int)pcRule_TotalMJ.un32RoundNum);
                pMsg.Add((int)pcRule_TotalMJ.un32CircleNum);
                pMsg.Add(pcRule_TotalMJ.un32MaxTimes);
                pMsg.Add(pcRule_TotalMJ.bIfZhuangDaHu);
                pMsg.Add(pcRule_TotalMJ.bIfWZXZ);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiTiYong);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiLuoDi);
                pMsg.Add(pcRule_TotalMJ.bIfBaoJiao);
                pMsg.Add(pcRule_TotalMJ.bIfMaiPai);
                pMsg.Add(pcRule_TotalMJ.bIf235);
                pMsg.Add(pcRule_TotalMJ.bIf360);
                pMsg.Add(pcRule_TotalMJ.bIfHuanSanZhang);
                pMsg.Add(pcRule_TotalMJ.bIfHuJiaoZhuanYi);
                pMsg.Add(pcRule_TotalMJ.bIfDaiYaoJiu4Time);
                pMsg.Add(pcRule_TotalMJ.bIfDuanYaoJiu2Time);
                pMsg.Add(pcRule_TotalMJ.bIfJiangDui8Time);
                pMsg.Add(pcRule_TotalMJ.bIfMengQing2Times);
                pMsg.Add(pcRule_TotalMJ.bIfTianDiHu32Times);
                pMsg.Add(pcRule_TotalMJ.bIfHaiDiLaoYue2Times);
                // Enum fields are cast to int so they go through the int overload of Add.
                pMsg.Add((int)pcRule_TotalMJ.eZhiMoTimes);
                pMsg.Add((int)pcRule_TotalMJ.eDianGangHua);
                pMsg.Add((int)pcRule_TotalMJ.eLaiPi);
                pMsg.Add((int)pcRule_TotalMJ.eKouHuan);
                pMsg.Add((int)pcRule_TotalMJ.eBaoCate);

                pMsg.Add((int)pcRule_TotalMJ.ePingDao);
                pMsg.Add((int)pcRule_TotalMJ.eChaJiao);
                pMsg.Add((int)pcRule_TotalMJ.eMaiMa);
                pMsg.Add((int)pcRule_TotalMJ.ePiao);
                pMsg.Add(pcRule_TotalMJ.bIfLianJingHuanJing);
                pMsg.Add(pcRule_TotalMJ.bIfHongZhongLaiZiCanGang);
                pMsg.Add(pcRule_TotalMJ.bIfHongZhongFaCaiLaiZiGang);
                pMsg.Add(pcRule_TotalMJ.un32GuangGuoScore);
                pMsg.Add((int)pcRule_TotalMJ.eEGuangGuoCate);
                pMsg.Add((int)pcRule_TotalMJ.eGameRoomEndCondition);
                pMsg.Add(pcRule_TotalMJ.bIfDianPaoBaoXJia);
                pMsg.Add(pcRule_TotalMJ.bIfXiaoJiFeiDan);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiuDan);
                pMsg.Add(pcRule_TotalMJ.bIfAnBao);
                pMsg.Add(pcRule_TotalMJ.bIfKuaiBao);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiWanLenBao);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiDanDingShanShe);
                pMsg.Add(pcRule_TotalMJ.bIfBiDuiBi);
             
                pMsg.Add(pcRule_TotalMJ.bIfPlayToTheLastCard);
                pMsg.Add(pcRule_TotalMJ.bIfSouBaYi);
                // The four score fields are added with their declared types, with no conversion.
                pMsg.Add(pcRule_TotalMJ.n32DiFen);
                pMsg.Add(pcRule_TotalMJ.n32DanFen);
                pMsg.Add(pcRule_TotalMJ.n32DianFen);
                pMsg.Add(pcRule_TotalMJ.n32HuaFen);
                pMsg.Add((int)pcRule_TotalMJ.eHongZhongNum);

                pMsg.Add(pcRule_TotalMJ.bIfMaoYan);
                pMsg.Add(pcRule_TotalMJ.bIfAnDanMingPai);
                pMsg.Add(pcRule_TotalMJ.bIfGangShangJieHua);
                pMsg.Add(pcRule_TotalMJ.bIfDianPaoHu);
            }


            // Reached for every game kind, so an unsupported kind still posts the protocol ID with
            // an empty body.
            PostMsgToServer(pMsg, true, 1, 5);

            return 0;
        }

        /// <summary>
        /// The club password is sent as a UTF-8 string, not parsed to a number.
        /// </summary>
        int PostMsgToCS_AskJoinClub(string ClubPwd)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskJoinClub);
            pMsg.Add(ClubPwd, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body; the request is identified by its protocol ID.
        /// </summary>
        int PostMsgToCS_AskMyClubList()
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMyClubList);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body, like the club-list request.
        /// </summary>
        int PostMsgToCS_AskMyClubApplicationRecord()
        {

            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMyClubApplicationRecord);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Writes the query date before the page index, the reverse of the parameter order. For
        /// example, (2, d) sends d, then 2.
        /// </summary>
        int PostMsgToCS_AskClubRecord(int n32PageIdx, uint un32DateOfQuery)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRecord);
            pMsg.Add(un32DateOfQuery);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same date-then-page layout as the club record request.
        /// </summary>
        int PostMsgToCS_AskClubWarSituationOnThatDay(int n32PageIdx, uint un32DateOfQuery)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubWarSituationOnThatDay);
            pMsg.Add(un32DateOfQuery);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same date-then-page layout as the club record request.
        /// </summary>
        int PostMsgToCS_AskClubThisFloorConsumeRoomCard(int n32PageIdx, uint un32DateOfQuery)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubThisFloorConsumeRoomCard);
            pMsg.Add(un32DateOfQuery);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same date-then-page layout as the club record request.
        /// </summary>
        int PostMsgToCS_AskClubEachBattleSituation(int n32PageIdx, uint un32DateOfQuery)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubEachBattleSituation);
            pMsg.Add(un32DateOfQuery);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same date-then-page layout as the club record request.
        /// </summary>
        int PostMsgToCS_AskClubRankingList(int n32PageIdx, uint un32DateOfQuery)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRankingList);
            pMsg.Add(un32DateOfQuery);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Single int body: the page index.
        /// </summary>
        int PostMsgToCS_AskViewClubMembers(int n32PageIdx)
        {
            CMsg pMsg = new CMsg(128);

            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskViewClubMembers);
            pMsg.Add(n32PageIdx);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body.
        /// </summary>
        int PostMsgToCS_AskViewApprovalMembers()
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskViewApprovalMembers);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Both IDs are sent as raw UTF-8 strings, unlike the agree and refuse requests, which
        /// parse their ID into a uint.
        /// </summary>
        int PostMsgToCS_AskAddToClubMembers(string InvitationToSendID, string InviterID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAddToClubMembers);
            pMsg.Add(InvitationToSendID, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            pMsg.Add(InviterID, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The string ID is parsed to a uint before sending. For example, "12345" is written as
        /// 12345.
        /// </summary>
        int PostMsgToCS_AskAgreeClubMembers(string AgreeUserID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAgreeToClubWanted);
            // uint.Parse throws on null, on non-digits such as "abc", or on a value above
            // uint.MaxValue, and nothing is sent in those cases.
            pMsg.Add(uint.Parse(AgreeUserID));
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The login-time enum cast to int, then the page index.
        /// </summary>
        int PostMsgToCS_AskMembersLoginStatus(ELoginTime eLoginTime, int n32PageIdx)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMembersLoginStatus);
            pMsg.Add((int)eLoginTime);
            pMsg.Add(n32PageIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Parses the ID the same way as the agree request, with the same exceptions on bad input.
        /// </summary>
        int PostMsgToCS_AskRefuseClubMembers(string GameUserID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskRefuseClubMembers);
            pMsg.Add(uint.Parse(GameUserID));
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Writes the room-number list, then the rule fields. For two rooms [101, 102] the body
        /// begins 2, 101, 102, followed by the TotalMJ rule block.
        /// </summary>
        int PostMsgToCS_AskSetGameRule(CGameKindRule pcRule, List<uint> GameRoomNoList)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetGameRule);
            // The count comes from the list itself, so it always matches the entries written. An
            // empty list writes 0 and no entries.
            pMsg.Add(GameRoomNoList.Count);
            int n32GameRoomIdx;
            for (n32GameRoomIdx = 0; n32GameRoomIdx < GameRoomNoList.Count; n32GameRoomIdx++)
            {

                pMsg.Add(GameRoomNoList[n32GameRoomIdx]);
            }
            EGameKindID eGameKindID = pcRule.eGameKindID;

            // As in club creation, only TotalMJ rules add a rule block. Other kinds send just the
            // room list.
            if (EGameKindID.eGameKindID_TotalMJ == eGameKindID)
            {
                CGameKindRule_TotalMJ pcRule_TotalMJ = (CGameKindRule_TotalMJ)pcRule;

                // Must stay identical to the field sequence in PostMsgToCS_AskCreateClub,
                // including which unsigned fields are cast to int.
                pMsg.Add((int)pcRule_TotalMJ.eGameKindID);

                pMsg.Add(pcRule_TotalMJ.n32GamePlayWayID);
                pMsg.Add((int)pcRule_TotalMJ.eFriendPayWay);
                pMsg.Add((int)pcRule_TotalMJ.un32PlayerNum);
                pMsg.Add((int)pcRule_TotalMJ.un32RoundNum);
                pMsg.Add((int)pcRule_TotalMJ.un32CircleNum);
                pMsg.Add(pcRule_TotalMJ.un32MaxTimes);
                pMsg.Add(pcRule_TotalMJ.bIfZhuangDaHu);
                pMsg.Add(pcRule_TotalMJ.bIfWZXZ);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiTiYong);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiLuoDi);
                pMsg.Add(pcRule_TotalMJ.bIfBaoJiao);
                pMsg.Add(pcRule_TotalMJ.bIfMaiPai);
                pMsg.Add(pcRule_TotalMJ.bIf235);
                pMsg.Add(pcRule_TotalMJ.bIf360);
                pMsg.Add(pcRule_TotalMJ.bIfHuanSanZhang);
                pMsg.Add(pcRule_TotalMJ.bIfHuJiaoZhuanYi);
                pMsg.Add(pcRule_TotalMJ.bIfDaiYaoJiu4Time);
                pMsg.Add(pcRule_TotalMJ.bIfDuanYaoJiu2Time);
                pMsg.Add(pcRule_TotalMJ.bIfJiangDui8Time);
                pMsg.Add(pcRule_TotalMJ.bIfMengQing2Times);
                pMsg.Add(pcRule_TotalMJ.bIfTianDiHu32Times);
                pMsg.Add(pcRule_TotalMJ.bIfHaiDiLaoYue2Times);
                pMsg.Add((int)pcRule_TotalMJ.eZhiMoTimes);
                pMsg.Add((int)pcRule_TotalMJ.eDianGangHua);
                pMsg.Add((int)pcRule_TotalMJ.eLaiPi);
                pMsg.Add((int)pcRule_TotalMJ.eKouHuan);
                pMsg.Add((int)pcRule_TotalMJ.eBaoCate);

                pMsg.Add((int)pcRule_TotalMJ.ePingDao);
                pMsg.Add((int)pcRule_TotalMJ.eChaJiao);
                pMsg.Add((int)pcRule_TotalMJ.eMaiMa);
                pMsg.Add((int)pcRule_TotalMJ.ePiao);
                pMsg.Add(pcRule_TotalMJ.bIfLianJingHuanJing);
                pMsg.Add(pcRule_TotalMJ.bIfHongZhongLaiZiCanGang);
                pMsg.Add(pcRule_TotalMJ.bIfHongZhongFaCaiLaiZiGang);
                pMsg.Add(pcRule_TotalMJ.un32GuangGuoScore);
                pMsg.Add((int)pcRule_TotalMJ.eEGuangGuoCate);
                pMsg.Add((int)pcRule_TotalMJ.eGameRoomEndCondition);
                pMsg.Add(pcRule_TotalMJ.bIfDianPaoBaoXJia);
                pMsg.Add(pcRule_TotalMJ.bIfXiaoJiFeiDan);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiuDan);
                pMsg.Add(pcRule_TotalMJ.bIfAnBao);
                pMsg.Add(pcRule_TotalMJ.bIfKuaiBao);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiWanLenBao);
                pMsg.Add(pcRule_TotalMJ.bIfYaoJiDanDingShanShe);
                pMsg.Add(pcRule_TotalMJ.bIfBiDuiBi);
                
                pMsg.Add(pcRule_TotalMJ.bIfPlayToTheLastCard);
                pMsg.Add(pcRule_TotalMJ.bIfSouBaYi);
                pMsg.Add(pcRule_TotalMJ.n32DiFen);
                pMsg.Add(pcRule_TotalMJ.n32DanFen);
                pMsg.Add(pcRule_TotalMJ.n32DianFen);
                pMsg.Add(pcRule_TotalMJ.n32HuaFen);
                pMsg.Add((int)pcRule_TotalMJ.eHongZhongNum);

                pMsg.Add(pcRule_TotalMJ.bIfMaoYan);
                pMsg.Add(pcRule_TotalMJ.bIfAnDanMingPai);
                pMsg.Add(pcRule_TotalMJ.bIfGangShangJieHua);
                pMsg.Add(pcRule_TotalMJ.bIfDianPaoHu);
            }
            // Posted whether or not a rule block was written.
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Four visibility flags as bools in this order, then the broadcast text as UTF-8.
        /// </summary>
        int PostMsgToCS_AskSetClubRule(bool b_IfShowRecommendClub, bool b_IfViewMembers, bool b_IfViewRecord, bool b_IfViewRankingList, string m_pcRadioBroadcastInfo)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRule);
            pMsg.Add(b_IfShowRecommendClub);
            pMsg.Add(b_IfViewMembers);
            pMsg.Add(b_IfViewRecord);
            pMsg.Add(b_IfViewRankingList);
            pMsg.Add(m_pcRadioBroadcastInfo, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// User ID as a uint, then the position enum cast to int.
        /// </summary>
        int PostMsgToCS_AskSetClubRuleMemberIdentity(uint un32GameUserID, EClubMemberPosition EClubMemberPosition)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRuleMemberIdentity);
            pMsg.Add(un32GameUserID);
            pMsg.Add((int)EClubMemberPosition);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body.
        /// </summary>
        int PostMsgToCS_AskDelClub()
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskDelClub);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// User ID first, then the club ID, both as uint.
        /// </summary>
        int PostMsgToCS_AskSignOutClub(uint GameUsreID, uint un32ClueID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSignOutClub);
            pMsg.Add(GameUsreID);
            pMsg.Add(un32ClueID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Single UTF-8 string body: the new club name.
        /// </summary>
        int PostMsgToCS_AskSetClubName(string ClubName)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubName);
            pMsg.Add(ClubName, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The target ID string is parsed to a uint. Input that is null, not a number, or too large
        /// throws before the send.
        /// </summary>
        int PostMsgToCS_AsktransferThePossessionOfClub(string ZhuangRangID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AsktransferThePossessionOfClub);
            pMsg.Add(uint.Parse(ZhuangRangID));
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Single int body: the floor number.
        /// </summary>
        int PostMsgToCS_AskGettClubCurrentFloorGameRoomInfo(int n32FloorNum)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskGettClubCurrentFloorGameRoomInfo);
            pMsg.Add(n32FloorNum);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Room number, then seat ID, both as uint.
        /// </summary>
        int PostMsgToCS_AskClubGameRoom(uint n32GameRoomNo, uint un32GameSeatID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubGameRoom);
            pMsg.Add(n32GameRoomNo);
            pMsg.Add(un32GameSeatID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Single int body: the floor number.
        /// </summary>
        int PostMsgToCS_AskGetCurrentFloorGameRoomRuleTemplate(int n32FloorNum)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskGetCurrentFloorGameRoomRuleTemplate);
            pMsg.Add(n32FloorNum);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// The body holds only the card count as an int.
        /// </summary>
        int PostMsgToCS_AskTransferClubGameRoomCard(uint n32OperatorID, int n32GameRoomCardNum)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskTransferClubGameRoomCard);
            pMsg.Add(n32GameRoomCardNum);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Start and end times as uint, then the change type cast to int, then the page index.
        /// </summary>
        int PostMsgToCS_AskClubRoomCardChangeRecord(uint StartTime, uint EndTimem, EClueGameRoomCardChangeType eClueGameRoomCardChangeType, int n32PaggeIdx)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRoomCardChangeRecord);
            pMsg.Add(StartTime);
            pMsg.Add(EndTimem);
            pMsg.Add((int)eClueGameRoomCardChangeType);
            pMsg.Add(n32PaggeIdx);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body.
        /// </summary>
        int PostMsgToCS_InquireAboutClubInvitations()
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_InquireAboutClubInvitations);

            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Invitation ID, then inviter ID. The refuse request below uses the same layout under
        /// another protocol ID.
        /// </summary>
        int PostMsgToCS_AskAgreeToJoinTheClub(uint InvitationToSendID, uint InviterID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAgreeToJoinTheClub);
            pMsg.Add(InvitationToSendID);
            pMsg.Add(InviterID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Same two-uint layout as the agree request.
        /// </summary>
        int PostMsgToCS_AskRefuseToJoinTheClub(uint InvitationToSendID, uint InviterID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskRefuseToJoinTheClub);
            pMsg.Add(InvitationToSendID);
            pMsg.Add(InviterID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;
        }

        /// <summary>
        /// Empty body.
        /// </summary>
        int PostMsgToCS_AskLeaveClub()
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskLeaveClub);
            PostMsgToServer(pMsg, true, 1, 5);

            return 0;
        }

        /// <summary>
        /// Club ID, then floor ID, both as uint.
        /// </summary>
        int PostMsgToCS_AskEnterClub(uint un32ClubID, uint un32FloorID)
        {
            CMsg pMsg = new CMsg(128);
            pMsg.SetProtocalID((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskEnterClub);
            pMsg.Add(un32ClubID);
            pMsg.Add(un32FloorID);
            PostMsgToServer(pMsg, true, 1, 5);
            return 0;

        }
    }
}
