// Stand-in for the game server (not here): the social part — mail (list, read, delete, claim attachments),
// friends (list, search by ID, requests and their answers), invites into a friend room, in-room chat (mahjong
// expressions, phrases and voice; magic expressions and the common chat of the central server).
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using GamePlaza.Logic;
using TotalMJ.Logic;

namespace StandIn.Servers
{
    public class CMail
    {
        public long m_n64ID;
        public int m_n32SenderID, m_n32SendTime, m_n32ReadTime, m_n32ReceiveTime;
        public string m_strSender = "系统", m_strTitle, m_strContent;
        /// <summary>Attachments: item id (item.csv; 1 gold, 2 diamond, 3 room card) → count.</summary>
        public readonly List<KeyValuePair<int, int>> m_listGifts = new List<KeyValuePair<int, int>>();
    }

    /// <summary>A friend request: who asked whom, when, and the answer (WaitingForReply until answered).</summary>
    public class CFriendApply
    {
        public CUser m_pcApplicant, m_pcAccepter;
        public uint m_un32Time;
        public EGameUseroperation m_eOp;
    }

    public partial class CUser
    {
        public readonly List<CMail> m_listMails = new List<CMail>();
        public readonly HashSet<CUser> m_setFriends = new HashSet<CUser>();
    }

    public partial class StandInState
    {
        public readonly List<CFriendApply> m_listFriendApplies = new List<CFriendApply>();
        long m_n64NextMailID = 1;
        /// <summary>The operator's mail, as the marquee: each new user gets it at the first login (title, text, attachments).</summary>
        public readonly List<(string, string, int[])> m_listWelcomeMails = new List<(string, string, int[])> { ("欢迎", "欢迎来到游戏，送上见面礼", new[] { 1, 2000, 16, 2 }) };

        /// <summary>A mail from the system; arrGifts are pairs of item id and count.</summary>
        public CMail AddMail(CUser pcTo, string strTitle, string strContent, params int[] arrGifts)
        {
            var pcMail = new CMail { m_n64ID = m_n64NextMailID++, m_n32SendTime = StandInServer.Now(), m_strTitle = strTitle, m_strContent = strContent };
            for (int i = 0; i + 1 < arrGifts.Length; i += 2)
            {
                pcMail.m_listGifts.Add(new KeyValuePair<int, int>(arrGifts[i], arrGifts[i + 1]));
            }
            pcTo.m_listMails.Add(pcMail);
            return pcMail;
        }

        public CUser FindUserByID(uint un32UserID)
        {
            return m_listUsers.Find(u => u.m_un32UserID == un32UserID);
        }
    }

    public static partial class StandInServer
    {
        public static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // MailNtf (136): byte, int32 count, then each mail: int64 id, int32 sender, receiver, send, read and
        // receive times, strings sender, title, content, int32 gift count, (int32 item, int32 count) each.
        [OnMsg((int)EProtocol.eProctocol_AskMailListV2)]
        static void OnAskMailList(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_MailNtf);
            pcRet.Add((byte)0);
            pcRet.Add(pcUser.m_listMails.Count);
            foreach (CMail pcMail in pcUser.m_listMails)
            {
                pcRet.Add(pcMail.m_n64ID);
                pcRet.Add(pcMail.m_n32SenderID);
                pcRet.Add((int)pcUser.m_un32UserID);
                pcRet.Add(pcMail.m_n32SendTime);
                pcRet.Add(pcMail.m_n32ReadTime);
                pcRet.Add(pcMail.m_n32ReceiveTime);
                pcRet.AddStr(pcMail.m_strSender);
                pcRet.AddStr(pcMail.m_strTitle);
                pcRet.AddStr(pcMail.m_strContent);
                pcRet.Add(pcMail.m_listGifts.Count);
                foreach (KeyValuePair<int, int> kv in pcMail.m_listGifts)
                {
                    pcRet.Add(kv.Key);
                    pcRet.Add(kv.Value);
                }
            }
            pcSession.Send(pcRet);
        }

