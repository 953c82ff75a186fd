// Stand-in for the game server's club ("亲友圈"/teahouse) service (not here): clubs with their members and
// positions, join applications, floors of eight tables with a rule each, seats, club room cards and their log,
// and the records of the games played, answered with the replies EMsgToGCFromCS 108-132 carry.
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;

namespace StandIn.Servers
{
    public class CClubApply
    {
        public CClub m_pcClub;
        public CUser m_pcUser;
        public uint m_un32Time;
        public EClubApplicationType m_eState = EClubApplicationType.eClubApplicationType_WaitFor;
    }

    /// <summary>A floor: eight tables (room numbers (floor - 1) * 8 + 1 ..), each with its rule (the TotalMJ rule as
    /// the client writes it) and, once someone sits there, its club room of the game server (RoomState).</summary>
    public class CClubFloor
    {
        public readonly byte[][] m_arrRules = new byte[8][];
        public readonly CRoom[] m_arrRooms = new CRoom[8];

        /// <summary>Who sits at the table's seat (1..4), if anyone.</summary>
        public CUser Seated(int n32Table, int n32Seat)
        {
            CRoom pcRoom = m_arrRooms[n32Table];
            return pcRoom == null || n32Seat > pcRoom.m_arrSeats.Length || !StandInServer.State.m_listRooms.Contains(pcRoom) ? null : pcRoom.m_arrSeats[n32Seat - 1].m_pcUser;
        }
    }

    /// <summary>A game played at a club table: when, which table, the room cards it took, each player's score.</summary>
    public class CClubRecord
    {
        public uint m_un32Time, m_un32RoomNo;
        public int m_n32Cards;
        public readonly List<KeyValuePair<CUser, int>> m_listScores = new List<KeyValuePair<CUser, int>>();
        public int Floor => (int)(m_un32RoomNo - 1) / 8 + 1;
    }

    public class CClubCardLog
    {
        public uint m_un32Time;
        public EClueGameRoomCardChangeType m_eType;
        public int m_n32Num;
        public CUser m_pcUser;
    }

    public class CClub
    {
        public int m_n32ID, m_n32Pwd, m_n32RoomCard;
        public string m_strName = "亲友圈", m_strDescribe = "";
        public CUser m_pcOwner;
        public ulong m_un64CreateTime = (ulong)StandInServer.Now();
        public bool m_bShowRecommend, m_bViewMembers, m_bViewRecord, m_bViewRanking;
        public readonly Dictionary<CUser, EClubMemberPosition> m_dictMembers = new Dictionary<CUser, EClubMemberPosition>();
        public readonly List<CClubFloor> m_listFloors = new List<CClubFloor>();
        public readonly List<CClubCardLog> m_listCardLogs = new List<CClubCardLog>();
        public readonly List<CClubRecord> m_listRecords = new List<CClubRecord>();

        public EClubMemberPosition PositionOf(CUser pcUser)
        {
            EClubMemberPosition ePos;
            return pcUser != null && m_dictMembers.TryGetValue(pcUser, out ePos) ? ePos : EClubMemberPosition.eClubMemberPosition_None;
        }

        public bool Manages(CUser pcUser) => PositionOf(pcUser) == EClubMemberPosition.eClubMemberPosition_Owner || PositionOf(pcUser) == EClubMemberPosition.eClubMemberPosition_Manager;

        /// <summary>The online members looking at the club (in its teahouse).</summary>
        public IEnumerable<CUser> Viewers => m_dictMembers.Keys.Where(u => u.Online && u.m_pcInClub == this).ToList();

        public CClubFloor AddFloor(byte[] arrbRule)
        {
            var pcFloor = new CClubFloor();
            for (int i = 0; i < 8; i++)
            {
                pcFloor.m_arrRules[i] = arrbRule;
            }
            m_listFloors.Add(pcFloor);
            return pcFloor;
        }
    }

    public partial class CUser
    {
        /// <summary>The club whose teahouse the user is in, and the floor there.</summary>
        public CClub m_pcInClub;
        public int m_n32InFloor;
        /// <summary>The club whose floor rules (120) the client holds since its last club view (110), which drops them: it
        /// asks them again and takes a table's rule change (119) only on top of them.</summary>
        public CClub m_pcRulesClub;
        /// <summary>The last login, for the club's login status.</summary>
        public uint m_un32LoginTime = (uint)StandInServer.Now();
    }

    public partial class StandInState
    {
        public readonly List<CClub> m_listClubs = new List<CClub>();
        public readonly List<CClubApply> m_listClubApplies = new List<CClubApply>();
        int m_n32NextClubID = 1;

        /// <summary>A new club owned by the user, with one floor whose tables all have the rule.</summary>
        public CClub AddClub(CUser pcOwner, byte[] arrbRule)
        {
            var pcClub = new CClub { m_n32ID = m_n32NextClubID++, m_pcOwner = pcOwner };
            do
            {
                pcClub.m_n32Pwd = int.Parse(NewCode(6));
            }
            while (m_listClubs.Exists(c => c.m_n32Pwd == pcClub.m_n32Pwd));
            pcClub.m_dictMembers[pcOwner] = EClubMemberPosition.eClubMemberPosition_Owner;
            pcClub.AddFloor(arrbRule);
            m_listClubs.Add(pcClub);
            return pcClub;
        }
    }

    public static partial class StandInServer
    {
        const int s_n32RuleSize = 129;
        const string s_strNoRight = "您没有权限进行此操作";

        static void Refuse(CSession pcSession, int n32AskID, string strText)
        {
            SendAskRet(pcSession, n32AskID, (int)EErrorCode.eErrorCode_PreconditionFail, strText);
        }

        // A rule as the client writes it (the rest of the message): the TotalMJ kind with its 129 bytes, or null.
        static byte[] ReadRule(CMsg pcMsg)
        {
            if (pcMsg.GetWritePos() - pcMsg.GetReadPos() != s_n32RuleSize)
            {
                return null;
            }
            var arrbRule = new byte[s_n32RuleSize];
            pcMsg.GetBytesArray(arrbRule, s_n32RuleSize);
            return BitConverter.ToInt32(arrbRule, 0) == (int)EGameKindID.eGameKindID_TotalMJ ? arrbRule : null;
        }

