// Stand-in for the game server (not here): the rooms part — gold-room tiers and their player counts, quick start
// (matching, then the entry check), cancel matching, friend rooms created with rules and joined by their 6-digit code,
// the entry check that sends the client into its room (also back into the one it still holds), the friend-room round
// records; and the mahjong game server's side of a room (EMsgToGSSCMJFromGC 1000xx): login, enter/leave, room detail.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common.Logic;
using Framework;
using TotalMJ.Logic;

namespace StandIn.Servers
{
    public static partial class StandInServer
    {
        const int s_n32AskQuickBegin = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQuickBeginGame;
        const int s_n32AskCreateRoom = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCreateGameRoom;
        const int s_n32AskEnterHall = (int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskCheckEnterGameHall;
        /// <summary>The error code the lobby answers with its gold-not-enough offer (Common_MainLogic_FriendTaskMsg OnMsg_NotifyAskFail).</summary>
        public const int s_n32GoldNotEnough = -2097112;
        /// <summary>SMJHuPaiInfo_TotalMJ.FromMsg reads 88 bytes: a tile (5), four ids (16), the score (4), 26 flags,
        /// 3 counts, 16 flags, 4 counts, 2 ids (8), 3 flags and 3 kinds.</summary>
        public const int s_n32HuInfoSize = 88;

        // int32 kind, int32 play way → NotifyGameKindBaseInfo: the tiers of that play way with the players seated in them.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskGameKindBaseInfo)]
        static void OnAskGameKindBaseInfo(CSession pcSession, CMsg pcMsg)
        {
            var eKind = (EGameKindID)pcMsg.GetInt32();
            int n32PlayWayID = pcMsg.GetInt32();
            var listTiers = State.m_dictTemplates.Values.Where(t => t.m_eGameKindID == eKind && t.m_n32PlayWayID == n32PlayWayID).ToList();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGcFromCS_NotifyGameKindBaseInfo);
            pcRet.Add(listTiers.Count);
            pcRet.Add(n32PlayWayID);
            foreach (CGoldTemplate pcTier in listTiers)
            {
                pcRet.Add((int)pcTier.m_un32ID);
                pcRet.Add(State.m_listRooms.Where(r => r.m_un32TemplateID == pcTier.m_un32ID).Sum(r => r.Humans().Count()));
            }
            pcSession.Send(pcRet);
        }