        // byte op (EMailOp), int32 count, int64 ids. Read stamps the time, delete removes, receive credits the
        // attachments not yet claimed; MailOpAck (137) gives the op back (the client then asks for the list).
        [OnMsg((int)EProtocol.eProctocol_AskMailOp)]
        static void OnAskMailOp(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            var eOp = (EMailOp)pcMsg.GetByte();
            var setIDs = new HashSet<long>();
            for (int i = pcMsg.GetInt32(); i > 0; i--)
            {
                setIDs.Add(pcMsg.GetInt64());
            }
            List<CMail> listMails = pcUser.m_listMails.FindAll(m => setIDs.Contains(m.m_n64ID));
            foreach (CMail pcMail in listMails)
            {
                if (eOp == EMailOp.eMailOpRead && pcMail.m_n32ReadTime == 0)
                {
                    pcMail.m_n32ReadTime = Now();
                }
                else if (eOp == EMailOp.eMailOpDelete)
                {
                    pcUser.m_listMails.Remove(pcMail);
                }
                else if (eOp == EMailOp.eMailOpReceive && pcMail.m_n32ReceiveTime == 0 && pcMail.m_listGifts.Count > 0)
                {
                    pcMail.m_n32ReceiveTime = Now();
                    foreach (KeyValuePair<int, int> kv in pcMail.m_listGifts)
                    {
                        // The shop part's: currencies with their change notice, items into the bag.
                        GiveItem(pcUser, kv.Key, kv.Value);
                    }
                }
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_MailOpAck);
            pcRet.Add((int)eOp);
            pcSession.Send(pcRet);
        }

