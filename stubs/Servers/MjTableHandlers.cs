// Stand-in for the mahjong game server (not here): the table play of a TotalMJ room (RoomState's CRoom/CSeat hold who
// sits where, hands and discards): ready, a shuffled wall of the three suits (or the one a run lays), the deal, the
// swap of three (XLCH; WZMJ may buy it) and the missing suit (XZDD/XLCH), turns, discards, the operations offered from
// the hands' real contents (hu, gang, peng, eat for the next seat), pass, ting and bao jiao, auto-play, the dismiss
// vote, GPS positions (the lobby's report too), the GM tile tools, round and room ends scored from what happened; a
// gold room pays gangs at once, and a seat that cannot pay owes it until gold it gets pays it or it goes bankrupt.
// Stand-in players (and a player on auto-play) hu when they can, gang four they hold, else discard what they drew and
// pass.
// Ids and layouts are TotalMJ_MainLogic's (EMsgToGSSCMJFromGC in, EMsgToGCMJFromGS out). Not a rules engine.
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using TotalMJ.Logic;

namespace StandIn.Servers
{
    public partial class StandInState
    {
        /// <summary>The mahjong tables, by the id of their room.</summary>
        public readonly Dictionary<ulong, CMjTable> m_dictMjTables = new Dictionary<ulong, CMjTable>();
        /// <summary>The wall the next round deals when a run lays one (card ids: 13 for each seat from seat 1, then the
        /// draws in order); the tiles not named follow, shuffled. Null: all shuffled.</summary>
        public List<byte> m_listMjWall;
        /// <summary>A stand-in player seated in a room, or null (the lobby's user info answers for them too).</summary>
        public CUser SeatedRobot(uint un32UserID) => m_listRooms.SelectMany(r => r.m_arrSeats).Select(s => s.m_pcUser).FirstOrDefault(u => u != null && u.m_bRobot && u.m_un32UserID == un32UserID);
    }

    public class CMjTable
    {
        public CRoom m_pcRoom;
        public readonly List<CTile> m_listWall = new List<CTile>();
        /// <summary>The seat to discard (0 while claims on a discard are open) and the last discard with its seat.</summary>
        public uint m_un32Turn, m_un32OutSeat;
        public CTile m_pcOut;
        /// <summary>Operations offered to players and not answered yet (seat → EUserOperationCate_TotalMJ bits).</summary>
        public readonly Dictionary<uint, int> m_dictOffers = new Dictionary<uint, int>();
        public uint m_un32RoundID;
        public byte m_bPaiXin;
        /// <summary>Per seat index: score over the room, rounds won, self-drawn wins, wins on a discard, discards won on.</summary>
        public readonly int[] m_arrn32Total = new int[4], m_arrn32Wins = new int[4], m_arrn32ZiMo = new int[4], m_arrn32HuPao = new int[4], m_arrn32DianPao = new int[4];
        public readonly Dictionary<uint, EDissmissVoteCate> m_dictVotes = new Dictionary<uint, EDissmissVoteCate>();
        public readonly Dictionary<uint, double[]> m_dictPos = new Dictionary<uint, double[]>();
        /// <summary>The missing suit (定缺) each seat declared this round (EMJCate_TotalMJ), by seat.</summary>
        public readonly Dictionary<uint, int> m_dictQue = new Dictionary<uint, int>();
        /// <summary>The three tiles each seat gives in the swap (换三张) this round, by seat.</summary>
        public readonly Dictionary<uint, List<CTile>> m_dictSwap = new Dictionary<uint, List<CTile>>();
        public CSeat Seat(uint un32SeatID) => m_pcRoom.m_arrSeats[un32SeatID - 1];
        public uint Next(uint un32SeatID) => un32SeatID % (uint)m_pcRoom.m_arrSeats.Length + 1;
    }

    public static partial class StandInServer
    {
        const int s_n32Pass = 1, s_n32Discard = 2, s_n32Eat = 4, s_n32Peng = 8, s_n32Gang = 16, s_n32Hu = 32;

        static CMjTable MjTable(CRoom pcRoom)
        {
            CMjTable pcTable;
            if (!State.m_dictMjTables.TryGetValue(pcRoom.m_un64RoomID, out pcTable))
            {
                State.m_dictMjTables[pcRoom.m_un64RoomID] = pcTable = new CMjTable { m_pcRoom = pcRoom };
            }
            return pcTable;
        }

        // The caller's table and seat when it is at a mahjong table.
        static CMjTable MjTableOf(CSession pcSession, out CSeat pcSeat)
        {
            CRoom pcRoom = pcSession.m_pcUser?.m_pcRoom;
            pcSeat = pcRoom?.SeatOf(pcSession.m_pcUser);
            return pcSeat == null || pcRoom.m_eGameKindID != EGameKindID.eGameKindID_TotalMJ ? null : MjTable(pcRoom);
        }

        static bool Auto(CSeat pcSeat) => pcSeat.m_pcUser == null || pcSeat.m_pcUser.m_bRobot || pcSeat.m_bTuoGuan || !pcSeat.m_pcUser.Online || !pcSeat.m_pcUser.m_bInGameServer;
        static List<CTile> Standing(CSeat pcSeat) => pcSeat.m_listHand.Where(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand || t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got).ToList();