        // int32 kind, uint32 tier, bool leave the current room. NotifyWaitQuickBegin (matching), then after the match
        // delay NotifyQuickBeginWaitResult with the table, which the client takes to the entry check.
        [OnMsg(s_n32AskQuickBegin)]
        static void OnAskQuickBeginGame(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            pcMsg.GetInt32();
            uint un32TemplateID = pcMsg.GetUInt32();
            CGoldTemplate pcTier;
            if (pcUser == null || !State.m_dictTemplates.TryGetValue(un32TemplateID, out pcTier))
            {
                SendAskRet(pcSession, s_n32AskQuickBegin, (int)EErrorCode.eErrorCode_InvalidParam, "房间不存在");
                return;
            }
            LeaveLeftRound(pcSession, pcMsg);
            if (pcUser.m_pcRoom != null)
            {
                SendAskRet(pcSession, s_n32AskQuickBegin, (int)EErrorCode.eErrorCode_PreconditionFail, "您当前已经在房间之中");
                return;
            }
            if (pcUser.m_n64Gold < pcTier.m_n64Low)
            {
                SendAskRet(pcSession, s_n32AskQuickBegin, s_n32GoldNotEnough, "金豆不足");
                return;
            }
            pcUser.m_un32MatchTemplateID = un32TemplateID;
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyWaitQuickBegin);
            pcRet.Add(pcUser.m_un32UserID);
            pcRet.Add((uint)pcTier.m_eGameKindID);
            pcRet.Add(un32TemplateID);
            pcSession.Send(pcRet);
            StandInState pcState = State;
            Task.Delay(State.m_n32MatchDelayMs).ContinueWith(_ =>
            {
                lock (s_pcLock)
                {
                    if (pcState == State)
                    {
                        Match(pcUser, pcTier);
                    }
                }
            }).ContinueWith(t => Log("match failed: " + t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        // Asked once the client has left its table (leaving a round begun, it goes to the lobby without a word to
        // the game server): the seat is played for it from now on, so a gold round it left ends first and frees it.
        static void LeaveLeftRound(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            OnGSAskLogout(pcSession, pcMsg);
            if (pcUser.m_pcRoom != null && pcUser.m_pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && !pcUser.m_pcRoom.Started)
            {
                LeaveRoom(pcUser);
            }
        }

        // A match makes a new table of the tier, seats the user and fills the other seats with stand-in players.
        static void Match(CUser pcUser, CGoldTemplate pcTier)
        {
            if (pcUser.m_un32MatchTemplateID != pcTier.m_un32ID)
            {
                return;
            }
            pcUser.m_un32MatchTemplateID = 0;
            if (!pcUser.Online || pcUser.m_pcRoom != null)
            {
                return;
            }
            CRoom pcRoom = State.AddRoom(pcTier.m_eGameKindID, ERoomKindID.eRoomKindID_Gold, pcTier.m_n32PlayerNum);
            pcRoom.m_un32TemplateID = pcTier.m_un32ID;
            pcRoom.m_n32PlayWayID = pcTier.m_n32PlayWayID;
            pcRoom.m_un32BaseBet = (uint)pcTier.m_n32DiFen;
            pcRoom.m_arrbRule = GoldRule(pcTier);
            State.Sit(pcUser, pcRoom);
            State.FillWithRobots(pcRoom, pcTier.m_n64Low * 2 + pcTier.m_n32DiFen * 100);
            Log("user " + pcUser.m_un32UserID + " matched to room " + pcRoom.m_un64RoomID + " (tier " + pcTier.m_un32ID + ")");
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyQuickBeginWaitResult);
            pcRet.Add(pcUser.m_un32UserID);
            pcRet.Add(pcRoom.m_un32GameServerID);
            pcRet.Add(pcRoom.m_un64RoomID);
            pcRet.Add(pcRoom.m_n32Pwd);
            pcRet.Add((int)pcRoom.m_eGameKindID);
            pcRet.Add(pcUser.Seat.m_un32SeatID);
            pcUser.m_pcSession.Send(pcRet);
        }

        // A gold room's rule dump: a TotalMJ rule in the order PostMsgToCS_AskCreateGameRoom writes it, all options off
        // but the tier's play way, its player number and base score.
        public static byte[] GoldRule(CGoldTemplate pcTier)
        {
            var pcDump = new CMsg(256);
            foreach (int n32 in new[] { (int)pcTier.m_eGameKindID, pcTier.m_n32PlayWayID, 0, pcTier.m_n32PlayerNum, 0, 0, 0 })
            {
                pcDump.Add(n32);
            }
            pcDump.Add(new byte[16 + 9 * 4 + 3 + 3 * 4 + 10], 0, 16 + 9 * 4 + 3 + 3 * 4 + 10);
            pcDump.Add(pcTier.m_n32DiFen);
            pcDump.Add(new byte[4 * 4 + 4], 0, 4 * 4 + 4);
            return Body(pcDump);
        }

        static byte[] Body(CMsg pcMsg)
        {
            var arrb = new byte[pcMsg.GetWritePos() - CMsg.s_n32MsgHeaderSize];
            Array.Copy(pcMsg.GetMemBuffer(), CMsg.s_n32MsgHeaderSize, arrb, 0, arrb.Length);
            return arrb;
        }

        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_CancelWaitQuickBeginGame)]
        static void OnCancelWaitQuickBeginGame(CSession pcSession, CMsg pcMsg)
        {
            if (pcSession.m_pcUser != null)
            {
                pcSession.m_pcUser.m_un32MatchTemplateID = 0;
            }
        }

