// Stand-in for the records and replay part of the central server (not here): each mahjong round a table serves is
// recorded as the CMsg records the table sent (the room detail first, then everything from the round's begin to its
// end), and the friend-room record list (230 → 58), the club battle records (152 → 130, 153 → 131) and the review
// requests (235 → 65, the layout CReviewMgr.ParseReviewEvent reads) are answered from those recordings.
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using TotalMJ.Logic;

namespace StandIn.Servers
{
    /// <summary>One recorded round: the room, who sat where with the score each made, the events (tick ms, id, body).</summary>
    public class CReview
    {
        public CRoom m_pcRoom;
        public CClub m_pcClub;
        public uint m_un32RoundID, m_un32Time;
        public readonly uint[] m_arrun32Users = new uint[4];
        public readonly int[] m_arrn32Scores = new int[4];
        public int[] m_arrn32Totals;
        public long m_n64Start = Environment.TickCount64;
        public bool m_bDone;
        public readonly List<Tuple<uint, int, byte[]>> m_listEvents = new List<Tuple<uint, int, byte[]>>();
    }

    public partial class StandInState
    {
        /// <summary>The rounds recorded (done or being played), oldest first.</summary>
        public readonly List<CReview> m_listReviews = new List<CReview>();
    }

    public static partial class StandInServer
    {
        /// <summary>Called for every message a table sends: a round's begin opens a recording, its end info closes it.</summary>
        public static void RecordMj(CRoom pcRoom, CMsg pcMsg)
        {
            CMjTable pcTable;
            if (pcRoom.m_eGameKindID != EGameKindID.eGameKindID_TotalMJ || !State.m_dictMjTables.TryGetValue(pcRoom.m_un64RoomID, out pcTable))
            {
                return;
            }
            CReview pcReview = State.m_listReviews.LastOrDefault(r => r.m_pcRoom == pcRoom && !r.m_bDone);
            if (pcMsg.GetProtocalID() == (int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundBegin)
            {
                State.m_listReviews.Remove(pcReview);
                pcReview = new CReview { m_pcRoom = pcRoom, m_un32RoundID = pcTable.m_un32RoundID, m_arrn32Totals = (int[])pcTable.m_arrn32Total.Clone(),
                    m_pcClub = State.m_listClubs.FirstOrDefault(c => c.m_listFloors.Any(f => f.m_arrRooms.Contains(pcRoom))) };
                for (int i = 0; i < pcRoom.m_arrSeats.Length && i < 4; i++)
                {
                    pcReview.m_arrun32Users[i] = pcRoom.m_arrSeats[i].m_pcUser?.m_un32UserID ?? 0;
                }
                State.m_listReviews.Add(pcReview);
                AddEvent(pcReview, RoomDetail(pcRoom));
            }
            if (pcReview == null)
            {
                return;
            }
            AddEvent(pcReview, pcMsg);
            if (pcMsg.GetProtocalID() == (int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundEndInfo)
            {
                pcReview.m_bDone = true;
                pcReview.m_un32Time = (uint)Now();
                for (int i = 0; i < pcRoom.m_arrSeats.Length && i < 4; i++)
                {
                    pcReview.m_arrn32Scores[i] = pcTable.m_arrn32Total[i] - pcReview.m_arrn32Totals[i];
                }
            }
        }

        static void AddEvent(CReview pcReview, CMsg pcMsg)
        {
            byte[] arrb = pcMsg.GetMsgBuffer().Skip(CMsg.s_n32MsgHeaderSize).Take(pcMsg.GetSize() - CMsg.s_n32MsgHeaderSize).ToArray();
            pcReview.m_listEvents.Add(Tuple.Create((uint)(Environment.TickCount64 - pcReview.m_n64Start), pcMsg.GetProtocalID(), arrb));
        }

        static IEnumerable<CReview> Reviews(Func<CReview, bool> funcWhich) => State.m_listReviews.Where(r => r.m_bDone && funcWhich(r));

        // int32 kind, int32 page, int32 count → 58: the user's friend-room rounds, newest first.
        [OnMsg((int)ERoomRule_CG.eRoomRule_AskFriendsRoomRecordList)]
        static void OnAskFriendsRoomRecordList(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null)
            {
                return;
            }
            List<CReview> listReviews = Reviews(r => r.m_pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Friend && r.m_arrun32Users.Contains(pcUser.m_un32UserID)).Reverse().ToList();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyFriendsGameRecord);
            pcRet.Add(pcUser.m_un32UserID);
            pcRet.Add(0);
            pcRet.Add(0);
            pcRet.Add(listReviews.Count);
            foreach (CReview pcReview in listReviews)
            {
                pcRet.Add(pcReview.m_pcRoom.m_un64RoomID);
                pcRet.Add((ulong)pcReview.m_un32RoundID);
                pcRet.Add((uint)pcReview.m_pcRoom.m_eGameKindID);
                pcRet.Add((uint)pcReview.m_pcRoom.m_n32PlayWayID);
                pcRet.Add(pcReview.m_arrn32Scores[Array.IndexOf(pcReview.m_arrun32Users, pcUser.m_un32UserID)]);
                pcRet.Add(pcReview.m_un32Time);
                pcRet.Add(pcReview.m_pcRoom.m_n32Pwd);
            }
            pcSession.Send(pcRet);
        }