        static int RuleField(byte[] arrbRule, int n32Index) => BitConverter.ToInt32(arrbRule, n32Index * 4);

        // NotifyGameUserClubList (109): byte count, then each club: owner id, nickname, head id, head URL, club id,
        // club number, name, the user's position, description.
        static void SendClubList(CUser pcUser)
        {
            List<CClub> listClubs = State.m_listClubs.FindAll(c => c.m_dictMembers.ContainsKey(pcUser));
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToCSFromGC_NotifyGameUserClubList);
            pcMsg.Add((byte)listClubs.Count);
            foreach (CClub pcClub in listClubs)
            {
                pcMsg.Add(pcClub.m_pcOwner.m_un32UserID);
                pcMsg.AddStr(pcClub.m_pcOwner.m_strNickName);
                pcMsg.Add(pcClub.m_pcOwner.m_un32HeadID);
                pcMsg.AddStr(pcClub.m_pcOwner.m_strHeadUrl);
                pcMsg.Add(pcClub.m_n32ID);
                pcMsg.Add(pcClub.m_n32Pwd);
                pcMsg.AddStr(pcClub.m_strName);
                pcMsg.Add((int)pcClub.PositionOf(pcUser));
                pcMsg.AddStr(pcClub.m_strDescribe);
            }
            pcUser.m_pcSession?.Send(pcMsg);
        }