        // The rule dump (kind, play way, pay way, players, ...; Common_MainLogic_PlazaPostMsg PostMsgToCS_AskCreateGameRoom). The room
        // holds it as sent; AskCreateRoomRet gives its code, which the client then enters with AskCheckEnterGameHall.
        [OnMsg(s_n32AskCreateRoom)]
        static void OnAskCreateGameRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            byte[] arrbRule = Body(pcMsg);
            var eKind = (EGameKindID)pcMsg.GetInt32();
            if (pcUser == null || eKind != EGameKindID.eGameKindID_TotalMJ)
            {
                SendAskRet(pcSession, s_n32AskCreateRoom, (int)EErrorCode.eErrorCode_InvalidParam, "该玩法暂未开放");
                return;
            }
            if (pcUser.m_pcRoom?.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
            {
                LeaveLeftRound(pcSession, pcMsg);
            }
            if (pcUser.m_pcRoom != null)
            {
                SendAskRet(pcSession, s_n32AskCreateRoom, (int)EErrorCode.eErrorCode_PreconditionFail, "您当前已经在房间之中");
                return;
            }
            pcMsg.SetReadPos(CMsg.s_n32MsgHeaderSize);
            var pcRule = new CGameKindRule_TotalMJ();
            pcRule.FromMsg(pcMsg);
            if (pcRule.un32PlayerNum < 2 || pcRule.un32PlayerNum > 4)
            {
                SendAskRet(pcSession, s_n32AskCreateRoom, (int)EErrorCode.eErrorCode_InvalidParam, "游戏人数不对");
                return;
            }
            CRoom pcRoom = State.AddRoom(eKind, ERoomKindID.eRoomKindID_Friend, (int)pcRule.un32PlayerNum);
            pcRoom.m_arrbRule = arrbRule;
            pcRoom.m_pcRule = pcRule;
            pcRoom.m_n32PlayWayID = pcRule.n32GamePlayWayID;
            pcRoom.m_un32OwnerID = pcUser.m_un32UserID;
            pcRoom.m_un32BaseBet = (uint)Math.Max(1, pcRule.n32DiFen);
            Log("user " + pcUser.m_un32UserID + " created room " + pcRoom.m_un64RoomID + " code " + pcRoom.m_n32Pwd);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskCreateRoomRet);
            pcRet.Add((int)eKind);
            pcRet.Add(pcRoom.m_un32GameServerID);
            pcRet.Add(pcRoom.m_n32Pwd);
            pcRet.Add(pcRoom.m_un64RoomID);
            pcRet.Add(0u);
            pcSession.Send(pcRet);
        }

        // int32 kind, uint32 GS, uint64 room, int32 code, uint32 seat. The room is found by id (with its code, as the
        // client keeps it) or, with id 0, by its code; the user gets (or keeps) a seat, then AskCheckEnterGameHallRet.
        [OnMsg(s_n32AskEnterHall)]
        static void OnAskCheckEnterGameHall(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            pcMsg.GetInt32();
            pcMsg.GetUInt32();
            ulong un64RoomID = pcMsg.GetUInt64();
            int n32Pwd = pcMsg.GetInt32();
            uint un32SeatID = pcMsg.GetUInt32();
            CRoom pcRoom = un64RoomID != 0 ? State.FindRoom(un64RoomID) : State.FindRoomByPwd(n32Pwd);
            if (pcUser == null || pcRoom == null || pcRoom.m_n32Pwd != n32Pwd && n32Pwd != 0)
            {
                SendAskRet(pcSession, s_n32AskEnterHall, (int)EErrorCode.eErrorCode_PreconditionFail, "找不到当前房间!");
                return;
            }
            if (pcUser.m_pcRoom?.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && pcUser.m_pcRoom != pcRoom)
            {
                LeaveLeftRound(pcSession, pcMsg);
            }
            if (pcUser.m_pcRoom != null && pcUser.m_pcRoom != pcRoom)
            {
                SendAskRet(pcSession, s_n32AskEnterHall, (int)EErrorCode.eErrorCode_PreconditionFail, "您当前已经在房间之中");
                return;
            }
            if (!State.Sit(pcUser, pcRoom, un32SeatID))
            {
                SendAskRet(pcSession, s_n32AskEnterHall, (int)EErrorCode.eErrorCode_PreconditionFail, "房间人数已满");
                return;
            }
            pcUser.m_bInGameServer = false;
            // The kinds this server hosts, by name: the entry check answer is taken only for a kind listed here.
            CMsg pcKinds = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGamePlazaInfo);
            pcKinds.Add(2u);
            foreach (var kv in new[] { (EGameKindID.eGameKindID_TotalMJ, "TotalMJ"), (EGameKindID.eGameKindID_DDZ, "Poker") })
            {
                pcKinds.Add((int)kv.Item1);
                pcKinds.AddStr(kv.Item2);
                pcKinds.AddStr("");
            }
            pcSession.Send(pcKinds);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskCheckEnterGameHallRet);
            pcRet.Add((int)pcRoom.m_eGameKindID);
            pcRet.Add(pcRoom.m_un32GameServerID);
            pcRet.Add(pcRoom.m_un64RoomID);
            pcRet.Add(pcRoom.m_n32Pwd);
            pcRet.Add(0);
            pcRet.Add(pcRoom.m_un32TemplateID);
            pcRet.Add((int)pcUser.Seat.m_un32SeatID);
            pcSession.Send(pcRet);
        }

        // NotifyGameRoundRecord: the user's friend-room round records, newest first.
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskQueryGameRoundRecord)]
        static void OnAskQueryGameRoundRecord(CSession pcSession, CMsg pcMsg)
        {
            if (pcSession.m_pcUser == null)
            {
                return;
            }
            var listRecords = pcSession.m_pcUser.m_listRoundRecords;
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyGameRoundRecord);
            pcRet.Add((uint)listRecords.Count);
            for (int i = listRecords.Count - 1; i >= 0; i--)
            {
                pcRet.Add(listRecords[i].m_n64RecordID);
                pcRet.Add(listRecords[i].m_un32LogTime);
                foreach (CRecordSeat pcSeat in listRecords[i].m_arrSeats)
                {
                    pcRet.Add(pcSeat.m_un32SeatID);
                    pcRet.Add(pcSeat.m_un32UserID);
                    pcRet.Add(pcSeat.m_n64GoldChanged);
                    pcRet.Add(pcSeat.m_n32ScoreChanged);
                    pcRet.Add(pcSeat.m_un32HuPaiNum);
                    pcRet.AddStr(pcSeat.m_strNickName);
                }
                pcRet.Add(listRecords[i].m_listHand.Count);
                foreach (CTile pcTile in listRecords[i].m_listHand)
                {
                    pcRet.Add(pcTile.m_bNO);
                    pcRet.Add(pcTile.m_bRealCardID);
                    pcRet.Add(pcTile.m_bState);
                }
            }
            pcSession.Send(pcRet);
        }

        /// <summary>The current position of NotifyCSUserInfo (kind, GS, room, code, tier, seat): the room the user holds.</summary>
        public static void AddCurPos(CMsg pcMsg, CUser pcUser)
        {
            CRoom pcRoom = pcUser.m_pcRoom;
            pcMsg.Add(pcRoom == null ? 0u : (uint)pcRoom.m_eGameKindID);
            pcMsg.Add(pcRoom == null ? 0u : pcRoom.m_un32GameServerID);
            pcMsg.Add(pcRoom == null ? 0ul : pcRoom.m_un64RoomID);
            pcMsg.Add(pcRoom == null ? 0 : pcRoom.m_n32Pwd);
            pcMsg.Add(pcRoom == null ? 0u : pcRoom.m_un32TemplateID);
            pcMsg.Add(pcRoom == null ? 0u : pcUser.Seat.m_un32SeatID);
        }

        // ---- The mahjong game server (same socket, ids EMsgToGSSCMJFromGC / EMsgToGCMJFromGS) ----

        internal static CMsg NewMsg(EMsgToGCMJFromGS eID)
        {
            var pcMsg = new CMsg(512);
            pcMsg.SetProtocalID((int)eID);
            return pcMsg;
        }

        static void SendMJAskRet(CSession pcSession, EMsgToGSSCMJFromGC eAskID, int n32ErrorCode, string strMsg)
        {
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCFromGS_AskRet);
            pcMsg.Add((int)eAskID);
            pcMsg.Add(n32ErrorCode);
            pcMsg.AddStr(strMsg);
            pcSession.Send(pcMsg);
        }

        /// <summary>Sends to every human of the room whose client is in the game server (but pcExcept).</summary>
        public static void SendToTable(CRoom pcRoom, CMsg pcMsg, CUser pcExcept = null)
        {
            RecordMj(pcRoom, pcMsg);
            foreach (CUser pcUser in pcRoom.Humans())
            {
                if (pcUser != pcExcept && pcUser.Online && pcUser.m_bInGameServer)
                {
                    pcUser.m_pcSession.Send(pcMsg);
                }
            }
        }

        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_HeartBeat)]
        static void OnGSHeartBeat(CSession pcSession, CMsg pcMsg)
        {
        }

        // uint32 GS, uint32 user, int32 verify code (the one of the lobby login) → NotifyGameHallBaseInfo.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_AskLogin)]
        static void OnGSAskLogin(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            pcMsg.GetUInt32();
            uint un32UserID = pcMsg.GetUInt32();
            int n32VerifyCode = pcMsg.GetInt32();
            if (pcUser == null || pcUser.m_un32UserID != un32UserID || pcUser.m_n32VerifyCode != n32VerifyCode)
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSFromGC_AskLogin, (int)EErrorCode.eErrorCode_PreconditionFail, "登录游戏服务器失败");
                return;
            }
            pcUser.m_bInGameServer = true;
            // Light and hall music: file path length, then the URL as a string (none here).
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameHallBaseInfo);
            pcRet.Add(0u);
            pcRet.AddStr("");
            pcRet.Add(0u);
            pcRet.AddStr("");
            pcSession.Send(pcRet);
        }

        // A round begun goes on with the user's seat played for it (what the room waits for from it at once).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_AskLogout)]
        static void OnGSAskLogout(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcSession.m_pcUser != null)
            {
                pcSession.m_pcUser.m_bInGameServer = false;
            }
            if (pcTable != null)
            {
                PlayFor(pcTable, pcSeat);
            }
        }

        // uint64 room, int32 code, uint32 seat: the room the entry check seated the user in → its detail to the user,
        // the user's arrival to the others at the table. Anything else: AskRet, and the client goes back to the lobby.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEnterGameRoom)]
        static void OnGSAskEnterGameRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            ulong un64RoomID = pcMsg.GetUInt64();
            int n32Pwd = pcMsg.GetInt32();
            CRoom pcRoom = pcUser?.m_pcRoom;
            if (pcRoom == null || !pcUser.m_bInGameServer || (un64RoomID != 0 ? pcRoom.m_un64RoomID != un64RoomID : pcRoom.m_n32Pwd != n32Pwd))
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEnterGameRoom, (int)EErrorCode.eErrorCode_GameRoomNotFound, "找不到当前房间!");
                return;
            }
            pcSession.Send(RoomDetail(pcRoom));
            SendToTable(pcRoom, UserEnters(pcRoom, pcUser.Seat), pcUser);
        }

        // int32 kind, uint32 tier (the next table's, when changing table). The seat is given up unless a round has begun
        // (then the user keeps it and may come back); the others at the table see the user leave.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskLeaveGameRoom)]
        static void OnGSAskLeaveGameRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser?.m_pcRoom != null && !pcUser.m_pcRoom.Started)
            {
                LeaveRoom(pcUser);
            }
        }

        public static void LeaveRoom(CUser pcUser)
        {
            CRoom pcRoom = pcUser.m_pcRoom;
            uint un32SeatID = pcUser.Seat.m_un32SeatID;
            State.Stand(pcUser);
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserLeaveGameRoom);
            pcMsg.Add(un32SeatID);
            pcMsg.Add(pcUser.m_un32UserID);
            SendToTable(pcRoom, pcMsg);
        }

        /// <summary>NotifyGameUserEnterGameRoom (100005) for the user at the seat.</summary>
        public static CMsg UserEnters(CRoom pcRoom, CSeat pcSeat)
        {
            CUser pcUser = pcSeat.m_pcUser;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEnterGameRoom);
            pcMsg.Add(pcRoom.m_un64RoomID);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add(pcUser.m_un32UserID);
            pcMsg.Add(pcUser.m_bSex);
            pcMsg.Add(pcUser.m_un32HeadID);
            pcMsg.Add((uint)pcUser.m_ePlatform);
            foreach (string strText in new[] { pcUser.m_strName, pcUser.m_strPhone, pcUser.m_strWeiXinID, pcUser.m_strQQID, pcUser.m_strNickName, pcUser.m_strHeadUrl })
            {
                pcMsg.AddStr(strText);
            }
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add((long)pcUser.m_n32Score);
            pcMsg.Add(pcUser.m_n64Gold);
            pcMsg.Add((int)pcUser.m_un32Diamond);
            pcMsg.Add(0);
            pcMsg.Add(0);
            pcMsg.Add(0);
            return pcMsg;
        }

        /// <summary>NotifyGameRoomDetailInfo (100007), in the order TotalMJ_MainLogic.OnMsg_NotifyGameRoomDetailInfo reads
        /// it: the room, its rule dump as held, and each taken seat with its user, hand and discards. The operation tips
        /// of a seat, the hu and account records go out empty.</summary>
        public static CMsg RoomDetail(CRoom pcRoom)
        {
            CGoldTemplate pcTier;
            State.m_dictTemplates.TryGetValue(pcRoom.m_un32TemplateID, out pcTier);
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomDetailInfo);
            pcMsg.Add(pcRoom.m_un64RoomID);
            pcMsg.Add((int)pcRoom.m_eState);
            pcMsg.Add((int)pcRoom.m_eRoomKindID);
            pcMsg.Add(pcRoom.m_n32PlayWayID);
            pcMsg.Add(pcRoom.m_un32TemplateID);
            pcMsg.Add(15);
            pcMsg.Add((int)pcRoom.m_un32OwnerID);
            pcMsg.Add(pcRoom.m_n32Pwd);
            pcMsg.Add(pcRoom.m_un32CreateTime);
            pcMsg.Add(pcRoom.m_un32GameRoundNum);
            pcMsg.Add(pcRoom.m_un32GameCircleNum);
            pcMsg.Add(0u);
            pcMsg.Add(0u);
            pcMsg.Add(pcRoom.m_arrbRule, 0, pcRoom.m_arrbRule.Length);
            pcMsg.Add((int)pcRoom.m_un32BankerSeatID);
            pcMsg.Add(pcRoom.m_bDice1);
            pcMsg.Add(pcRoom.m_bDice2);
            pcMsg.Add((byte)0);
            pcMsg.Add((byte)0);
            pcMsg.Add((int)(pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold ? EGameRoomBetKind.eGameRoomBetKind_Gold : EGameRoomBetKind.eGameRoomBetKind_Score));
            pcMsg.Add(pcRoom.m_un32BaseBet);
            pcMsg.Add(pcTier == null ? 0u : (uint)pcTier.m_n64Low);
            pcMsg.Add(pcTier == null ? 0u : (uint)pcTier.m_n64High);
            pcMsg.Add(pcRoom.m_bLaiZiCardID);
            pcMsg.Add(new byte[4], 0, 4);
            CSeat[] arrTaken = Array.FindAll(pcRoom.m_arrSeats, s => s.m_pcUser != null);
            pcMsg.Add((uint)arrTaken.Length);
            foreach (CSeat pcSeat in arrTaken)
            {
                CUser pcUser = pcSeat.m_pcUser;
                pcMsg.Add(pcSeat.m_un32SeatID);
                pcMsg.Add(0u);
                pcMsg.Add(0u);
                foreach (bool b in new[] { pcUser.m_bRobot || pcUser.Online, pcSeat.m_bTuoGuan, pcSeat.m_bHuPai, pcSeat.m_bTingPai, false, false, pcSeat.m_bBankrupt })
                {
                    pcMsg.Add(b);
                }
                pcMsg.Add(0);
                pcMsg.Add(new byte[6], 0, 6);
                pcMsg.Add((int)pcSeat.m_eState);
                pcMsg.Add(pcSeat.m_bQueCate);
                pcMsg.Add(0);
                // Eat tip (4 bytes, seat, flag), peng tip (4 bytes, seat, 3 flags), no gang tips, hu tip, no ting list,
                // pending operation (kind, seat, 5 bytes).
                pcMsg.Add(new byte[9 + 11 + 1 + s_n32HuInfoSize + 1 + 13], 0, 9 + 11 + 1 + s_n32HuInfoSize + 1 + 13);
                pcMsg.Add(pcUser.m_un32UserID);
                pcMsg.Add(pcUser.m_un32HeadID);
                foreach (string strText in new[] { pcUser.m_strName, pcUser.m_strPhone, pcUser.m_strWeiXinID, pcUser.m_strQQID })
                {
                    pcMsg.AddStr(strText);
                }
                pcMsg.Add((int)pcUser.m_ePlatform);
                pcMsg.AddStr(pcUser.m_strNickName);
                pcMsg.AddStr(pcUser.m_strHeadUrl);
                pcMsg.Add(pcUser.m_bSex);
                pcMsg.Add((long)pcUser.m_n32Score);
                pcMsg.Add(pcUser.m_n64Gold);
                pcMsg.Add((int)pcUser.m_un32Diamond);
                pcMsg.Add(0);
                pcMsg.Add(0);
                pcMsg.Add(0);
                foreach (var listTiles in new[] { pcSeat.m_listHand, pcSeat.m_listOut })
                {
                    pcMsg.Add((byte)listTiles.Count);
                    foreach (CTile pcTile in listTiles)
                    {
                        pcMsg.Add(pcTile.m_bNO);
                        pcMsg.Add(pcTile.m_bRealCardID);
                        pcMsg.Add(pcTile.m_bWorkCardID);
                        pcMsg.Add(pcTile.m_bState);
                        pcMsg.Add(pcTile.m_bPaiXinNO);
                    }
                }
            }
            pcMsg.Add((byte)0);
            pcMsg.Add((byte)0);
            return pcMsg;
        }
    }
}