        // uint32 day (any time in it) → 130: the rooms of the user's club with rounds that day, their players' totals.
        [OnMsg((int)EProtocol.eProctocol_AskClubGameBattleRecord)]
        static void OnAskClubGameBattleRecord(CSession pcSession, CMsg pcMsg)
        {
            DateTime dtDay = DateTimeOffset.FromUnixTimeSeconds(pcMsg.GetUInt32()).LocalDateTime.Date;
            CClub pcClub = pcSession.m_pcUser?.m_pcInClub;
            List<List<CReview>> listRooms = Reviews(r => r.m_pcClub != null && r.m_pcClub == pcClub && DateTimeOffset.FromUnixTimeSeconds(r.m_un32Time).LocalDateTime.Date == dtDay)
                .GroupBy(r => r.m_pcRoom).Select(g => g.ToList()).ToList();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubGameBattleRecord);
            pcRet.Add((uint)listRooms.Count);
            foreach (List<CReview> listRounds in listRooms)
            {
                CRoom pcRoom = listRounds[0].m_pcRoom;
                pcRet.Add(pcRoom.m_un64RoomID);
                pcRet.Add(pcRoom.m_n32Pwd);
                pcRet.Add((uint)pcRoom.m_eGameKindID);
                pcRet.Add((uint)pcRoom.m_n32PlayWayID);
                pcRet.Add(listRounds[0].m_un32Time);
                for (int i = 0; i < 4; i++)
                {
                    CUser pcUser = State.m_listUsers.FirstOrDefault(u => u.m_un32UserID == listRounds[0].m_arrun32Users[i] && u.m_un32UserID != 0);
                    pcRet.Add(listRounds[0].m_arrun32Users[i]);
                    pcRet.Add(listRounds.Sum(r => r.m_arrn32Scores[i]));
                    pcRet.Add(0u);
                    pcRet.Add(pcUser?.m_strNickName ?? "", System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
                    pcRet.Add("", System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
                }
            }
            pcSession.Send(pcRet);
        }

        // int32 kind, uint64 room → 131: the room's rounds (four seats each).
        [OnMsg((int)EProtocol.eProctocol_AskClubGameBattleRoundList)]
        static void OnAskClubGameBattleRoundList(CSession pcSession, CMsg pcMsg)
        {
            pcMsg.GetInt32();
            ulong un64RoomID = pcMsg.GetUInt64();
            List<CReview> listRounds = Reviews(r => r.m_pcRoom.m_un64RoomID == un64RoomID && r.m_pcClub != null).ToList();
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotfyClubGameBattleRoundList);
            pcRet.Add((uint)listRounds.Count);
            foreach (CReview pcReview in listRounds)
            {
                pcRet.Add(un64RoomID);
                pcRet.Add(pcReview.m_un32RoundID);
                pcRet.Add(pcReview.m_un32Time);
                pcRet.Add(0u);
                for (int i = 0; i < 4; i++)
                {
                    pcRet.Add(pcReview.m_arrun32Users[i]);
                    pcRet.Add(pcReview.m_arrn32Scores[i]);
                }
            }
            pcSession.Send(pcRet);
        }

        // uint64 room, uint64 round, uint32 kind → 65: kind, event count, byte size, then each event (tick, 8 + body
        // size, id, body). A round not recorded is answered with AskRet.
        [OnMsg((int)ERoomRule_CG.eRoomRule_AskReviewInfo)]
        static void OnAskReviewInfo(CSession pcSession, CMsg pcMsg)
        {
            ulong un64RoomID = pcMsg.GetUInt64();
            ulong un64RoundID = pcMsg.GetUInt64();
            CReview pcReview = Reviews(r => r.m_pcRoom.m_un64RoomID == un64RoomID && r.m_un32RoundID == un64RoundID).LastOrDefault();
            if (pcReview == null)
            {
                SendAskRet(pcSession, (int)ERoomRule_CG.eRoomRule_AskReviewInfo, (int)EErrorCode.eErrorCode_OperationNotAllowed, "没有这一局的回放");
                return;
            }
            CMsg pcRet = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_NotifyReviewInfo);
            pcRet.Add((int)pcReview.m_pcRoom.m_eGameKindID);
            pcRet.Add((uint)pcReview.m_listEvents.Count);
            pcRet.Add((uint)pcReview.m_listEvents.Sum(e => 12 + e.Item3.Length));
            foreach (Tuple<uint, int, byte[]> pcEvent in pcReview.m_listEvents)
            {
                pcRet.Add(pcEvent.Item1);
                pcRet.Add(8 + pcEvent.Item3.Length);
                pcRet.Add(pcEvent.Item2);
                pcRet.Add(pcEvent.Item3, 0, pcEvent.Item3.Length);
            }
            pcSession.Send(pcRet);
        }
    }
}