        // NotifyMyClubApplicationRecord (113): int count, then each: time, state, club id, number, name, owner id,
        // owner head id and URL.
        static void SendApplications(CUser pcUser)
        {
            List<CClubApply> listApplies = State.m_listClubApplies.FindAll(a => a.m_pcUser == pcUser);
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyMyClubApplicationRecord);
            pcMsg.Add(listApplies.Count);
            foreach (CClubApply pcApply in listApplies)
            {
                pcMsg.Add(pcApply.m_un32Time);
                pcMsg.Add((int)pcApply.m_eState);
                pcMsg.Add(pcApply.m_pcClub.m_n32ID);
                pcMsg.Add(pcApply.m_pcClub.m_n32Pwd);
                pcMsg.AddStr(pcApply.m_pcClub.m_strName);
                pcMsg.Add(pcApply.m_pcClub.m_pcOwner.m_un32UserID);
                pcMsg.Add(pcApply.m_pcClub.m_pcOwner.m_un32HeadID);
                pcMsg.AddStr(pcApply.m_pcClub.m_pcOwner.m_strHeadUrl);
            }
            pcUser.m_pcSession?.Send(pcMsg);
        }

        // NotifyClubInfo (110) then NotifyClubFloorInfo (111) for the club and floor the user is in: the client takes
        // the club anew from 110 and asks the floor's rules again on 111.
        static void SendClubView(CUser pcUser)
        {
            CClub pcClub = pcUser.m_pcInClub;
            CUser pcOwner = pcClub.m_pcOwner;
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubInfo);
            pcMsg.Add(pcClub.m_n32ID);
            pcMsg.Add(pcClub.m_listFloors.Count);
            pcMsg.Add(pcOwner.m_un32UserID);
            pcMsg.Add(pcClub.m_n32Pwd);
            pcMsg.Add(pcClub.m_un64CreateTime);
            pcMsg.Add(pcClub.m_n32RoomCard);
            pcMsg.Add(pcClub.m_dictMembers.Count);
            pcMsg.Add(pcClub.m_bShowRecommend);
            pcMsg.Add(pcClub.m_bViewMembers);
            pcMsg.Add(pcClub.m_bViewRecord);
            pcMsg.Add(pcClub.m_bViewRanking);
            pcMsg.AddStr(pcClub.m_strName);
            pcMsg.AddStr(pcClub.m_strDescribe);
            pcMsg.AddStr(pcOwner.m_strNickName);
            pcMsg.Add(pcOwner.m_un32HeadID);
            pcMsg.AddStr(pcOwner.m_strHeadUrl);
            pcMsg.Add((int)pcClub.PositionOf(pcUser));
            pcMsg.Add(pcUser.m_n32InFloor);
            pcMsg.Add(0);
            foreach (CClubFloor pcFloor in pcClub.m_listFloors)
            {
                pcMsg.Add(RuleField(pcFloor.m_arrRules[0], 0));
                pcMsg.Add(RuleField(pcFloor.m_arrRules[0], 1));
            }
            pcUser.m_pcSession?.Send(pcMsg);
            pcUser.m_pcRulesClub = null;

            // 111: club id, floor, kind, play way, table count, then each table: room number, room id, password,
            // playing, seat count and the seats taken (seat id, name, sex, user id, and an unused int and string).
            CClubFloor pcCur = pcClub.m_listFloors[pcUser.m_n32InFloor - 1];
            pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubFloorInfo);
            pcMsg.Add((uint)pcClub.m_n32ID);
            pcMsg.Add((uint)pcUser.m_n32InFloor);
            pcMsg.Add(RuleField(pcCur.m_arrRules[0], 0));
            pcMsg.Add(RuleField(pcCur.m_arrRules[0], 1));
            pcMsg.Add(8u);
            for (int i = 0; i < 8; i++)
            {
                CRoom pcRoom = pcCur.m_arrRooms[i];
                var listSeats = Enumerable.Range(1, 4).Where(s => pcCur.Seated(i, s) != null).ToList();
                pcMsg.Add((uint)((pcUser.m_n32InFloor - 1) * 8 + i + 1));
                pcMsg.Add(listSeats.Count == 0 ? 0ul : pcRoom.m_un64RoomID);
                pcMsg.Add(listSeats.Count == 0 ? 0 : pcRoom.m_n32Pwd);
                pcMsg.Add(listSeats.Count > 0 && pcRoom.Started);
                pcMsg.Add((uint)listSeats.Count);
                foreach (int s in listSeats)
                {
                    CUser pcSeated = pcCur.Seated(i, s);
                    pcMsg.Add((uint)s);
                    pcMsg.AddStr(pcSeated.m_strNickName);
                    pcMsg.Add(pcSeated.m_bSex);
                    pcMsg.Add(pcSeated.m_un32UserID);
                    pcMsg.Add(0u);
                    pcMsg.AddStr("");
                }
            }
            pcUser.m_pcSession?.Send(pcMsg);
        }

        // The club's look changed: everyone in its teahouse gets it again.
        static void SendClubViews(CClub pcClub)
        {
            foreach (CUser pcViewer in pcClub.Viewers)
            {
                SendClubView(pcViewer);
            }
        }

        static void ToViewers(CClub pcClub, CMsg pcMsg)
        {
            foreach (CUser pcViewer in pcClub.Viewers)
            {
                pcViewer.m_pcSession.Send(pcMsg);
            }
        }

        // Out of the club's teahouse, as the client learns from its user info (the plaza state closes the panels).
        static void LeaveClubView(CUser pcUser)
        {
            pcUser.m_pcInClub = null;
            if (pcUser.Online)
            {
                SendUserInfo(pcUser.m_pcSession, pcUser);
            }
        }

        /// <summary>At login (AccountHandlers' LogIn, before the user info): the operator's rules — a tester account of the
        /// settings is told so, a login after the settings' days away earns the comeback reward, a new user gets the
        /// operator's mail; the time kept, and the user is in no teahouse.</summary>
        static void ClubLogIn(CUser pcUser)
        {
            pcUser.m_eCate = State.m_setTesters.Contains(pcUser.m_strName) ? EGameUserCate.eGameUserCate_Tester : EGameUserCate.eGameUserCate_Player;
            pcUser.m_bReturnAward |= pcUser.m_n32LoginNum > 1 && Now() - pcUser.m_un32LoginTime >= State.m_n32ReturnAwardDays * 86400L;
            if (pcUser.m_n32LoginNum == 1)
            {
                State.m_listWelcomeMails.ForEach(m => State.AddMail(pcUser, m.Item1, m.Item2, m.Item3));
            }
            pcUser.m_un32LoginTime = (uint)Now();
            pcUser.m_pcInClub = null;
        }

        static CClub FindClub(int n32ID) => State.m_listClubs.Find(c => c.m_n32ID == n32ID);

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMyClubList)]
        static void OnAskMyClubList(CSession pcSession, CMsg pcMsg)
        {
            SendClubList(pcSession.m_pcUser);
        }

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMyClubApplicationRecord)]
        static void OnAskMyClubApplicationRecord(CSession pcSession, CMsg pcMsg)
        {
            SendApplications(pcSession.m_pcUser);
        }

        // string club number. AskRet 96 with code 0 means sent (the client words both answers itself).
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskJoinClub)]
        static void OnAskJoinClub(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Pwd;
            CClub pcClub = int.TryParse(pcMsg.GetStr(), out n32Pwd) ? State.m_listClubs.Find(c => c.m_n32Pwd == n32Pwd) : null;
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskJoinClub;
            if (pcClub == null || pcClub.m_dictMembers.ContainsKey(pcUser))
            {
                Refuse(pcSession, n32AskID, pcClub == null ? "亲友圈不存在" : "你已是该亲友圈成员");
                return;
            }
            if (!State.m_listClubApplies.Exists(a => a.m_pcClub == pcClub && a.m_pcUser == pcUser && a.m_eState == EClubApplicationType.eClubApplicationType_WaitFor))
            {
                State.m_listClubApplies.Add(new CClubApply { m_pcClub = pcClub, m_pcUser = pcUser, m_un32Time = (uint)Now() });
            }
            SendAskRet(pcSession, n32AskID, 0, "");
        }

        // The rule of the first floor: a new club owned by the user, who is then in its teahouse.
        [OnMsg((int)EShopMallProtocal.eShopMallProtocal_AskCreateClub)]
        static void OnAskCreateClub(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            byte[] arrbRule = ReadRule(pcMsg);
            if (arrbRule == null || pcUser.m_n32RoomCard < 1000)
            {
                Refuse(pcSession, (int)EShopMallProtocal.eShopMallProtocal_AskCreateClub, arrbRule == null ? "请选择麻将玩法" : "您当前玉米不足1000，暂时无法创建");
                return;
            }
            pcUser.m_pcInClub = State.AddClub(pcUser, arrbRule);
            pcUser.m_n32InFloor = 1;
            SendClubView(pcUser);
        }

        // uint club id, uint floor: into the club's teahouse on that floor.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskEnterClub)]
        static void OnAskEnterClub(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CClub pcClub = FindClub((int)pcMsg.GetUInt32());
            uint un32Floor = pcMsg.GetUInt32();
            if (pcClub == null || !pcClub.m_dictMembers.ContainsKey(pcUser))
            {
                Refuse(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskEnterClub, "您不是该亲友圈成员");
                return;
            }
            pcUser.m_pcInClub = pcClub;
            pcUser.m_n32InFloor = un32Floor >= 1 && un32Floor <= pcClub.m_listFloors.Count ? (int)un32Floor : 1;
            SendClubView(pcUser);
        }

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskLeaveClub)]
        static void OnAskLeaveClub(CSession pcSession, CMsg pcMsg)
        {
            LeaveClubView(pcSession.m_pcUser);
        }

        // uint room number, uint seat: a seat at a club table. The table is a club room of the TotalMJ game server,
        // made with the table's rule when its first player sits; the seat and the entry into the game then go as for
        // any room (RoomHandlers' AskCheckEnterGameHall), and the teahouse sees the player sit
        // (NotifyGameUserEnterClubTable 115: club id, room number, seat, name, sex, user id).
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubGameRoom)]
        static void OnAskClubGameRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            uint un32RoomNo = pcMsg.GetUInt32(), un32SeatID = pcMsg.GetUInt32();
            CClub pcClub = pcUser.m_pcInClub;
            if (pcClub == null || un32RoomNo < 1 || un32RoomNo > pcClub.m_listFloors.Count * 8)
            {
                Refuse(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubGameRoom, "找不到当前房间!");
                return;
            }
            CClubFloor pcFloor = pcClub.m_listFloors[(int)(un32RoomNo - 1) / 8];
            int n32Table = (int)(un32RoomNo - 1) % 8;
            CRoom pcRoom = pcFloor.m_arrRooms[n32Table];
            if (pcRoom == null || !State.m_listRooms.Contains(pcRoom))
            {
                byte[] arrbRule = pcFloor.m_arrRules[n32Table];
                pcRoom = pcFloor.m_arrRooms[n32Table] = State.AddRoom(EGameKindID.eGameKindID_TotalMJ, ERoomKindID.eRoomKindID_Club, RuleField(arrbRule, 3));
                var pcDump = new CMsg(256);
                pcDump.Add(arrbRule, 0, arrbRule.Length);
                pcRoom.m_pcRule = new CGameKindRule_TotalMJ();
                pcRoom.m_pcRule.FromMsg(pcDump);
                pcRoom.m_arrbRule = arrbRule;
                pcRoom.m_n32PlayWayID = pcRoom.m_pcRule.n32GamePlayWayID;
                pcRoom.m_un32OwnerID = pcClub.m_pcOwner.m_un32UserID;
                pcRoom.m_un32BaseBet = (uint)Math.Max(1, pcRoom.m_pcRule.n32DiFen);
            }
            var pcAsk = new CMsg(64);
            pcAsk.Add((int)pcRoom.m_eGameKindID);
            pcAsk.Add(pcRoom.m_un32GameServerID);
            pcAsk.Add(pcRoom.m_un64RoomID);
            pcAsk.Add(pcRoom.m_n32Pwd);
            pcAsk.Add(un32SeatID);
            OnAskCheckEnterGameHall(pcSession, pcAsk);
            if (pcUser.m_pcRoom != pcRoom)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyGameUserEnterClubTable);
            pcRet.Add((uint)pcClub.m_n32ID);
            pcRet.Add(un32RoomNo);
            pcRet.Add(pcUser.Seat.m_un32SeatID);
            pcRet.AddStr(pcUser.m_strNickName);
            pcRet.Add(pcUser.m_bSex);
            pcRet.Add(pcUser.m_un32UserID);
            ToViewers(pcClub, pcRet);
        }

        // int floor: NotifyCurrentFloorGameRoomRuleTemplate (120): club id, floor, count, the eight tables' rules.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskGetCurrentFloorGameRoomRuleTemplate)]
        static void OnAskFloorRules(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Floor = pcMsg.GetInt32();
            CClub pcClub = pcUser.m_pcInClub;
            if (pcClub == null || n32Floor < 1 || n32Floor > pcClub.m_listFloors.Count)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyCurrentFloorGameRoomRuleTemplate);
            pcRet.Add(pcClub.m_n32ID);
            pcRet.Add(n32Floor);
            pcRet.Add(8);
            foreach (byte[] arrbRule in pcClub.m_listFloors[n32Floor - 1].m_arrRules)
            {
                pcRet.Add(arrbRule, 0, arrbRule.Length);
            }
            pcSession.Send(pcRet);
            pcUser.m_pcRulesClub = pcClub;
        }

        // The owner opens the next floor (at most five) with its rule; NotfyClubOpenFloor (132): club id, floors.
        [OnMsg((int)EProtocol.eProctocol_AskOpenFloor)]
        static void OnAskOpenFloor(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CClub pcClub = pcUser.m_pcInClub;
            byte[] arrbRule = ReadRule(pcMsg);
            const int n32AskID = (int)EProtocol.eProctocol_AskOpenFloor;
            if (pcClub == null || pcClub.PositionOf(pcUser) != EClubMemberPosition.eClubMemberPosition_Owner || arrbRule == null || pcClub.m_listFloors.Count >= 5)
            {
                Refuse(pcSession, n32AskID, arrbRule == null ? "请选择麻将玩法" : pcClub != null && pcClub.m_listFloors.Count >= 5 ? "楼层已全部开通" : s_strNoRight);
                return;
            }
            pcClub.AddFloor(arrbRule);
            SendClubViews(pcClub);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubOpenFloor);
            pcRet.Add((uint)pcClub.m_n32ID);
            pcRet.Add((uint)pcClub.m_listFloors.Count);
            ToViewers(pcClub, pcRet);
        }

        // The owner deletes the top floor (not the first), unless someone sits there: AskRet 113 otherwise.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskDelClub)]
        static void OnAskDelFloor(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CClub pcClub = pcUser.m_pcInClub;
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskDelClub;
            if (pcClub == null || pcClub.PositionOf(pcUser) != EClubMemberPosition.eClubMemberPosition_Owner || pcClub.m_listFloors.Count <= 1)
            {
                Refuse(pcSession, n32AskID, s_strNoRight);
                return;
            }
            CClubFloor pcTop = pcClub.m_listFloors[pcClub.m_listFloors.Count - 1];
            if (Enumerable.Range(0, 8).Any(t => Enumerable.Range(1, 4).Any(s => pcTop.Seated(t, s) != null)))
            {
                Refuse(pcSession, n32AskID, "当前楼层有人不能删除");
                return;
            }
            pcClub.m_listFloors.Remove(pcTop);
            foreach (CUser pcViewer in pcClub.Viewers)
            {
                pcViewer.m_n32InFloor = Math.Min(pcViewer.m_n32InFloor, pcClub.m_listFloors.Count);
            }
            SendClubViews(pcClub);
        }

        // int page: NotifyClubMemberInfo (117): an unused uint, page, member count, online count, count, then each:
        // id, name, head id, head URL, position, online.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskViewClubMembers)]
        static void OnAskViewClubMembers(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            int n32Page = pcMsg.GetInt32();
            CClub pcClub = pcUser.m_pcInClub;
            if (pcClub == null)
            {
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubMemberInfo);
            pcRet.Add(0u);
            pcRet.Add(n32Page);
            pcRet.Add((uint)pcClub.m_dictMembers.Count);
            pcRet.Add((uint)pcClub.m_dictMembers.Keys.Count(u => u.Online));
            pcRet.Add(pcClub.m_dictMembers.Count);
            foreach (KeyValuePair<CUser, EClubMemberPosition> kv in pcClub.m_dictMembers)
            {
                pcRet.Add(kv.Key.m_un32UserID);
                pcRet.AddStr(kv.Key.m_strNickName);
                pcRet.Add(kv.Key.m_un32HeadID);
                pcRet.AddStr(kv.Key.m_strHeadUrl);
                pcRet.Add((int)kv.Value);
                pcRet.Add(kv.Key.Online);
            }
            pcSession.Send(pcRet);
        }

        // NotifyApprovalMemberRecord (112): count, then each applicant waiting: id, name, head id, head URL, time.
        static void SendApprovals(CSession pcSession, CClub pcClub)
        {
            List<CClubApply> listApplies = State.m_listClubApplies.FindAll(a => a.m_pcClub == pcClub && a.m_eState == EClubApplicationType.eClubApplicationType_WaitFor);
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyApprovalMemberRecord);
            pcRet.Add(listApplies.Count);
            foreach (CClubApply pcApply in listApplies)
            {
                pcRet.Add(pcApply.m_pcUser.m_un32UserID);
                pcRet.AddStr(pcApply.m_pcUser.m_strNickName);
                pcRet.Add(pcApply.m_pcUser.m_un32HeadID);
                pcRet.AddStr(pcApply.m_pcUser.m_strHeadUrl);
                pcRet.Add((ulong)pcApply.m_un32Time);
            }
            pcSession.Send(pcRet);
        }

        // The club of a manager's request, or null after refusing it.
        static CClub ManagedClub(CSession pcSession, int n32AskID)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_pcInClub == null || !pcUser.m_pcInClub.Manages(pcUser))
            {
                Refuse(pcSession, n32AskID, s_strNoRight);
                return null;
            }
            return pcUser.m_pcInClub;
        }

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskViewApprovalMembers)]
        static void OnAskViewApprovalMembers(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub = ManagedClub(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskViewApprovalMembers);
            if (pcClub != null)
            {
                SendApprovals(pcSession, pcClub);
            }
        }

        // uint applicant: agreed (a normal member) or refused; the applicant's lists follow if online.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAgreeToClubWanted)]
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskRefuseClubMembers)]
        static void OnAskAnswerApplication(CSession pcSession, CMsg pcMsg)
        {
            bool bAgree = pcMsg.GetProtocalID() == (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAgreeToClubWanted;
            CClub pcClub = ManagedClub(pcSession, pcMsg.GetProtocalID());
            uint un32UserID = pcMsg.GetUInt32();
            CClubApply pcApply = pcClub == null ? null : State.m_listClubApplies.Find(a => a.m_pcClub == pcClub && a.m_pcUser.m_un32UserID == un32UserID
                && a.m_eState == EClubApplicationType.eClubApplicationType_WaitFor);
            if (pcApply == null)
            {
                return;
            }
            pcApply.m_eState = bAgree ? EClubApplicationType.eClubApplicationType_Success : EClubApplicationType.eClubApplicationType_Fail;
            if (bAgree && !pcClub.m_dictMembers.ContainsKey(pcApply.m_pcUser))
            {
                pcClub.m_dictMembers[pcApply.m_pcUser] = EClubMemberPosition.eClubMemberPosition_Normal;
            }
            SendApprovals(pcSession, pcClub);
            SendClubList(pcApply.m_pcUser);
            SendApplications(pcApply.m_pcUser);
        }

        // string own id, string player id: the player becomes a normal member at once.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAddToClubMembers)]
        static void OnAskAddToClubMembers(CSession pcSession, CMsg pcMsg)
        {
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskAddToClubMembers;
            CClub pcClub = ManagedClub(pcSession, n32AskID);
            pcMsg.GetStr();
            uint un32UserID;
            CUser pcTarget = uint.TryParse(pcMsg.GetStr(), out un32UserID) ? State.m_listUsers.Find(u => u.m_un32UserID == un32UserID) : null;
            if (pcClub == null)
            {
                return;
            }
            if (pcTarget == null || pcClub.m_dictMembers.ContainsKey(pcTarget))
            {
                Refuse(pcSession, n32AskID, pcTarget == null ? "玩家不存在" : "该玩家已是亲友圈成员");
                return;
            }
            pcClub.m_dictMembers[pcTarget] = EClubMemberPosition.eClubMemberPosition_Normal;
            SendPositionChange(pcSession, pcClub, EClubMemberPosition.eClubMemberPosition_Normal);
            SendClubList(pcTarget);
        }

        // NotifyClubMmeberPositionChange (118): club id, position (the manager's list is asked again on it).
        static void SendPositionChange(CSession pcSession, CClub pcClub, EClubMemberPosition ePos)
        {
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGcFromfCS_NotifyClubMmeberPositionChange);
            pcRet.Add((uint)pcClub.m_n32ID);
            pcRet.Add((int)ePos);
            pcSession.Send(pcRet);
        }

        // uint member, int position: the owner makes managers and normal members; owner and managers remove normal
        // members (position None), the owner managers too. A removed member leaves the teahouse.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRuleMemberIdentity)]
        static void OnAskSetMemberPosition(CSession pcSession, CMsg pcMsg)
        {
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRuleMemberIdentity;
            CClub pcClub = ManagedClub(pcSession, n32AskID);
            uint un32UserID = pcMsg.GetUInt32();
            var ePos = (EClubMemberPosition)pcMsg.GetInt32();
            if (pcClub == null)
            {
                return;
            }
            CUser pcTarget = pcClub.m_dictMembers.Keys.FirstOrDefault(u => u.m_un32UserID == un32UserID);
            bool bOwner = pcClub.PositionOf(pcSession.m_pcUser) == EClubMemberPosition.eClubMemberPosition_Owner;
            EClubMemberPosition eNow = pcClub.PositionOf(pcTarget);
            if (pcTarget == null || eNow == EClubMemberPosition.eClubMemberPosition_Owner || ePos == EClubMemberPosition.eClubMemberPosition_Owner
                || !bOwner && (eNow != EClubMemberPosition.eClubMemberPosition_Normal || ePos != EClubMemberPosition.eClubMemberPosition_None))
            {
                Refuse(pcSession, n32AskID, s_strNoRight);
                return;
            }
            if (ePos == EClubMemberPosition.eClubMemberPosition_None)
            {
                pcClub.m_dictMembers.Remove(pcTarget);
                if (pcTarget.m_pcInClub == pcClub)
                {
                    LeaveClubView(pcTarget);
                }
                SendClubList(pcTarget);
            }
            else
            {
                pcClub.m_dictMembers[pcTarget] = ePos;
                if (pcTarget.Online && pcTarget.m_pcInClub == pcClub)
                {
                    SendClubView(pcTarget);
                }
            }
            SendPositionChange(pcSession, pcClub, ePos);
        }

        // int login-time filter, int page: NotifyMembersLoginStatus (126): page, member count, count, then each
        // member (not logged in since the filter's days): name, id, login time.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMembersLoginStatus)]
        static void OnAskMembersLoginStatus(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub = ManagedClub(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskMembersLoginStatus);
            var eTime = (ELoginTime)pcMsg.GetInt32();
            int n32Page = pcMsg.GetInt32();
            if (pcClub == null)
            {
                return;
            }
            int n32Days = eTime == ELoginTime.eLoginTime_OneDay ? 1 : eTime == ELoginTime.eLoginTime_ThreeDays ? 3 : eTime == ELoginTime.eLoginTime_AWeek ? 7
                : eTime == ELoginTime.eLoginTime_TwoWeek ? 14 : 0;
            List<CUser> listUsers = pcClub.m_dictMembers.Keys.Where(u => Now() - u.m_un32LoginTime >= n32Days * 86400 && (n32Days == 0 || !u.Online))
                .OrderByDescending(u => u.m_un32LoginTime).ToList();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyMembersLoginStatus);
            pcRet.Add(n32Page);
            pcRet.Add(listUsers.Count);
            pcRet.Add(listUsers.Count);
            foreach (CUser pcMember in listUsers)
            {
                pcRet.AddStr(pcMember.m_strNickName);
                pcRet.Add(pcMember.m_un32UserID);
                pcRet.Add(pcMember.m_un32LoginTime);
            }
            pcSession.Send(pcRet);
        }

        // The owner's club settings (string name, bool x4 and string description) and transfer: the teahouse
        // shows them anew to everyone in it.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubName)]
        static void OnAskSetClubName(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub = OwnedClub(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubName);
            string strName = pcMsg.GetStr().Trim();
            if (pcClub != null && strName != "")
            {
                pcClub.m_strName = strName;
                SendClubViews(pcClub);
            }
        }

        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRule)]
        static void OnAskSetClubRule(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub = ManagedClub(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetClubRule);
            if (pcClub == null)
            {
                return;
            }
            pcClub.m_bShowRecommend = pcMsg.GetBoolean();
            pcClub.m_bViewMembers = pcMsg.GetBoolean();
            pcClub.m_bViewRecord = pcMsg.GetBoolean();
            pcClub.m_bViewRanking = pcMsg.GetBoolean();
            pcClub.m_strDescribe = pcMsg.GetStr();
            SendClubViews(pcClub);
        }

        static CClub OwnedClub(CSession pcSession, int n32AskID)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser.m_pcInClub == null || pcUser.m_pcInClub.m_pcOwner != pcUser)
            {
                Refuse(pcSession, n32AskID, s_strNoRight);
                return null;
            }
            return pcUser.m_pcInClub;
        }

        // uint member: the club passes to the member for 400 of the owner's corn; the owner stays a normal member.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AsktransferThePossessionOfClub)]
        static void OnAskTransferClub(CSession pcSession, CMsg pcMsg)
        {
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AsktransferThePossessionOfClub;
            CClub pcClub = OwnedClub(pcSession, n32AskID);
            uint un32UserID = pcMsg.GetUInt32();
            CUser pcOwner = pcSession.m_pcUser, pcTarget = pcClub?.m_dictMembers.Keys.FirstOrDefault(u => u.m_un32UserID == un32UserID && u != pcOwner);
            if (pcClub == null)
            {
                return;
            }
            if (pcTarget == null || pcOwner.m_n32RoomCard < 400)
            {
                Refuse(pcSession, n32AskID, pcTarget == null ? "只能转让给本亲友圈成员" : "您的玉米不足400");
                return;
            }
            pcOwner.m_n32RoomCard -= 400;
            SendChange(pcOwner, EMsgToGCFromCS.eMsgToGCFromCS_NotifyRoomCardChange, -400, pcOwner.m_n32RoomCard);
            pcClub.m_pcOwner = pcTarget;
            pcClub.m_dictMembers[pcTarget] = EClubMemberPosition.eClubMemberPosition_Owner;
            pcClub.m_dictMembers[pcOwner] = EClubMemberPosition.eClubMemberPosition_Normal;
            SendClubViews(pcClub);
        }

        // uint club id: the owner dissolves the club; NotfyDissolutionClubSituation (129): club id, number, done.
        [OnMsg((int)EProtocol.eProctocol_AskDissolutionClub)]
        static void OnAskDissolveClub(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CClub pcClub = FindClub((int)pcMsg.GetUInt32());
            if (pcClub == null)
            {
                return;
            }
            bool bDone = pcClub.m_pcOwner == pcUser;
            List<CUser> listTold = bDone ? pcClub.Viewers.ToList() : new List<CUser> { pcUser };
            if (bDone)
            {
                State.m_listClubs.Remove(pcClub);
                State.m_listClubApplies.RemoveAll(a => a.m_pcClub == pcClub);
            }
            foreach (CUser pcTold in listTold)
            {
                CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToCSFromGC_NotfyDissolutionClubSituation);
                pcRet.Add((uint)pcClub.m_n32ID);
                pcRet.Add((uint)pcClub.m_n32Pwd);
                pcRet.Add(bDone);
                pcTold.m_pcSession.Send(pcRet);
            }
            if (bDone)
            {
                foreach (CUser pcMember in pcClub.m_dictMembers.Keys)
                {
                    pcMember.m_pcInClub = pcMember.m_pcInClub == pcClub ? null : pcMember.m_pcInClub;
                    SendClubList(pcMember);
                }
            }
        }

        // uint own id, uint club id: a member other than the owner quits the club.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSignOutClub)]
        static void OnAskSignOutClub(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            pcMsg.GetUInt32();
            CClub pcClub = FindClub((int)pcMsg.GetUInt32());
            if (pcClub == null || pcClub.m_pcOwner == pcUser || !pcClub.m_dictMembers.Remove(pcUser))
            {
                Refuse(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSignOutClub, pcClub != null && pcClub.m_pcOwner == pcUser ? "您是老板，只能解散亲友圈无法退出" : "您不是该亲友圈成员");
                return;
            }
            if (pcUser.m_pcInClub == pcClub)
            {
                LeaveClubView(pcUser);
            }
            SendClubList(pcUser);
        }

        // int count, uint room numbers, the rule: those tables take it; NotifyClubTalbeGameRule (119) to the
        // teahouse (those who have the floor's rules; the others get the new rules when they ask them): club id,
        // count, then each table: room number and rule.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetGameRule)]
        static void OnAskSetGameRule(CSession pcSession, CMsg pcMsg)
        {
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetGameRule;
            CClub pcClub = ManagedClub(pcSession, n32AskID);
            var listRooms = new List<uint>();
            for (int n32Count = pcMsg.GetInt32(); n32Count > 0; n32Count--)
            {
                listRooms.Add(pcMsg.GetUInt32());
            }
            byte[] arrbRule = ReadRule(pcMsg);
            if (pcClub == null)
            {
                return;
            }
            if (arrbRule == null || listRooms.Count == 0 || listRooms.Any(r => r < 1 || r > pcClub.m_listFloors.Count * 8))
            {
                Refuse(pcSession, n32AskID, "请选择要设置的规则的牌桌");
                return;
            }
            foreach (uint un32Room in listRooms)
            {
                pcClub.m_listFloors[(int)(un32Room - 1) / 8].m_arrRules[(un32Room - 1) % 8] = arrbRule;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyClubTalbeGameRule);
            pcRet.Add((uint)pcClub.m_n32ID);
            pcRet.Add((uint)listRooms.Count);
            foreach (uint un32Room in listRooms)
            {
                pcRet.Add(un32Room);
                pcRet.Add(arrbRule, 0, arrbRule.Length);
            }
            foreach (CUser pcViewer in pcClub.Viewers.Where(u => u.m_pcRulesClub == pcClub))
            {
                pcViewer.m_pcSession.Send(pcRet);
            }
        }

        // int corn: the owner moves corn into the club (or, negative, out of it); the user's corn change (52) and
        // NotifyClubGameRoomCardChange (114: club id, floor, club corn) to the teahouse.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskTransferClubGameRoomCard)]
        static void OnAskTransferClubRoomCard(CSession pcSession, CMsg pcMsg)
        {
            const int n32AskID = (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskTransferClubGameRoomCard;
            CClub pcClub = OwnedClub(pcSession, n32AskID);
            int n32Num = pcMsg.GetInt32();
            CUser pcUser = pcSession.m_pcUser;
            if (pcClub == null)
            {
                return;
            }
            if (n32Num == 0 || n32Num > pcUser.m_n32RoomCard || -n32Num > pcClub.m_n32RoomCard)
            {
                Refuse(pcSession, n32AskID, n32Num > 0 ? "你当前没有这么多的玉米" : "亲友圈玉米不足");
                return;
            }
            pcUser.m_n32RoomCard -= n32Num;
            pcClub.m_n32RoomCard += n32Num;
            pcClub.m_listCardLogs.Add(new CClubCardLog { m_un32Time = (uint)Now(), m_n32Num = n32Num, m_pcUser = pcUser,
                m_eType = n32Num > 0 ? EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Enter : EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Out });
            SendChange(pcUser, EMsgToGCFromCS.eMsgToGCFromCS_NotifyRoomCardChange, -n32Num, pcUser.m_n32RoomCard);
            foreach (CUser pcViewer in pcClub.Viewers)
            {
                CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyClubGameRoomCardChange);
                pcRet.Add((uint)pcClub.m_n32ID);
                pcRet.Add(pcViewer.m_n32InFloor);
                pcRet.Add(pcClub.m_n32RoomCard);
                pcViewer.m_pcSession.Send(pcRet);
            }
        }

        // uint start, uint end, int type, int page: NotifyClubRoomCardChangeRecord (127): page, page count, count,
        // then each change in the time span: time, type, corn, user id and name.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRoomCardChangeRecord)]
        static void OnAskClubRoomCardLog(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub = ManagedClub(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRoomCardChangeRecord);
            uint un32Start = pcMsg.GetUInt32(), un32End = pcMsg.GetUInt32();
            var eType = (EClueGameRoomCardChangeType)pcMsg.GetInt32();
            int n32Page = pcMsg.GetInt32();
            if (pcClub == null)
            {
                return;
            }
            List<CClubCardLog> listLogs = pcClub.m_listCardLogs.FindAll(l => l.m_un32Time >= un32Start && l.m_un32Time <= un32End
                && (eType == EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_All || l.m_eType == eType));
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRoomCardChangeRecord);
            pcRet.Add(n32Page);
            pcRet.Add(1);
            pcRet.Add((uint)listLogs.Count);
            foreach (CClubCardLog pcLog in listLogs)
            {
                pcRet.Add(pcLog.m_un32Time);
                pcRet.Add((uint)pcLog.m_eType);
                pcRet.Add(pcLog.m_n32Num);
                pcRet.Add(pcLog.m_pcUser?.m_un32UserID ?? 0);
                pcRet.AddStr(pcLog.m_pcUser?.m_strNickName);
            }
            pcSession.Send(pcRet);
        }

        // The club's games of the asked day (uint time in it, int page) for the five statistics; each answer: int
        // total, int page, uint count, the rows.
        static List<CClubRecord> DayRecords(CSession pcSession, CMsg pcMsg, out CClub pcClub, out int n32Page)
        {
            pcClub = pcSession.m_pcUser.m_pcInClub;
            DateTime dtDay = DateTimeOffset.FromUnixTimeSeconds(pcMsg.GetUInt32()).LocalDateTime.Date;
            n32Page = pcMsg.GetInt32();
            return pcClub == null ? null : pcClub.m_listRecords.FindAll(r => DateTimeOffset.FromUnixTimeSeconds(r.m_un32Time).LocalDateTime.Date == dtDay);
        }

        static CMsg NewListMsg(EMsgToGCFromCS eID, int n32Count, int n32Page)
        {
            CMsg pcRet = NewMsg(eID);
            pcRet.Add(n32Count);
            pcRet.Add(n32Page);
            pcRet.Add((uint)n32Count);
            return pcRet;
        }

        // The players of the day: name, id, games, score, wins and losses, highest score first.
        static List<Tuple<CUser, int, int, int, int>> DayPlayers(List<CClubRecord> listRecords)
        {
            return listRecords.SelectMany(r => r.m_listScores).GroupBy(kv => kv.Key)
                .Select(g => Tuple.Create(g.Key, g.Count(), g.Sum(kv => kv.Value), g.Count(kv => kv.Value > 0), g.Count(kv => kv.Value < 0)))
                .OrderByDescending(t => t.Item3).ToList();
        }

        // NotifyClubRecord (121): each game: time, room number, corn, big winner's name and id, his wins that day.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRecord)]
        static void OnAskClubRecord(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub;
            int n32Page;
            List<CClubRecord> listRecords = DayRecords(pcSession, pcMsg, out pcClub, out n32Page);
            if (listRecords == null)
            {
                return;
            }
            List<Tuple<CUser, int, int, int, int>> listPlayers = DayPlayers(listRecords);
            CMsg pcRet = NewListMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRecord, listRecords.Count, n32Page);
            foreach (CClubRecord pcRecord in listRecords)
            {
                KeyValuePair<CUser, int> kvBest = pcRecord.m_listScores.OrderByDescending(kv => kv.Value).FirstOrDefault();
                CUser pcWinner = kvBest.Value > 0 ? kvBest.Key : null;
                pcRet.Add(pcRecord.m_un32Time);
                pcRet.Add((int)pcRecord.m_un32RoomNo);
                pcRet.Add(pcRecord.m_n32Cards);
                pcRet.AddStr(pcWinner?.m_strNickName);
                pcRet.Add(pcWinner?.m_un32UserID ?? 0);
                pcRet.Add(pcWinner == null ? 0 : listPlayers.First(t => t.Item1 == pcWinner).Item4);
            }
            pcSession.Send(pcRet);
        }

        // NotifyClubWarSituationOnThatDay (122): each player: name, id, games, score.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubWarSituationOnThatDay)]
        static void OnAskClubDay(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub;
            int n32Page;
            List<CClubRecord> listRecords = DayRecords(pcSession, pcMsg, out pcClub, out n32Page);
            if (listRecords == null)
            {
                return;
            }
            List<Tuple<CUser, int, int, int, int>> listPlayers = DayPlayers(listRecords);
            CMsg pcRet = NewListMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubWarSituationOnThatDay, listPlayers.Count, n32Page);
            foreach (Tuple<CUser, int, int, int, int> t in listPlayers)
            {
                pcRet.AddStr(t.Item1.m_strNickName);
                pcRet.Add(t.Item1.m_un32UserID);
                pcRet.Add((uint)t.Item2);
                pcRet.Add(t.Item3);
            }
            pcSession.Send(pcRet);
        }

        // NotifyClubThisFloorConsumeRoomCard (123), managers only: each floor: floor, corn used, players.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubThisFloorConsumeRoomCard)]
        static void OnAskClubFloorCorn(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub;
            int n32Page;
            List<CClubRecord> listRecords = DayRecords(pcSession, pcMsg, out pcClub, out n32Page);
            if (listRecords == null || !pcClub.Manages(pcSession.m_pcUser))
            {
                Refuse(pcSession, (int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubThisFloorConsumeRoomCard, s_strNoRight);
                return;
            }
            CMsg pcRet = NewListMsg(EMsgToGCFromCS.eMsgToCSFromCS_NotifyClubThisFloorConsumeRoomCard, pcClub.m_listFloors.Count, n32Page);
            for (int n32Floor = 1; n32Floor <= pcClub.m_listFloors.Count; n32Floor++)
            {
                List<CClubRecord> listFloor = listRecords.FindAll(r => r.Floor == n32Floor);
                pcRet.Add((uint)n32Floor);
                pcRet.Add((uint)listFloor.Sum(r => r.m_n32Cards));
                pcRet.Add((uint)listFloor.SelectMany(r => r.m_listScores).Select(kv => kv.Key).Distinct().Count());
            }
            pcSession.Send(pcRet);
        }

        // NotifyClubEachBattleSituation (124): each game: time, player count, then name, id, score each.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubEachBattleSituation)]
        static void OnAskClubGames(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub;
            int n32Page;
            List<CClubRecord> listRecords = DayRecords(pcSession, pcMsg, out pcClub, out n32Page);
            if (listRecords == null)
            {
                return;
            }
            CMsg pcRet = NewListMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubEachBattleSituation, listRecords.Count, n32Page);
            foreach (CClubRecord pcRecord in listRecords)
            {
                pcRet.Add(pcRecord.m_un32Time);
                pcRet.Add(pcRecord.m_listScores.Count);
                foreach (KeyValuePair<CUser, int> kv in pcRecord.m_listScores)
                {
                    pcRet.AddStr(kv.Key.m_strNickName);
                    pcRet.Add(kv.Key.m_un32UserID);
                    pcRet.Add(kv.Value);
                }
            }
            pcSession.Send(pcRet);
        }

        // NotifyClubRankingList (125): each player by score: name, id, head id, head URL, rank, score, wins, losses.
        [OnMsg((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskClubRankingList)]
        static void OnAskClubRanking(CSession pcSession, CMsg pcMsg)
        {
            CClub pcClub;
            int n32Page;
            List<CClubRecord> listRecords = DayRecords(pcSession, pcMsg, out pcClub, out n32Page);
            if (listRecords == null)
            {
                return;
            }
            List<Tuple<CUser, int, int, int, int>> listPlayers = DayPlayers(listRecords);
            CMsg pcRet = NewListMsg(EMsgToGCFromCS.eMsgToCSFromGS_NotifyClubRankingList, listPlayers.Count, n32Page);
            for (int i = 0; i < listPlayers.Count; i++)
            {
                CUser pcPlayer = listPlayers[i].Item1;
                pcRet.AddStr(pcPlayer.m_strNickName);
                pcRet.Add(pcPlayer.m_un32UserID);
                pcRet.Add(pcPlayer.m_un32HeadID);
                pcRet.AddStr(pcPlayer.m_strHeadUrl);
                pcRet.Add(i + 1);
                pcRet.Add(listPlayers[i].Item3);
                pcRet.Add(listPlayers[i].Item4);
                pcRet.Add(listPlayers[i].Item5);
            }
            pcSession.Send(pcRet);
        }
    }
}