        /// <summary>Four melds (or fewer, after peng/gang/eat) and a pair, or seven pairs.</summary>
        public static bool IsMjWin(IEnumerable<byte> seqCards)
        {
            var arrn32 = new int[60];
            int n32Count = 0;
            foreach (byte b in seqCards)
            {
                arrn32[b]++;
                n32Count++;
            }
            if (n32Count % 3 != 2)
            {
                return false;
            }
            if (n32Count == 14 && arrn32.All(n => n == 0 || n == 2 || n == 4))
            {
                return true;
            }
            for (int i = 0; i < 60; i++)
            {
                if (arrn32[i] >= 2)
                {
                    arrn32[i] -= 2;
                    bool bWin = Melds(arrn32);
                    arrn32[i] += 2;
                    if (bWin)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static bool Melds(int[] arrn32)
        {
            int i = Array.FindIndex(arrn32, n => n > 0);
            if (i < 0)
            {
                return true;
            }
            if (arrn32[i] >= 3)
            {
                arrn32[i] -= 3;
                bool bOk = Melds(arrn32);
                arrn32[i] += 3;
                if (bOk)
                {
                    return true;
                }
            }
            if (i < 40 && i % 10 <= 7 && arrn32[i + 1] > 0 && arrn32[i + 2] > 0)
            {
                arrn32[i]--; arrn32[i + 1]--; arrn32[i + 2]--;
                bool bOk = Melds(arrn32);
                arrn32[i]++; arrn32[i + 1]++; arrn32[i + 2]++;
                return bOk;
            }
            return false;
        }

        // The card ids that complete the hand (13, 10, ... standing tiles).
        static List<byte> Waits(IEnumerable<byte> seqCards)
        {
            var list = seqCards.ToList();
            return Enumerable.Range(11, 29).Where(c => c % 10 != 0).Select(c => (byte)c).Where(c => IsMjWin(list.Append(c))).ToList();
        }

        static void AddTile(CMsg pcMsg, CTile pcTile, bool bPaiXin = true)
        {
            pcMsg.Add(pcTile.m_bNO);
            pcMsg.Add(pcTile.m_bRealCardID);
            pcMsg.Add(pcTile.m_bWorkCardID);
            pcMsg.Add(pcTile.m_bState);
            if (bPaiXin)
            {
                pcMsg.Add(pcTile.m_bPaiXinNO);
            }
        }

        // SMJHuPaiInfo_TotalMJ.FromMsg: the tile, hu seat/user, target seat/user, score, then the flags (hu, gang
        // shang hua, gang shang pao, qiang gang, hai di, zi mo, ...), 88 bytes.
        static void AddHuInfo(CMsg pcMsg, CTile pcTile, CMjTable pcTable, uint un32HuSeat, uint un32TarSeat, int n32Score)
        {
            AddTile(pcMsg, pcTile ?? new CTile());
            foreach (uint un32Seat in new[] { un32HuSeat, un32TarSeat })
            {
                pcMsg.Add(un32Seat);
                pcMsg.Add(un32Seat == 0 ? 0u : pcTable.Seat(un32Seat).m_pcUser?.m_un32UserID ?? 0u);
            }
            pcMsg.Add(n32Score);
            var arrb = new byte[s_n32HuInfoSize - 25];
            arrb[0] = (byte)(pcTile != null ? 1 : 0);
            arrb[5] = (byte)(pcTile != null && un32HuSeat == un32TarSeat ? 1 : 0);
            pcMsg.Add(arrb, 0, arrb.Length);
        }

        // NotifyGameSeatStateChange: seat, state, operations offered, then the tips the seat's own client reads (eat,
        // peng, gangs, hu, pending operation).
        static void SeatState(CMjTable pcTable, CSeat pcSeat, EGameSeatState_TotalMJ eState, int n32Ops = 0, CTile pcTar = null, uint un32TarSeat = 0)
        {
            pcSeat.m_eState = eState;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatStateChange);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add((int)eState);
            pcMsg.Add(n32Ops);
            List<CTile> listStand = Standing(pcSeat);
            List<CTile> listEat = (n32Ops & s_n32Eat) != 0 ? EatPartners(listStand, pcTar) : null;
            pcMsg.Add(listEat != null ? pcTar.m_bNO : (byte)0);
            pcMsg.Add(listEat != null ? pcTar.m_bRealCardID : (byte)0);
            pcMsg.Add(listEat != null ? listEat[0].m_bNO : (byte)0);
            pcMsg.Add(listEat != null ? listEat[1].m_bNO : (byte)0);
            pcMsg.Add(un32TarSeat);
            pcMsg.Add(false);
            List<CTile> listSame = pcTar == null ? null : listStand.Where(t => t.m_bRealCardID == pcTar.m_bRealCardID && t != pcTar).ToList();
            bool bPeng = (n32Ops & s_n32Peng) != 0;
            pcMsg.Add(bPeng ? pcTar.m_bNO : (byte)0);
            pcMsg.Add(bPeng ? pcTar.m_bRealCardID : (byte)0);
            pcMsg.Add(bPeng ? listSame[0].m_bNO : (byte)0);
            pcMsg.Add(bPeng ? listSame[1].m_bNO : (byte)0);
            pcMsg.Add(un32TarSeat);
            pcMsg.Add(new byte[3], 0, 3);
            bool bGang = (n32Ops & s_n32Gang) != 0;
            pcMsg.Add((byte)(bGang ? 1 : 0));
            if (bGang)
            {
                pcMsg.Add(pcTar.m_bNO);
                pcMsg.Add(pcTar.m_bRealCardID);
                foreach (CTile pcTile in listSame.Take(3))
                {
                    pcMsg.Add(pcTile.m_bNO);
                }
                pcMsg.Add(un32TarSeat);
                pcMsg.Add((byte)(un32TarSeat == pcSeat.m_un32SeatID ? EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang : EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang));
                pcMsg.Add(new byte[5], 0, 5);
            }
            AddHuInfo(pcMsg, (n32Ops & s_n32Hu) != 0 ? pcTar : null, pcTable, pcSeat.m_un32SeatID, un32TarSeat, 0);
            pcMsg.Add(0);
            pcMsg.Add(new byte[5], 0, 5);
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        static List<CTile> EatPartners(List<CTile> listStand, CTile pcTar)
        {
            int c = pcTar.m_bRealCardID;
            foreach (int[] arrn32 in new[] { new[] { c - 2, c - 1 }, new[] { c - 1, c + 1 }, new[] { c + 1, c + 2 } })
            {
                CTile a = listStand.Find(t => t.m_bRealCardID == arrn32[0]), b = listStand.Find(t => t.m_bRealCardID == arrn32[1]);
                if (a != null && b != null && arrn32.All(n => n / 10 == c / 10 && n % 10 != 0))
                {
                    return new List<CTile> { a, b };
                }
            }
            return null;
        }

        static void RoomState(CMjTable pcTable, EGameRoomState_TotalMJ eState)
        {
            pcTable.m_pcRoom.m_eState = eState;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomStateChange);
            pcMsg.Add((int)eState);
            pcMsg.Add(15);
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        static void Deal(CMjTable pcTable, CSeat pcSeat, List<CTile> listTiles)
        {
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDealMJPai);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add((byte)listTiles.Count);
            foreach (CTile pcTile in listTiles)
            {
                pcSeat.m_listHand.Add(pcTile);
                AddTile(pcMsg, pcTile, false);
            }
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        // uint32 nothing: the seat is ready; when every seat is, the round begins (stand-in players are always ready).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskReadyForPlay)]
        static void OnMjAskReady(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcTable == null || pcTable.m_pcRoom.m_eState != EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady)
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskReadyForPlay, (int)EErrorCode.eErrorCode_OperationNotAllowed, "当前不能准备");
                return;
            }
            CGoldTemplate pcTier;
            if (pcTable.m_pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && State.m_dictTemplates.TryGetValue(pcTable.m_pcRoom.m_un32TemplateID, out pcTier)
                && pcSession.m_pcUser.m_n64Gold < pcTier.m_n64Low)
            {
                pcSeat.m_n64Debt = pcTier.m_n64Low - pcSession.m_pcUser.m_n64Gold;
                Bankrupt(pcTable, pcSeat);
                return;
            }
            SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_Ready);
            foreach (CSeat pcOther in pcTable.m_pcRoom.m_arrSeats.Where(s => s.m_pcUser != null && s.m_pcUser.m_bRobot && s.m_eState != EGameSeatState_TotalMJ.eGameSeatState_Ready))
            {
                SeatState(pcTable, pcOther, EGameSeatState_TotalMJ.eGameSeatState_Ready);
            }
            if (pcTable.m_pcRoom.m_arrSeats.All(s => s.m_pcUser != null && s.m_eState == EGameSeatState_TotalMJ.eGameSeatState_Ready))
            {
                StartMjRound(pcTable);
            }
        }

