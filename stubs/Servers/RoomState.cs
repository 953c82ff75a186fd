// Stand-in for the game server (not here): what it knows about rooms — the gold-room tiers, the rooms with their
// rules and seats, who is matching, and each user's round records. The room is kind-agnostic (TotalMJ, DDZ, ...);
// the table play of a kind keeps its own state in the room/seat fields below or in its own partial block.
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;

namespace StandIn.Servers
{
    /// <summary>A gold-room tier (template): the same table the lobby builds in Common_MainLogic.InitGoldRoomList.</summary>
    public class CGoldTemplate
    {
        public uint m_un32ID;
        public EGameKindID m_eGameKindID;
        public int m_n32PlayWayID, m_n32DiFen, m_n32PlayerNum = 4;
        /// <summary>Gold needed to enter; High 0 is no upper limit.</summary>
        public long m_n64Low, m_n64High;
    }

    /// <summary>A tile as the TotalMJ messages carry it (no, real card, work card, state, pai-xin no).</summary>
    public class CTile
    {
        public byte m_bNO, m_bRealCardID, m_bWorkCardID, m_bState, m_bPaiXinNO;
    }

    /// <summary>One seat of a room; seat ids are 1..player number. The play fields are what the room detail sends back
    /// on (re)entry; the table play fills them.</summary>
    public class CSeat
    {
        public uint m_un32SeatID;
        /// <summary>Null: the seat is free. A robot (CUser.m_bRobot) is a stand-in player.</summary>
        public CUser m_pcUser;
        public EGameSeatState_TotalMJ m_eState;
        public bool m_bTuoGuan, m_bHuPai, m_bTingPai, m_bBankrupt;
        /// <summary>The gold the seat owes and has not paid (gold rooms), and the seat it owes it to (0: the table's minimum).</summary>
        public long m_n64Debt;
        public uint m_un32Creditor;
        public byte m_bQueCate;
        public readonly List<CTile> m_listHand = new List<CTile>(), m_listOut = new List<CTile>();
    }

    public class CRoom
    {
        public ulong m_un64RoomID;
        /// <summary>The 6-digit code of a friend room (0 for gold rooms).</summary>
        public int m_n32Pwd;
        public uint m_un32GameServerID, m_un32TemplateID, m_un32OwnerID, m_un32CreateTime;
        public EGameKindID m_eGameKindID;
        public ERoomKindID m_eRoomKindID;
        public int m_n32PlayWayID;
        /// <summary>The rule dump as the client sent it with AskCreateGameRoom (kind first); a gold room gets one built
        /// from its tier in the same layout. The room detail sends it back as it is.</summary>
        public byte[] m_arrbRule;
        /// <summary>The TotalMJ rule read from the dump by Common's own reader (null for other kinds).</summary>
        public CGameKindRule_TotalMJ m_pcRule;
        public CSeat[] m_arrSeats;
        public EGameRoomState_TotalMJ m_eState = EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady;
        public uint m_un32GameRoundNum, m_un32GameCircleNum, m_un32BankerSeatID = 1, m_un32BaseBet;
        public byte m_bDice1, m_bDice2, m_bLaiZiCardID;

        public CSeat SeatOf(CUser pcUser) => Array.Find(m_arrSeats, s => s.m_pcUser == pcUser);
        public CSeat FreeSeat() => Array.Find(m_arrSeats, s => s.m_pcUser == null);
        public IEnumerable<CUser> Humans()
        {
            foreach (CSeat pcSeat in m_arrSeats)
            {
                if (pcSeat.m_pcUser != null && !pcSeat.m_pcUser.m_bRobot)
                {
                    yield return pcSeat.m_pcUser;
                }
            }
        }
        /// <summary>A friend room keeps its seats once a round has been played (it ends by dismiss vote).</summary>
        public bool Started => m_un32GameRoundNum > 0 || m_eState > EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady;
    }