        // NotifyGameUserFriendListRet (67): uint32 count, then each: id, head id, online, name, head URL, sex,
        // last login (the club part's login time).
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskFriendList)]
        static void OnAskFriendList(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameUserFriendListRet);
            pcRet.Add((uint)pcUser.m_setFriends.Count);
            foreach (CUser pcFriend in pcUser.m_setFriends)
            {
                pcRet.Add(pcFriend.m_un32UserID);
                pcRet.Add(pcFriend.m_un32HeadID);
                pcRet.Add(pcFriend.Online);
                pcRet.AddStr(pcFriend.m_strNickName);
                pcRet.AddStr(pcFriend.m_strHeadUrl);
                pcRet.Add(pcFriend.m_bSex);
                pcRet.Add(pcFriend.m_un32LoginTime);
            }
            pcSession.Send(pcRet);
        }

        // uint32 id → ResearchGameUserRet (68): uint32 found (1) with id, head id, online, name, head URL, sex;
        // 0 alone for an unknown id.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskSearchFriendByID)]
        static void OnAskSearchFriendByID(CSession pcSession, CMsg pcMsg)
        {
            CUser pcFound = State.FindUserByID(pcMsg.GetUInt32());
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_ResearchGameUserRet);
            pcRet.Add(pcFound != null ? 1u : 0u);
            if (pcFound != null)
            {
                pcRet.Add(pcFound.m_un32UserID);
                pcRet.Add(pcFound.m_un32HeadID);
                pcRet.Add(pcFound.Online);
                pcRet.AddStr(pcFound.m_strNickName);
                pcRet.AddStr(pcFound.m_strHeadUrl);
                pcRet.Add(pcFound.m_bSex);
            }
            pcSession.Send(pcRet);
        }

        // uint32 id, string note: a request to someone not yet a friend; an online one is told at once
        // (NotifyApplyFriendList with Save, which the lobby asks them about).
        [OnMsg((int)EFriendProtocal.EFriendProtocal_AddFriend)]
        static void OnAskAddFriend(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser, pcTarget = State.FindUserByID(pcMsg.GetUInt32());
            if (pcUser == null || pcTarget == null || pcTarget == pcUser || pcUser.m_setFriends.Contains(pcTarget))
            {
                return;
            }
            var pcApply = State.m_listFriendApplies.Find(a => a.m_pcApplicant == pcUser && a.m_pcAccepter == pcTarget && a.m_eOp == EGameUseroperation.eGameUseroperation_WaitingForReply);
            if (pcApply == null)
            {
                State.m_listFriendApplies.Add(pcApply = new CFriendApply { m_pcApplicant = pcUser, m_pcAccepter = pcTarget });
            }
            pcApply.m_un32Time = (uint)Now();
            SendApply(pcTarget, pcApply, EGameUseroperation.eGameUseroperation_Save);
        }

        // NotifyFriendApplicationRecord (70): the requests made to the user, each: applicant, accepter, time,
        // answer, head id, applicant's name, head URL, note, online, sex.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskApplyList_FriendNotice)]
        static void OnAskApplyList(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            List<CFriendApply> listApplies = State.m_listFriendApplies.FindAll(a => a.m_pcAccepter == pcUser);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendApplicationRecord);
            pcRet.Add((uint)listApplies.Count);
            foreach (CFriendApply pcApply in listApplies)
            {
                pcRet.Add(pcApply.m_pcApplicant.m_un32UserID);
                pcRet.Add(pcUser.m_un32UserID);
                pcRet.Add(pcApply.m_un32Time);
                pcRet.Add((uint)pcApply.m_eOp);
                pcRet.Add(pcApply.m_pcApplicant.m_un32HeadID);
                pcRet.AddStr(pcApply.m_pcApplicant.m_strNickName);
                pcRet.AddStr(pcApply.m_pcApplicant.m_strHeadUrl);
                pcRet.AddStr("");
                pcRet.Add(pcApply.m_pcApplicant.Online);
                pcRet.Add(pcApply.m_pcApplicant.m_bSex);
            }
            pcSession.Send(pcRet);
        }

        // uint32 applicant, uint32 accepter (the user), uint32 answer (1 refuse, 2 accept): answers a waiting
        // request; both sides that are online get NotifyApplyFriendList with the answer.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskApplyFriendList)]
        static void OnAskAnswerFriendApply(CSession pcSession, CMsg pcMsg)
        {
            uint un32Applicant = pcMsg.GetUInt32();
            pcMsg.GetUInt32();
            var eOp = (EGameUseroperation)pcMsg.GetUInt32();
            var pcApply = State.m_listFriendApplies.Find(a => a.m_pcApplicant.m_un32UserID == un32Applicant && a.m_pcAccepter == pcSession.m_pcUser
                && a.m_eOp == EGameUseroperation.eGameUseroperation_WaitingForReply);
            if (pcApply == null || (eOp != EGameUseroperation.eGameUseroperation_Refuse && eOp != EGameUseroperation.eGameUseroperation_Consent))
            {
                return;
            }
            pcApply.m_eOp = eOp;
            pcApply.m_un32Time = (uint)Now();
            if (eOp == EGameUseroperation.eGameUseroperation_Consent)
            {
                pcApply.m_pcApplicant.m_setFriends.Add(pcApply.m_pcAccepter);
                pcApply.m_pcAccepter.m_setFriends.Add(pcApply.m_pcApplicant);
            }
            SendApply(pcApply.m_pcApplicant, pcApply, eOp);
            SendApply(pcApply.m_pcAccepter, pcApply, eOp);
        }

        // NotifyApplyFriendList (69): applicant, accepter, op, time, applicant's and accepter's names.
        static void SendApply(CUser pcTo, CFriendApply pcApply, EGameUseroperation eOp)
        {
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyApplyFriendList);
            pcMsg.Add(pcApply.m_pcApplicant.m_un32UserID);
            pcMsg.Add(pcApply.m_pcAccepter.m_un32UserID);
            pcMsg.Add((uint)eOp);
            pcMsg.Add(pcApply.m_un32Time);
            pcMsg.AddStr(pcApply.m_pcApplicant.m_strNickName);
            pcMsg.AddStr(pcApply.m_pcAccepter.m_strNickName);
            pcTo.m_pcSession?.Send(pcMsg);
        }

        // uint32 friend id, uint64 room code: one seated in a friend room with that code invites; the friend, if online,
        // gets InviteForFriendsRoom (64): uint64 code, the inviter's name (accepting joins by the code).
        [OnMsg((int)ERoomRule_CG.eRoomRule_InviteForFriendsRoom)]
        static void OnInviteForFriendsRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser, pcFriend = State.FindUserByID(pcMsg.GetUInt32());
            ulong un64Pwd = pcMsg.GetUInt64();
            if (pcUser?.m_pcRoom == null || pcUser.m_pcRoom.m_n32Pwd == 0 || (ulong)pcUser.m_pcRoom.m_n32Pwd != un64Pwd || pcFriend?.m_pcSession == null)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_InviteForFriendsRoom);
            pcRet.Add(un64Pwd);
            pcRet.AddStr(pcUser.m_strNickName);
            pcFriend.m_pcSession.Send(pcRet);
        }

        // int32 expression no → NotifyGameUserChatExpression (uint32 seat, int32 no) to the table, the sender too.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskChatExpression)]
        static void OnGSAskChatExpression(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat = pcSession.m_pcUser?.Seat;
            if (pcSeat != null)
            {
                CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserChatExpression);
                pcRet.Add(pcSeat.m_un32SeatID);
                pcRet.Add(pcMsg.GetInt32());
                SendToTable(pcSession.m_pcUser.m_pcRoom, pcRet);
            }
        }

        // int32 phrase no, string text → NotifyGameUserChatPhrase (uint32 seat, int32 no, string) to the table.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskChatPhrase)]
        static void OnGSAskChatPhrase(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat = pcSession.m_pcUser?.Seat;
            if (pcSeat != null)
            {
                CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserChatPhrase);
                pcRet.Add(pcSeat.m_un32SeatID);
                pcRet.Add(pcMsg.GetInt32());
                pcRet.AddStr(pcMsg.GetStr());
                SendToTable(pcSession.m_pcUser.m_pcRoom, pcRet);
            }
        }

        // int32 byte length, the samples (floats) → NotifyGameUserSpeek (uint32 seat, uint32 byte length, samples) to
        // the others at the table.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskSpeek)]
        static void OnGSAskSpeek(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat = pcSession.m_pcUser?.Seat;
            if (pcSeat != null)
            {
                CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserSpeek);
                pcRet.Add(pcSeat.m_un32SeatID);
                AddSamples(pcRet, pcMsg);
                SendToTable(pcSession.m_pcUser.m_pcRoom, pcRet, pcSession.m_pcUser);
            }
        }

        static void AddSamples(CMsg pcTo, CMsg pcFrom)
        {
            int n32Bytes = pcFrom.GetInt32();
            pcTo.Add((uint)n32Bytes);
            for (int i = 0; i < n32Bytes / 4; i++)
            {
                pcTo.Add(pcFrom.GetFloat());
            }
        }

        // byte kind, then by kind (uint32 lists as the play panels build them):
        //   Magic: expression, target, count, the others at the table — needs item 16 (spent) or more than 500 gold;
        //   Expression: no, count, the users; Chat: string, no, count, the users; Speek: int32 byte length, samples,
        //   count, the users.
        // NotifyMagicExpression (138) goes to the sender and the users named: Magic (sender, target, expression),
        // Expression (no, sender), Chat (no, sender, string), Speek (sender, byte length, samples).
        [OnMsg((int)EProtocol.eProctocol_AskMagicExpression)]
        static void OnAskMagicExpression(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            var eType = (EGameChatType)pcMsg.GetByte();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyMagicExpression);
            pcRet.Add((byte)eType);
            var listTo = new List<uint> { pcUser.m_un32UserID };
            if (eType == EGameChatType.eGameChatType_Magic)
            {
                uint un32Expression = pcMsg.GetUInt32(), un32Target = pcMsg.GetUInt32();
                pcUser.m_dictItems.TryGetValue((int)EMagicketItemID.EMagicketItemID_Wannengka, out int n32Cards);
                if (n32Cards <= 0 && pcUser.m_n64Gold <= 500)
                {
                    return;
                }
                if (n32Cards > 0)
                {
                    pcUser.m_dictItems[(int)EMagicketItemID.EMagicketItemID_Wannengka] = n32Cards - 1;
                }
                pcRet.Add(pcUser.m_un32UserID);
                pcRet.Add(un32Target);
                pcRet.Add(un32Expression);
                listTo.Add(un32Target);
            }
            else if (eType == EGameChatType.eGameChatType_Speek)
            {
                pcRet.Add(pcUser.m_un32UserID);
                AddSamples(pcRet, pcMsg);
            }
            else
            {
                string strText = eType == EGameChatType.eGameChatType_Chat ? pcMsg.GetStr() : null;
                pcRet.Add(pcMsg.GetUInt32());
                pcRet.Add(pcUser.m_un32UserID);
                if (strText != null)
                {
                    pcRet.AddStr(strText);
                }
            }
            for (uint i = pcMsg.GetUInt32(); i > 0 && pcMsg.GetReadPos() < pcMsg.GetWritePos(); i--)
            {
                listTo.Add(pcMsg.GetUInt32());
            }
            foreach (uint un32UserID in listTo.Distinct())
            {
                State.FindUserByID(un32UserID)?.m_pcSession?.Send(pcRet);
            }
        }
    }
}