        // 100036 NotifyGameSeatBankrupt: the seat without the gold to play, each seat's debt.
        static void Bankrupt(CMjTable pcTable, CSeat pcSeat)
        {
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatBankrupt);
            pcMsg.Add((int)pcSeat.m_un32SeatID);
            pcMsg.Add(pcTable.m_pcRoom.m_arrSeats.Length);
            foreach (CSeat pcOther in pcTable.m_pcRoom.m_arrSeats)
            {
                pcMsg.Add(pcOther.m_n64Debt);
            }
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        // AskBankrup: the player gives up what it owes; the table sees it bankrupt (its debt, then written off).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBankrup)]
        static void OnMjAskBankrup(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcTable != null && pcSeat.m_n64Debt > 0)
            {
                pcSeat.m_bBankrupt = true;
                Bankrupt(pcTable, pcSeat);
                pcSeat.m_n64Debt = 0;
            }
        }

        // Gold that reaches a seat which owes pays its debt: to the seat it owes (100043: seat, that seat, the sum, the
        // two golds), or towards the table's minimum; the table sees what is left owing (100036).
        static void RepayDebt(CUser pcUser, long n64Received)
        {
            CSeat pcSeat = pcUser.Seat;
            if (pcSeat == null || pcSeat.m_n64Debt <= 0 || !State.m_dictMjTables.TryGetValue(pcUser.m_pcRoom.m_un64RoomID, out CMjTable pcTable))
            {
                return;
            }
            long n64Paid = Math.Min(pcSeat.m_n64Debt, n64Received);
            pcSeat.m_n64Debt -= n64Paid;
            if (pcSeat.m_un32Creditor != 0)
            {
                CSeat pcCreditor = pcTable.Seat(pcSeat.m_un32Creditor);
                pcUser.m_n64Gold -= n64Paid;
                pcCreditor.m_pcUser.m_n64Gold += n64Paid;
                CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyRepayDebtInfo);
                pcMsg.Add(pcSeat.m_un32SeatID);
                pcMsg.Add(pcCreditor.m_un32SeatID);
                pcMsg.Add(n64Paid);
                pcMsg.Add(pcUser.m_n64Gold);
                pcMsg.Add(pcCreditor.m_pcUser.m_n64Gold);
                SendToTable(pcTable.m_pcRoom, pcMsg);
            }
            Bankrupt(pcTable, pcSeat);
        }

        // 100050 NotifyGameSeatGoldChange: seat, gold before, gold now.
        static void GoldChange(CMjTable pcTable, CSeat pcSeat, long n64Change)
        {
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatGoldChange);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add(pcSeat.m_pcUser.m_n64Gold);
            pcSeat.m_pcUser.m_n64Gold += n64Change;
            pcMsg.Add(pcSeat.m_pcUser.m_n64Gold);
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        // A gold room pays a gang at once: the discarder, or for a concealed gang each other seat, twice the base;
        // what a payer lacks it owes.
        static void GangPay(CMjTable pcTable, CSeat pcSeat, uint un32TarSeat)
        {
            CRoom pcRoom = pcTable.m_pcRoom;
            if (pcRoom.m_eRoomKindID != ERoomKindID.eRoomKindID_Gold)
            {
                return;
            }
            long n64Pay = 2L * Math.Max(1, (int)pcRoom.m_un32BaseBet);
            foreach (CSeat pcPayer in pcRoom.m_arrSeats.Where(s => s != pcSeat && (un32TarSeat == pcSeat.m_un32SeatID || s.m_un32SeatID == un32TarSeat)))
            {
                long n64Paid = Math.Min(n64Pay, pcPayer.m_pcUser.m_n64Gold);
                GoldChange(pcTable, pcPayer, -n64Paid);
                GoldChange(pcTable, pcSeat, n64Paid);
                if (n64Paid < n64Pay)
                {
                    pcPayer.m_n64Debt += n64Pay - n64Paid;
                    pcPayer.m_un32Creditor = pcSeat.m_un32SeatID;
                    Bankrupt(pcTable, pcPayer);
                }
            }
        }

        static void StartMjRound(CMjTable pcTable)
        {
            CRoom pcRoom = pcTable.m_pcRoom;
            Positions(pcTable);
            var rnd = new Random();
            var listCards = new List<byte>();
            foreach (int c in Enumerable.Range(11, 29).Where(c => c % 10 != 0))
            {
                listCards.AddRange(Enumerable.Repeat((byte)c, 4));
            }
            var listLaid = State.m_listMjWall ?? new List<byte>();
            foreach (byte b in listLaid)
            {
                listCards.Remove(b);
            }
            listCards = listLaid.Concat(listCards.OrderBy(_ => rnd.Next())).ToList();
            pcTable.m_listWall.Clear();
            for (int i = 0; i < listCards.Count; i++)
            {
                pcTable.m_listWall.Add(new CTile { m_bNO = (byte)(i + 1), m_bRealCardID = listCards[i], m_bWorkCardID = listCards[i], m_bState = (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand });
            }
            foreach (CSeat pcSeat in pcRoom.m_arrSeats)
            {
                pcSeat.m_listHand.Clear();
                pcSeat.m_listOut.Clear();
                pcSeat.m_bHuPai = pcSeat.m_bTingPai = pcSeat.m_bBankrupt = false;
                pcSeat.m_n64Debt = 0;
            }
            pcTable.m_dictOffers.Clear();
            pcTable.m_pcOut = null;
            pcTable.m_bPaiXin = 1;
            pcTable.m_un32RoundID++;
            pcRoom.m_bDice1 = (byte)rnd.Next(1, 7);
            pcRoom.m_bDice2 = (byte)rnd.Next(1, 7);
            RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay);
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundBegin);
            pcMsg.Add(pcTable.m_un32RoundID);
            pcMsg.Add(pcRoom.m_bDice1);
            pcMsg.Add(pcRoom.m_bDice2);
            pcMsg.Add(pcRoom.m_un32GameRoundNum + 1);
            pcMsg.Add(pcRoom.m_un32GameCircleNum);
            SendToTable(pcRoom, pcMsg);
            pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDiceInfo);
            pcMsg.Add(pcRoom.m_bDice1);
            pcMsg.Add(pcRoom.m_bDice2);
            SendToTable(pcRoom, pcMsg);
            pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCFromGS_NotifyGameBankerChange);
            pcMsg.Add(pcRoom.m_un32BankerSeatID);
            SendToTable(pcRoom, pcMsg);
            RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_DealingCards);
            foreach (CSeat pcSeat in pcRoom.m_arrSeats)
            {
                Deal(pcTable, pcSeat, pcTable.m_listWall.GetRange(0, 13));
                pcTable.m_listWall.RemoveRange(0, 13);
                SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameLogicProcess);
            }
            pcTable.m_dictQue.Clear();
            pcTable.m_dictSwap.Clear();
            int n32PlayWay = pcRoom.m_n32PlayWayID;
            if (n32PlayWay == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || n32PlayWay == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_WZMJ)
            {
                // XLCH and WZMJ swap three first (stand-in players give their last three), then declare the missing suit.
                foreach (CSeat pcSeat in pcRoom.m_arrSeats)
                {
                    SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_HuanShanZhang);
                }
                RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang);
                foreach (CSeat pcSeat in pcRoom.m_arrSeats.Where(Auto))
                {
                    SwapThree(pcTable, pcSeat, Standing(pcSeat).Skip(10).ToList());
                }
            }
            else if (n32PlayWay == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
            {
                DingQueBegin(pcTable);
            }
            else
            {
                RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_Playing);
                Draw(pcTable, pcTable.Seat(pcRoom.m_un32BankerSeatID));
            }
        }

        // The seat's three tiles are given (100013 to the table); once every seat has given, each takes the three of the
        // seat before it (100014), and the missing suits are declared.
        static void SwapThree(CMjTable pcTable, CSeat pcSeat, List<CTile> listGive)
        {
            pcTable.m_dictSwap[pcSeat.m_un32SeatID] = listGive;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserHuanSanZhangInfo);
            pcMsg.Add(pcSeat.m_un32SeatID);
            listGive.ForEach(t => pcMsg.Add(t.m_bNO));
            SendToTable(pcTable.m_pcRoom, pcMsg);
            if (pcTable.m_dictSwap.Count < pcTable.m_pcRoom.m_arrSeats.Length)
            {
                return;
            }
            foreach (CSeat pcTo in pcTable.m_pcRoom.m_arrSeats)
            {
                List<CTile> listGot = pcTable.m_dictSwap[(pcTo.m_un32SeatID + (uint)pcTable.m_pcRoom.m_arrSeats.Length - 2) % (uint)pcTable.m_pcRoom.m_arrSeats.Length + 1];
                pcTo.m_listHand.RemoveAll(t => pcTable.m_dictSwap[pcTo.m_un32SeatID].Contains(t));
                pcTo.m_listHand.AddRange(listGot);
                pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyHuanSanZhangResult);
                pcMsg.Add(pcTo.m_un32SeatID);
                pcTable.m_dictSwap[pcTo.m_un32SeatID].ForEach(t => pcMsg.Add(t.m_bNO));
                listGot.ForEach(t => { pcMsg.Add(t.m_bNO); pcMsg.Add(t.m_bRealCardID); pcMsg.Add(t.m_bState); });
                SendToTable(pcTable.m_pcRoom, pcMsg);
            }
            DingQueBegin(pcTable);
        }

        // byte, byte, byte the three tile nos (one suit; bought, any three): given once, while the room swaps.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskHuanSanZhang)]
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBuyHuanSanZhang)]
        static void OnMjAskHuanSanZhang(CSession pcSession, CMsg pcMsg)
        {
            bool bBuy = pcMsg.GetProtocalID() == (int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBuyHuanSanZhang;
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            var listNO = new List<byte> { pcMsg.GetByte(), pcMsg.GetByte(), pcMsg.GetByte() };
            List<CTile> listGive = pcTable == null ? null : Standing(pcSeat).Where(t => listNO.Contains(t.m_bNO)).ToList();
            if (listGive == null || pcTable.m_pcRoom.m_eState != EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang || pcTable.m_dictSwap.ContainsKey(pcSeat.m_un32SeatID)
                || listGive.Count != 3 || !bBuy && listGive.Select(t => t.m_bRealCardID / 10).Distinct().Count() != 1)
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskHuanSanZhang, (int)EErrorCode.eErrorCode_OperationNotAllowed, "请选择三张同花色的麻将!");
                return;
            }
            SwapThree(pcTable, pcSeat, listGive);
        }

        // Blood battle (XZDD/XLCH): each seat declares a missing suit; stand-in players take their shortest.
        static void DingQueBegin(CMjTable pcTable)
        {
            CRoom pcRoom = pcTable.m_pcRoom;
            RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_DingQue);
            foreach (CSeat pcSeat in pcRoom.m_arrSeats)
            {
                SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_DingQue);
            }
            foreach (CSeat pcSeat in pcRoom.m_arrSeats.Where(Auto))
            {
                DingQue(pcTable, pcSeat, Shortest(pcSeat));
            }
        }

        // A stand-in's missing suit: the suit it holds fewest of.
        static int Shortest(CSeat pcSeat) => new[] { 10, 20, 30 }.OrderBy(c => pcSeat.m_listHand.Count(t => t.m_bRealCardID / 10 * 10 == c)).First();

        // 100016 the seat's missing suit to the table; when every seat has one, the banker draws.
        static void DingQue(CMjTable pcTable, CSeat pcSeat, int n32Cate)
        {
            pcTable.m_dictQue[pcSeat.m_un32SeatID] = n32Cate;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserDingQueResult);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add(n32Cate);
            SendToTable(pcTable.m_pcRoom, pcMsg);
            if (pcTable.m_dictQue.Count == pcTable.m_pcRoom.m_arrSeats.Length)
            {
                RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_Playing);
                Draw(pcTable, pcTable.Seat(pcTable.m_pcRoom.m_un32BankerSeatID));
            }
        }

        // int32 the suit (three times): the seat's missing suit, once, while the room declares.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDingQue)]
        static void OnMjAskDingQue(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            int n32Cate = pcMsg.GetInt32();
            if (pcTable == null || pcTable.m_pcRoom.m_eState != EGameRoomState_TotalMJ.eGameRoomState_DingQue || pcTable.m_dictQue.ContainsKey(pcSeat.m_un32SeatID)
                || n32Cate != 10 && n32Cate != 20 && n32Cate != 30)
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDingQue, (int)EErrorCode.eErrorCode_OperationNotAllowed, "当前不能定缺");
                return;
            }
            DingQue(pcTable, pcSeat, n32Cate);
        }

        // The seat draws from the wall and has its turn; an empty wall ends the round drawn.
        static void Draw(CMjTable pcTable, CSeat pcSeat)
        {
            if (pcTable.m_listWall.Count == 0)
            {
                EndMjRound(pcTable, null, null, null);
                return;
            }
            CTile pcTile = pcTable.m_listWall[0];
            pcTable.m_listWall.RemoveAt(0);
            pcTile.m_bState = (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got;
            Deal(pcTable, pcSeat, new List<CTile> { pcTile });
            Turn(pcTable, pcSeat, pcTile);
        }

        // The seat is to discard; with the tile it just drew it may hu or gang four of a kind it holds.
        static void Turn(CMjTable pcTable, CSeat pcSeat, CTile pcGot)
        {
            pcTable.m_un32Turn = pcSeat.m_un32SeatID;
            pcTable.m_pcOut = null;
            List<CTile> listStand = Standing(pcSeat);
            int n32Ops = s_n32Discard;
            CTile pcTar = null;
            if (pcGot != null && IsMjWin(listStand.Select(t => t.m_bRealCardID)))
            {
                n32Ops |= s_n32Hu;
                pcTar = pcGot;
            }
            else
            {
                pcTar = listStand.GroupBy(t => t.m_bRealCardID).Where(g => g.Count() == 4).Select(g => g.First()).FirstOrDefault();
                n32Ops |= pcTar != null ? s_n32Gang : 0;
            }
            if (Auto(pcSeat))
            {
                if ((n32Ops & s_n32Hu) != 0)
                {
                    Hu(pcTable, pcSeat, pcGot, pcSeat.m_un32SeatID);
                }
                else if (pcTar != null)
                {
                    Meld(pcTable, pcSeat, EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai, EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang, pcTar, pcSeat.m_un32SeatID,
                        listStand.Where(t => t.m_bRealCardID == pcTar.m_bRealCardID && t != pcTar).ToList());
                }
                else
                {
                    Discard(pcTable, pcSeat, pcGot != null && Standing(pcSeat).Contains(pcGot) ? pcGot : listStand.Last());
                }
                return;
            }
            if (n32Ops != s_n32Discard)
            {
                // A hu or gang of its own draw may be passed (the seat then discards).
                pcTable.m_dictOffers[pcSeat.m_un32SeatID] = s_n32Pass;
            }
            SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation, n32Ops, pcTar, pcSeat.m_un32SeatID);
            // The tiles whose discard leaves a ready hand (the client marks them).
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyCanTingPaiList);
            var listTing = listStand.Select(t => t.m_bRealCardID).Distinct().Where(c => Waits(Without(listStand, c)).Count > 0).ToList();
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add((byte)listTing.Count);
            listTing.ForEach(c => pcMsg.Add(c));
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        static IEnumerable<byte> Without(List<CTile> listStand, byte bCard)
        {
            var list = listStand.Select(t => t.m_bRealCardID).ToList();
            list.Remove(bCard);
            return list;
        }

        static void Discard(CMjTable pcTable, CSeat pcSeat, CTile pcTile)
        {
            pcSeat.m_listHand.Remove(pcTile);
            pcTile.m_bState = (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Out;
            pcSeat.m_listOut.Add(pcTile);
            foreach (CTile pcOther in pcSeat.m_listHand.Where(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got))
            {
                pcOther.m_bState = (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand;
            }
            pcTable.m_un32Turn = 0;
            pcTable.m_pcOut = pcTile;
            pcTable.m_un32OutSeat = pcSeat.m_un32SeatID;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserDiscardMJPai);
            pcMsg.Add(pcSeat.m_un32SeatID);
            AddTile(pcMsg, pcTile, false);
            SendToTable(pcTable.m_pcRoom, pcMsg);
            SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameLogicProcess);
            // Claims: the players offered something answer; stand-in players hu when they can.
            pcTable.m_dictOffers.Clear();
            for (uint s = pcTable.Next(pcSeat.m_un32SeatID); s != pcSeat.m_un32SeatID; s = pcTable.Next(s))
            {
                CSeat pcOther = pcTable.Seat(s);
                List<CTile> listStand = Standing(pcOther);
                int n32Same = listStand.Count(t => t.m_bRealCardID == pcTile.m_bRealCardID);
                int n32Ops = (IsMjWin(listStand.Select(t => t.m_bRealCardID).Append(pcTile.m_bRealCardID)) ? s_n32Hu : 0) | (n32Same >= 2 ? s_n32Peng : 0)
                    | (n32Same == 3 ? s_n32Gang : 0) | (s == pcTable.Next(pcSeat.m_un32SeatID) && EatPartners(listStand, pcTile) != null ? s_n32Eat : 0);
                if (n32Ops != 0 && !Auto(pcOther))
                {
                    pcTable.m_dictOffers[s] = n32Ops | s_n32Pass;
                    SeatState(pcTable, pcOther, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation, n32Ops | s_n32Pass, pcTile, pcSeat.m_un32SeatID);
                }
            }
            if (pcTable.m_dictOffers.Count == 0)
            {
                AfterClaims(pcTable);
            }
        }

        // Nobody (human) took the discard: a stand-in player that can hu on it does, else the next seat draws.
        static void AfterClaims(CMjTable pcTable)
        {
            for (uint s = pcTable.Next(pcTable.m_un32OutSeat); s != pcTable.m_un32OutSeat; s = pcTable.Next(s))
            {
                CSeat pcOther = pcTable.Seat(s);
                if (Auto(pcOther) && IsMjWin(Standing(pcOther).Select(t => t.m_bRealCardID).Append(pcTable.m_pcOut.m_bRealCardID)))
                {
                    Hu(pcTable, pcOther, pcTable.m_pcOut, pcTable.m_un32OutSeat);
                    return;
                }
            }
            Draw(pcTable, pcTable.Seat(pcTable.Next(pcTable.m_un32OutSeat)));
        }

        // The caller's seat when the operation is offered to it now (its turn for a discard/hu/gang of its own, or
        // an open offer: on a discard, or the pass of its own draw's hu/gang); else AskRet.
        static CMjTable Offered(CSession pcSession, CMsg pcMsg, int n32Op, out CSeat pcSeat)
        {
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            int n32Offer = 0;
            bool bOk = pcTable != null && pcTable.m_pcRoom.m_eState == EGameRoomState_TotalMJ.eGameRoomState_Playing
                && (pcTable.m_un32Turn == pcSeat.m_un32SeatID && (n32Op & (s_n32Discard | s_n32Hu | s_n32Gang)) != 0
                    || pcTable.m_dictOffers.TryGetValue(pcSeat.m_un32SeatID, out n32Offer) && (n32Offer & n32Op) != 0);
            if (!bOk)
            {
                SendMJAskRet(pcSession, (EMsgToGSSCMJFromGC)pcMsg.GetProtocalID(), (int)EErrorCode.eErrorCode_OperationNotAllowed, "当前不能操作");
                return null;
            }
            return pcTable;
        }

        // byte tile no.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDiscardMJPai)]
        static void OnMjAskDiscard(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Discard, out pcSeat);
            byte bNO = pcTable == null ? (byte)0 : pcMsg.GetByte();
            CTile pcTile = pcTable == null ? null : Standing(pcSeat).Find(t => t.m_bNO == bNO);
            if (pcTile != null)
            {
                Discard(pcTable, pcSeat, pcTile);
            }
        }

        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPassOperation)]
        static void OnMjAskPass(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Pass, out pcSeat);
            if (pcTable != null)
            {
                pcTable.m_dictOffers.Remove(pcSeat.m_un32SeatID);
                if (pcTable.m_un32Turn == pcSeat.m_un32SeatID)
                {
                    SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation, s_n32Discard);
                    return;
                }
                SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameLogicProcess);
                if (pcTable.m_dictOffers.Count == 0)
                {
                    AfterClaims(pcTable);
                }
            }
        }

        // Moves the discard (or, for a concealed gang, nothing) and the seat's tiles into a meld, tells the table
        // (peng 100019 / gang 100020 / eat 100018: seat, target seat, [gang: kind, 3 flags], target tile, the tiles).
        static void Meld(CMjTable pcTable, CSeat pcSeat, EMsgToGCMJFromGS eMsg, EMJState_TotalMJ eState, CTile pcTar, uint un32TarSeat, List<CTile> listOwn)
        {
            pcTable.m_dictOffers.Clear();
            if (un32TarSeat != pcSeat.m_un32SeatID)
            {
                pcTable.Seat(un32TarSeat).m_listOut.Remove(pcTar);
                pcSeat.m_listHand.Add(pcTar);
            }
            byte bPaiXin = pcTable.m_bPaiXin++;
            foreach (CTile pcTile in listOwn.Append(pcTar))
            {
                pcTile.m_bState = (byte)eState;
                pcTile.m_bPaiXinNO = bPaiXin;
            }
            CMsg pcMsg = NewMsg(eMsg);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add(un32TarSeat);
            if (eMsg == EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai)
            {
                pcMsg.Add((int)(eState == EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang ? EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang : EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang));
                pcMsg.Add(new byte[3], 0, 3);
            }
            AddTile(pcMsg, pcTar);
            pcMsg.Add((byte)listOwn.Count);
            listOwn.ForEach(t => AddTile(pcMsg, t));
            SendToTable(pcTable.m_pcRoom, pcMsg);
            if (eMsg == EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai)
            {
                GangPay(pcTable, pcSeat, un32TarSeat);
                Draw(pcTable, pcSeat);
            }
            else
            {
                Turn(pcTable, pcSeat, null);
            }
        }

        // byte tile no [, the two own tiles].
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPengMJPai)]
        static void OnMjAskPeng(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Peng, out pcSeat);
            if (pcTable != null)
            {
                CTile pcTar = pcTable.m_pcOut;
                Meld(pcTable, pcSeat, EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserPengMJPai, EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng, pcTar, pcTable.m_un32OutSeat,
                    Standing(pcSeat).Where(t => t.m_bRealCardID == pcTar.m_bRealCardID).Take(2).ToList());
            }
        }

        // byte tile no [, 3 more, int32 kind]: on a discard (three held) or, on the seat's turn, four held.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskGangMJPai)]
        static void OnMjAskGang(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Gang, out pcSeat);
            if (pcTable == null)
            {
                return;
            }
            byte bNO = pcMsg.GetByte();
            List<CTile> listStand = Standing(pcSeat);
            if (pcTable.m_un32Turn == pcSeat.m_un32SeatID)
            {
                CTile pcTar = listStand.Find(t => t.m_bNO == bNO);
                List<CTile> listOwn = pcTar == null ? null : listStand.Where(t => t.m_bRealCardID == pcTar.m_bRealCardID && t != pcTar).ToList();
                if (listOwn?.Count == 3)
                {
                    Meld(pcTable, pcSeat, EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai, EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang, pcTar, pcSeat.m_un32SeatID, listOwn);
                }
                return;
            }
            CTile pcOut = pcTable.m_pcOut;
            Meld(pcTable, pcSeat, EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai, EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang, pcOut, pcTable.m_un32OutSeat,
                listStand.Where(t => t.m_bRealCardID == pcOut.m_bRealCardID).ToList());
        }

        // byte the discard's no, byte, byte the two own tiles.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEatMJPai)]
        static void OnMjAskEat(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Eat, out pcSeat);
            if (pcTable == null)
            {
                return;
            }
            pcMsg.GetByte();
            byte b1 = pcMsg.GetByte(), b2 = pcMsg.GetByte();
            List<CTile> listStand = Standing(pcSeat);
            List<CTile> listOwn = listStand.Where(t => t.m_bNO == b1 || t.m_bNO == b2).ToList();
            if (listOwn.Count != 2 || !listOwn.Append(pcTable.m_pcOut).Select(t => (int)t.m_bRealCardID).OrderBy(c => c).SequenceEqual(Enumerable.Range(listOwn.Append(pcTable.m_pcOut).Min(t => t.m_bRealCardID), 3)))
            {
                listOwn = EatPartners(listStand, pcTable.m_pcOut);
            }
            Meld(pcTable, pcSeat, EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEatMJPai, EMJState_TotalMJ.eMJPaiState_TotalMJ_Eat, pcTable.m_pcOut, pcTable.m_un32OutSeat, listOwn);
        }

        // byte tile no: on the seat's own draw, or on the discard offered.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskHuMJPai)]
        static void OnMjAskHu(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Hu, out pcSeat);
            if (pcTable == null)
            {
                return;
            }
            if (pcTable.m_un32Turn == pcSeat.m_un32SeatID)
            {
                List<CTile> listStand = Standing(pcSeat);
                if (IsMjWin(listStand.Select(t => t.m_bRealCardID)))
                {
                    Hu(pcTable, pcSeat, listStand.Find(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got) ?? listStand.Last(), pcSeat.m_un32SeatID);
                }
                return;
            }
            Hu(pcTable, pcSeat, pcTable.m_pcOut, pcTable.m_un32OutSeat);
        }

        // The win ends the round: self-drawn, each other seat pays the base score; on a discard, its seat pays the
        // base score for each other seat.
        static void Hu(CMjTable pcTable, CSeat pcSeat, CTile pcTile, uint un32TarSeat)
        {
            pcTable.m_dictOffers.Clear();
            int n32Base = Math.Max(1, (int)pcTable.m_pcRoom.m_un32BaseBet), n32Others = pcTable.m_pcRoom.m_arrSeats.Length - 1;
            if (un32TarSeat != pcSeat.m_un32SeatID)
            {
                pcTable.Seat(un32TarSeat).m_listOut.Remove(pcTile);
                pcSeat.m_listHand.Add(pcTile);
            }
            pcTile.m_bState = (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Hu;
            pcSeat.m_bHuPai = true;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserHuMJPai);
            AddHuInfo(pcMsg, pcTile, pcTable, pcSeat.m_un32SeatID, un32TarSeat, n32Base * n32Others);
            SendToTable(pcTable.m_pcRoom, pcMsg);
            var arrn32 = new int[pcTable.m_pcRoom.m_arrSeats.Length];
            for (int i = 0; i < arrn32.Length; i++)
            {
                arrn32[i] = i + 1 == pcSeat.m_un32SeatID ? n32Base * n32Others : un32TarSeat == pcSeat.m_un32SeatID ? -n32Base : i + 1 == un32TarSeat ? -n32Base * n32Others : 0;
            }
            int n32Idx = (int)pcSeat.m_un32SeatID - 1;
            pcTable.m_arrn32Wins[n32Idx]++;
            if (un32TarSeat == pcSeat.m_un32SeatID)
            {
                pcTable.m_arrn32ZiMo[n32Idx]++;
            }
            else
            {
                pcTable.m_arrn32HuPao[n32Idx]++;
                pcTable.m_arrn32DianPao[un32TarSeat - 1]++;
            }
            EndMjRound(pcTable, pcSeat, un32TarSeat == pcSeat.m_un32SeatID ? EGameAccountCate_TotalMJ.eGameAccountCate_ZhiMoHu : EGameAccountCate_TotalMJ.eGameAccountCate_DianPaoHu, arrn32);
        }

        // The account (100026) of a win, the round end (100027), the seats free and the room waiting again; a friend
        // room's last round also ends the room (100039) and adds the round record of each player.
        static void EndMjRound(CMjTable pcTable, CSeat pcWinner, EGameAccountCate_TotalMJ? eCate, int[] arrn32Change)
        {
            CRoom pcRoom = pcTable.m_pcRoom;
            bool bGold = pcRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold;
            arrn32Change = arrn32Change ?? new int[pcRoom.m_arrSeats.Length];
            for (int i = 0; i < pcRoom.m_arrSeats.Length; i++)
            {
                CUser pcUser = pcRoom.m_arrSeats[i].m_pcUser;
                pcTable.m_arrn32Total[i] += arrn32Change[i];
                if (arrn32Change[i] == 0)
                {
                    continue;
                }
                if (bGold)
                {
                    GoldChange(pcTable, pcRoom.m_arrSeats[i], Math.Max(-pcUser.m_n64Gold, arrn32Change[i]));
                }
                else
                {
                    // 100049 NotifyGameSeatScoreChange: seat, score before, score now.
                    CMsg pcScore = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatScoreChange);
                    pcScore.Add(pcRoom.m_arrSeats[i].m_un32SeatID);
                    pcScore.Add((long)pcUser.m_n32Score);
                    pcUser.m_n32Score += arrn32Change[i];
                    pcScore.Add((long)pcUser.m_n32Score);
                    SendToTable(pcRoom, pcScore);
                }
            }
            if (pcWinner != null)
            {
                CMsg pcAccount = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameAccount);
                int n32Idx = (int)pcWinner.m_un32SeatID - 1;
                pcAccount.Add(pcWinner.m_un32SeatID);
                pcAccount.Add((int)eCate.Value);
                pcAccount.Add(bGold ? 0 : arrn32Change[n32Idx]);
                pcAccount.Add(bGold ? (long)arrn32Change[n32Idx] : 0L);
                pcAccount.Add(pcWinner.m_pcUser.m_n32Score);
                pcAccount.Add(pcWinner.m_pcUser.m_n64Gold);
                pcAccount.Add(1);
                for (int n32Pass = 0; n32Pass < 2; n32Pass++)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        int n32Change = i < arrn32Change.Length ? arrn32Change[i] : 0;
                        if (n32Pass == 0)
                        {
                            pcAccount.Add(bGold ? 0 : n32Change);
                        }
                        else
                        {
                            pcAccount.Add(bGold ? (long)n32Change : 0L);
                        }
                        pcAccount.Add(i < arrn32Change.Length ? (int)pcRoom.m_arrSeats[i].m_pcUser.m_un32UserID : 0);
                    }
                }
                pcAccount.Add((int)pcTable.m_un32RoundID);
                SendToTable(pcRoom, pcAccount);
            }
            RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd);
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundEndInfo);
            pcMsg.Add(pcRoom.m_un64RoomID);
            pcMsg.Add(pcTable.m_un32RoundID);
            pcMsg.Add(pcWinner == null ? 1 : 0);
            pcMsg.Add((byte)0);
            pcMsg.Add((byte)0);
            pcMsg.Add(pcRoom.m_arrSeats.Length);
            for (int i = 0; i < pcRoom.m_arrSeats.Length; i++)
            {
                CSeat pcSeat = pcRoom.m_arrSeats[i];
                pcMsg.Add(pcSeat.m_un32SeatID);
                pcMsg.Add(pcSeat == pcWinner ? 1 : 0);
                pcMsg.Add(pcTable.m_arrn32DianPao[i]);
                pcMsg.Add(0);
                pcMsg.Add(bGold ? 0 : arrn32Change[i]);
                pcMsg.Add(bGold ? (long)arrn32Change[i] : 0L);
                pcMsg.Add(bGold ? pcSeat.m_pcUser.m_n64Gold : pcTable.m_arrn32Total[i]);
                pcMsg.Add(false);
            }
            SendToTable(pcRoom, pcMsg);
            if (!bGold)
            {
                pcRoom.m_un32GameRoundNum++;
                var pcRecord = new CRoundRecord { m_n64RecordID = (long)pcRoom.m_un64RoomID * 100 + pcRoom.m_un32GameRoundNum, m_un32LogTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                for (int i = 0; i < pcRoom.m_arrSeats.Length && i < 4; i++)
                {
                    CUser pcUser = pcRoom.m_arrSeats[i].m_pcUser;
                    pcRecord.m_arrSeats[i] = new CRecordSeat { m_un32SeatID = (uint)i + 1, m_un32UserID = pcUser.m_un32UserID, m_n32ScoreChanged = arrn32Change[i],
                        m_un32HuPaiNum = (uint)(pcRoom.m_arrSeats[i] == pcWinner ? 1 : 0), m_strNickName = pcUser.m_strNickName ?? "" };
                }
                foreach (CUser pcUser in pcRoom.Humans())
                {
                    pcUser.m_listRoundRecords.Add(pcRecord);
                }
            }
            else
            {
                pcRoom.Humans().ToList().ForEach(u => u.m_n32GoldRounds++);
            }
            if (pcWinner != null && pcWinner.m_un32SeatID != pcRoom.m_un32BankerSeatID)
            {
                pcRoom.m_un32BankerSeatID = pcTable.Next(pcRoom.m_un32BankerSeatID);
                // Back at seat 1, the first banker: the banker has gone round the table once more.
                pcRoom.m_un32GameCircleNum += pcRoom.m_un32BankerSeatID == 1 ? 1u : 0u;
            }
            // The seats' states tell each client to redraw them (the new gold or score) and to drop any offer still shown.
            foreach (CSeat pcSeat in pcRoom.m_arrSeats)
            {
                SeatState(pcTable, pcSeat, EGameSeatState_TotalMJ.eGameSeatState_Free);
            }
            if (!bGold && pcRoom.m_pcRule != null && (pcRoom.m_pcRule.un32CircleNum > 0 ? pcRoom.m_un32GameCircleNum >= pcRoom.m_pcRule.un32CircleNum
                : pcRoom.m_un32GameRoundNum >= Math.Max(1, pcRoom.m_pcRule.un32RoundNum)))
            {
                EndMjRoom(pcTable);
                return;
            }
            RoomState(pcTable, EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady);
        }

        // 100039 NotifyGameRoomEndInfo: four seats' totals over the room; then the room is gone.
        static void EndMjRoom(CMjTable pcTable)
        {
            CRoom pcRoom = pcTable.m_pcRoom;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomEndInfo);
            for (int i = 0; i < 4; i++)
            {
                pcMsg.Add(i < pcRoom.m_arrSeats.Length ? (uint)i + 1 : 0u);
                foreach (int n32 in new[] { Get(pcTable.m_arrn32ZiMo, i), Get(pcTable.m_arrn32HuPao, i), 0, Get(pcTable.m_arrn32DianPao, i), 0 })
                {
                    pcMsg.Add((uint)n32);
                }
                pcMsg.Add(Get(pcTable.m_arrn32Total, i));
                pcMsg.Add(0L);
                pcMsg.Add((int)pcRoom.m_un32GameRoundNum);
                pcMsg.Add(Get(pcTable.m_arrn32Wins, i));
            }
            SendToTable(pcRoom, pcMsg);
            CClub pcClub = State.m_listClubs.FirstOrDefault(c => c.m_listFloors.Any(f => f.m_arrRooms.Contains(pcRoom)));
            if (pcClub != null)
            {
                // A club table's game goes into the club's records, which its day statistics read.
                int n32Floor = pcClub.m_listFloors.FindIndex(f => f.m_arrRooms.Contains(pcRoom));
                var pcRecord = new CClubRecord { m_un32Time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    m_un32RoomNo = (uint)(n32Floor * 8 + Array.IndexOf(pcClub.m_listFloors[n32Floor].m_arrRooms, pcRoom) + 1) };
                for (int i = 0; i < pcRoom.m_arrSeats.Length; i++)
                {
                    if (pcRoom.m_arrSeats[i].m_pcUser != null)
                    {
                        pcRecord.m_listScores.Add(new KeyValuePair<CUser, int>(pcRoom.m_arrSeats[i].m_pcUser, Get(pcTable.m_arrn32Total, i)));
                    }
                }
                pcClub.m_listRecords.Add(pcRecord);
            }
            pcRoom.m_eState = EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady;
            pcRoom.m_un32GameRoundNum = 0;
            foreach (CSeat pcSeat in pcRoom.m_arrSeats.Where(s => s.m_pcUser != null))
            {
                State.Stand(pcSeat.m_pcUser);
            }
            State.m_listRooms.Remove(pcRoom);
            State.m_dictMjTables.Remove(pcRoom.m_un64RoomID);
        }

        static int Get(int[] arrn32, int i) => i < arrn32.Length ? arrn32[i] : 0;

        // bool on: the server plays for the seat (100033 to the table) as for a stand-in player: it gives its three or
        // declares its missing suit if the room waits for that, and on its turn it plays at once.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskSetTuoGuan)]
        static void OnMjAskTuoGuan(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcTable == null)
            {
                return;
            }
            pcSeat.m_bTuoGuan = pcMsg.GetBoolean();
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTuoGuanInfo);
            pcRet.Add(pcSeat.m_un32SeatID);
            pcRet.Add(pcSeat.m_bTuoGuan);
            SendToTable(pcTable.m_pcRoom, pcRet);
            if (pcSeat.m_bTuoGuan)
            {
                PlayFor(pcTable, pcSeat);
            }
        }

        // What the room waits for from the seat (auto-play turned on, or its user leaving the game server) is played
        // for it as for a stand-in player.
        static void PlayFor(CMjTable pcTable, CSeat pcSeat)
        {
            if (pcTable.m_pcRoom.m_eState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang && !pcTable.m_dictSwap.ContainsKey(pcSeat.m_un32SeatID))
            {
                SwapThree(pcTable, pcSeat, Standing(pcSeat).Skip(10).ToList());
            }
            else if (pcTable.m_pcRoom.m_eState == EGameRoomState_TotalMJ.eGameRoomState_DingQue && !pcTable.m_dictQue.ContainsKey(pcSeat.m_un32SeatID))
            {
                DingQue(pcTable, pcSeat, Shortest(pcSeat));
            }
            else if (pcTable.m_pcRoom.m_eState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                if (pcTable.m_un32Turn == pcSeat.m_un32SeatID)
                {
                    Turn(pcTable, pcSeat, Standing(pcSeat).Find(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got));
                }
                else if (pcTable.m_dictOffers.Remove(pcSeat.m_un32SeatID) && pcTable.m_dictOffers.Count == 0)
                {
                    AfterClaims(pcTable);
                }
            }
        }

        // byte tile no, gang tiles (3 bytes, kind): declares ready and discards the tile (100025 to the table).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskTingPai)]
        static void OnMjAskTing(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = Offered(pcSession, pcMsg, s_n32Discard, out pcSeat);
            byte bNO = pcTable == null ? (byte)0 : pcMsg.GetByte();
            CTile pcTile = pcTable == null ? null : Standing(pcSeat).Find(t => t.m_bNO == bNO);
            if (pcTile == null || Waits(Without(Standing(pcSeat), pcTile.m_bRealCardID)).Count == 0)
            {
                return;
            }
            TingFlag(pcTable, pcSeat);
            Discard(pcTable, pcSeat, pcTile);
        }

        static void TingFlag(CMjTable pcTable, CSeat pcSeat)
        {
            pcSeat.m_bTingPai = true;
            CMsg pcMsg = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTingPaiFlag);
            pcMsg.Add(pcSeat.m_un32SeatID);
            pcMsg.Add(true);
            SendToTable(pcTable.m_pcRoom, pcMsg);
        }

        // Bao jiao (报叫): a ready hand is declared (100030 with the seat's waits, then its ting flag).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBaoJiao)]
        static void OnMjAskBaoJiao(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcTable == null || pcTable.m_pcRoom.m_eState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return;
            }
            // The waits of the hand as it stands (without the tile just drawn): card, score, gang shang hua/pao, qiang gang.
            List<CTile> listStand = Standing(pcSeat);
            List<byte> listWaits = Waits(listStand.Where(t => listStand.Count % 3 != 2 || t.m_bState != (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Got).Select(t => t.m_bRealCardID));
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatBaoJiao);
            pcRet.Add(pcSeat.m_un32SeatID);
            pcRet.Add((byte)listWaits.Count);
            foreach (byte c in listWaits)
            {
                pcRet.Add(c);
                pcRet.Add((byte)1);
                pcRet.Add(new byte[3], 0, 3);
            }
            SendToTable(pcTable.m_pcRoom, pcRet);
            TingFlag(pcTable, pcSeat);
        }

        // byte the tile to discard, byte count, the tile nos: what discarding it would wait on (100053, keyed by its card id
        // as the client keeps it).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskTingPaiDetailInfo)]
        static void OnMjAskTingDetail(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            byte bNO = pcMsg.GetByte();
            CTile pcTile = pcTable == null ? null : Standing(pcSeat).Find(t => t.m_bNO == bNO);
            if (pcTile == null)
            {
                return;
            }
            List<byte> listWaits = Waits(Without(Standing(pcSeat), pcTile.m_bRealCardID));
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_TingPaiDetailInfo);
            pcRet.Add(pcSeat.m_un32SeatID);
            pcRet.Add(pcTile.m_bRealCardID);
            pcRet.Add((byte)listWaits.Count);
            foreach (byte c in listWaits)
            {
                AddHuInfo(pcRet, new CTile { m_bRealCardID = c, m_bWorkCardID = c }, pcTable, pcSeat.m_un32SeatID, 0, Math.Max(1, (int)pcTable.m_pcRoom.m_un32BaseBet));
            }
            pcSession.Send(pcRet);
        }

        // bool agree, bool apply: the vote (100028 to the table, with the seat that asked: the first to vote); all
        // agreeing ends the room, one denial ends the vote (100029 result).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDismissVote)]
        static void OnMjAskDismissVote(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            bool bAgree = pcMsg.GetBoolean(), bApply = pcMsg.GetBoolean();
            if (pcTable == null || !bApply && pcTable.m_dictVotes.Count == 0)
            {
                return;
            }
            pcTable.m_dictVotes[pcSeat.m_un32SeatID] = bAgree ? EDissmissVoteCate.eDissmissVoteCate_Agree : EDissmissVoteCate.eDissmissVoteCate_Deny;
            foreach (CSeat pcRobot in pcTable.m_pcRoom.m_arrSeats.Where(s => s.m_pcUser != null && s.m_pcUser.m_bRobot))
            {
                pcTable.m_dictVotes[pcRobot.m_un32SeatID] = EDissmissVoteCate.eDissmissVoteCate_Agree;
            }
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDismissVoteInfo);
            pcRet.Add(60);
            pcRet.Add((uint)pcTable.m_dictVotes.Count);
            foreach (var kv in pcTable.m_dictVotes)
            {
                pcRet.Add(kv.Key);
                pcRet.Add((int)kv.Value);
            }
            pcRet.Add(pcTable.m_dictVotes.Keys.First());
            SendToTable(pcTable.m_pcRoom, pcRet);
            bool bDenied = pcTable.m_dictVotes.ContainsValue(EDissmissVoteCate.eDissmissVoteCate_Deny);
            if (bDenied || pcTable.m_pcRoom.m_arrSeats.All(s => s.m_pcUser == null || pcTable.m_dictVotes.ContainsKey(s.m_un32SeatID)))
            {
                pcTable.m_dictVotes.Clear();
                CMsg pcResult = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDismissVoteResult);
                pcResult.Add((int)(bDenied ? EDissmissVoteCate.eDissmissVoteCate_Deny : EDissmissVoteCate.eDissmissVoteCate_Agree));
                SendToTable(pcTable.m_pcRoom, pcResult);
                if (!bDenied)
                {
                    EndMjRoom(pcTable);
                }
            }
        }

        // double longitude, latitude (to the game server, or the lobby's AskReportGCPosition at a table): kept for the
        // seat, the stand-in players placed a little north of it; every known position goes to the table (100031).
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_ReportGCPosition)]
        [OnMsg((int)msg_define.EMsgDefineID_cs.eMsgDefineID_AskReportGCPosition)]
        static void OnMjReportPosition(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            if (pcTable == null)
            {
                return;
            }
            double[] arrdPos = pcTable.m_dictPos[pcSession.m_pcUser.m_un32UserID] = new[] { pcMsg.GetDouble(), pcMsg.GetDouble() };
            foreach (CSeat pcRobot in pcTable.m_pcRoom.m_arrSeats.Where(s => s.m_pcUser != null && s.m_pcUser.m_bRobot))
            {
                pcTable.m_dictPos[pcRobot.m_pcUser.m_un32UserID] = new[] { arrdPos[0], arrdPos[1] + 0.01 * pcRobot.m_un32SeatID };
            }
            Positions(pcTable);
        }

        // Every known position to the table (100031); again at each round's start, when all seats are known.
        static void Positions(CMjTable pcTable)
        {
            foreach (var kv in pcTable.m_dictPos)
            {
                CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEarthPos);
                pcRet.Add(kv.Key);
                pcRet.Add(kv.Value[0]);
                pcRet.Add(kv.Value[1]);
                SendToTable(pcTable.m_pcRoom, pcRet);
            }
        }

        // GM (a tester's only): byte card id — the next tile drawn from the wall is one of that card.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDealSpecifiedMJPai)]
        static void OnMjAskDealSpecified(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = GmTableOf(pcSession, out pcSeat);
            byte bCard = pcMsg.GetByte();
            CTile pcTile = pcTable?.m_listWall.Find(t => t.m_bRealCardID == bCard);
            if (pcTile != null)
            {
                pcTable.m_listWall.Remove(pcTile);
                pcTable.m_listWall.Insert(0, pcTile);
            }
        }

        // The table of a tester (an account the settings name): only testers get the GM tools.
        static CMjTable GmTableOf(CSession pcSession, out CSeat pcSeat)
        {
            CMjTable pcTable = MjTableOf(pcSession, out pcSeat);
            return pcSession.m_pcUser?.m_eCate == EGameUserCate.eGameUserCate_Tester ? pcTable : null;
        }

        // GM (a tester's only): byte hand tile no, byte card id — the hand tile takes that card from the wall (the
        // wall tile the hand's old card); 100034 to the player.
        [OnMsg((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskExchangeMJPai)]
        static void OnMjAskExchange(CSession pcSession, CMsg pcMsg)
        {
            CSeat pcSeat;
            CMjTable pcTable = GmTableOf(pcSession, out pcSeat);
            byte bNO = pcMsg.GetByte(), bCard = pcMsg.GetByte();
            CTile pcHand = pcTable == null ? null : Standing(pcSeat).Find(t => t.m_bNO == bNO);
            CTile pcWall = pcTable?.m_listWall.Find(t => t.m_bRealCardID == bCard);
            if (pcHand == null || pcWall == null)
            {
                SendMJAskRet(pcSession, EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskExchangeMJPai, (int)EErrorCode.eErrorCode_InvalidParam, "没有这张牌");
                return;
            }
            pcWall.m_bRealCardID = pcWall.m_bWorkCardID = pcHand.m_bRealCardID;
            pcHand.m_bRealCardID = pcHand.m_bWorkCardID = bCard;
            CMsg pcRet = NewMsg(EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyExchangeMJPai);
            pcRet.Add(pcSeat.m_un32SeatID);
            pcRet.Add(bNO);
            pcRet.Add(bCard);
            pcSession.Send(pcRet);
        }
    }
}