    /// <summary>One line of the friend-room round-record list (NotifyGameRoundRecord 44); the table play adds them.</summary>
    public class CRoundRecord
    {
        public long m_n64RecordID;
        public uint m_un32LogTime;
        /// <summary>Four seats (seat id 0 where nobody sat).</summary>
        public readonly CRecordSeat[] m_arrSeats = { new CRecordSeat(), new CRecordSeat(), new CRecordSeat(), new CRecordSeat() };
        public readonly List<CTile> m_listHand = new List<CTile>();
    }

    public class CRecordSeat
    {
        public uint m_un32SeatID, m_un32UserID, m_un32HuPaiNum;
        public long m_n64GoldChanged;
        public int m_n32ScoreChanged;
        public string m_strNickName = "";
    }

    public partial class CUser
    {
        public bool m_bRobot;
        /// <summary>The room and seat the user holds (kept while offline: logging in again offers to go back).</summary>
        public CRoom m_pcRoom;
        /// <summary>Logged in to the game server of its room (GS AskLogin) and not logged out.</summary>
        public bool m_bInGameServer;
        /// <summary>The tier being matched (AskQuickBeginGame), 0 when not matching.</summary>
        public uint m_un32MatchTemplateID;
        public readonly List<CRoundRecord> m_listRoundRecords = new List<CRoundRecord>();

        public CSeat Seat => m_pcRoom?.SeatOf(this);
    }

    public partial class StandInState
    {
        public const uint s_un32MJGameServerID = 1, s_un32DDZGameServerID = 2;

        public readonly Dictionary<uint, CGoldTemplate> m_dictTemplates = Tiers();
        public readonly List<CRoom> m_listRooms = new List<CRoom>();
        /// <summary>How long (wall clock) a quick start waits before it is matched; tests may change it. The client loads
        /// the game's scene when matching starts (29) and should have it before the match (30): with 0 it may load twice.</summary>
        public int m_n32MatchDelayMs = 500;
        ulong m_un64NextRoomID = 1000001;
        uint m_un32NextRobotID = 900001;

        static Dictionary<uint, CGoldTemplate> Tiers()
        {
            var dict = new Dictionary<uint, CGoldTemplate>();
            // play way: 9 幺九蛋 (ids 65..70), 10 点炮胡 (73..78), 2 血流成河 (ids 9..15), 1 血战到底 (1..7); tier i of six or seven.
            AddTiers(dict, 9, 65, new long[] { 2000, 30000, 500000 }, new long[] { 50000, 500000, 0 }, new[] { 100, 600, 2000 }, 6);
            AddTiers(dict, 10, 73, new long[] { 2000, 20000, 100000 }, new long[] { 20000, 100000, 0 }, new[] { 100, 1000, 5000 }, 6);
            AddTiers(dict, 2, 9, new long[] { 2000, 20000, 100000, 500000 }, new long[] { 50000, 750000, 0, 0 }, new[] { 200, 800, 3000, 10000 }, 7);
            AddTiers(dict, 1, 1, new long[] { 2000, 20000, 100000, 500000 }, new long[] { 50000, 750000, 0, 0 }, new[] { 400, 1500, 5000, 20000 }, 7);
            // Dou Di Zhu's quick start (lobby OnClick_PlayWay_DDZBtn): three seats.
            dict[31001] = new CGoldTemplate { m_un32ID = 31001, m_eGameKindID = EGameKindID.eGameKindID_DDZ, m_n32PlayerNum = 3, m_n32DiFen = 100 };
            return dict;
        }

        // A line of tiers repeats its first three (or four) and then the lower ones again, as the lobby's table does.
        static void AddTiers(Dictionary<uint, CGoldTemplate> dict, int n32PlayWayID, uint un32FirstID, long[] arrn64Low, long[] arrn64High, int[] arrn32DiFen, int n32Count)
        {
            for (int i = 0; i < n32Count; i++)
            {
                int j = i % arrn64Low.Length;
                dict[un32FirstID + (uint)i] = new CGoldTemplate { m_un32ID = un32FirstID + (uint)i, m_eGameKindID = EGameKindID.eGameKindID_TotalMJ,
                    m_n32PlayWayID = n32PlayWayID, m_n64Low = arrn64Low[j], m_n64High = arrn64High[j], m_n32DiFen = arrn32DiFen[j] };
            }
        }

        public CRoom FindRoom(ulong un64RoomID) => m_listRooms.Find(r => r.m_un64RoomID == un64RoomID);
        public CRoom FindRoomByPwd(int n32Pwd) => n32Pwd == 0 ? null : m_listRooms.Find(r => r.m_n32Pwd == n32Pwd);

        /// <summary>A new empty room; a friend room gets a fresh 6-digit code.</summary>
        public CRoom AddRoom(EGameKindID eKind, ERoomKindID eRoomKind, int n32PlayerNum)
        {
            var pcRoom = new CRoom { m_un64RoomID = m_un64NextRoomID++, m_eGameKindID = eKind, m_eRoomKindID = eRoomKind,
                m_un32GameServerID = eKind == EGameKindID.eGameKindID_DDZ ? s_un32DDZGameServerID : s_un32MJGameServerID,
                m_un32CreateTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), m_arrSeats = new CSeat[Math.Max(1, n32PlayerNum)] };
            for (int i = 0; i < pcRoom.m_arrSeats.Length; i++)
            {
                pcRoom.m_arrSeats[i] = new CSeat { m_un32SeatID = (uint)i + 1 };
            }
            while (eRoomKind != ERoomKindID.eRoomKindID_Gold && (pcRoom.m_n32Pwd == 0 || FindRoomByPwd(pcRoom.m_n32Pwd) != null))
            {
                pcRoom.m_n32Pwd = int.Parse(NewCode(6));
            }
            m_listRooms.Add(pcRoom);
            return pcRoom;
        }

        /// <summary>Seats the user (the given seat if free, else the first free one); false when the room is full.</summary>
        public bool Sit(CUser pcUser, CRoom pcRoom, uint un32SeatID = 0)
        {
            CSeat pcSeat = pcRoom.SeatOf(pcUser);
            if (pcSeat == null)
            {
                pcSeat = Array.Find(pcRoom.m_arrSeats, s => s.m_un32SeatID == un32SeatID && s.m_pcUser == null) ?? pcRoom.FreeSeat();
                if (pcSeat == null)
                {
                    return false;
                }
                pcSeat.m_pcUser = pcUser;
                pcSeat.m_eState = EGameSeatState_TotalMJ.eGameSeatState_Free;
            }
            pcUser.m_pcRoom = pcRoom;
            return true;
        }

        /// <summary>Frees the user's seat; a gold room with no human left goes away (a friend room stays until it is
        /// dismissed: its owner may come back to it).</summary>
        public void Stand(CUser pcUser)
        {
            CRoom pcRoom = pcUser.m_pcRoom;
            CSeat pcSeat = pcUser.Seat;
            if (pcSeat != null)
            {
                pcSeat.m_pcUser = null;
                pcSeat.m_listHand.Clear();
                pcSeat.m_listOut.Clear();
            }
            pcUser.m_pcRoom = null;
            if (pcRoom != null && pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && !pcRoom.Humans().Any())
            {
                m_listRooms.Remove(pcRoom);
            }
        }

        /// <summary>Fills the free seats with stand-in players (gold rooms do at matching).</summary>
        public void FillWithRobots(CRoom pcRoom, long n64Gold)
        {
            for (CSeat pcSeat; (pcSeat = pcRoom.FreeSeat()) != null;)
            {
                var pcRobot = new CUser { m_bRobot = true, m_un32UserID = m_un32NextRobotID++, m_n64Gold = n64Gold, m_strPwd = "" };
                pcRobot.m_strName = pcRobot.m_strNickName = "玩家" + pcRobot.m_un32UserID % 1000;
                pcSeat.m_pcUser = pcRobot;
                pcRobot.m_pcRoom = pcRoom;
            }
        }
    }
}
