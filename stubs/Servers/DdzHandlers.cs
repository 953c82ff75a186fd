// Stand-in for the Dou Di Zhu game server (not here): the table of a room that matching made (RoomHandlers: the
// player and stand-in players in its seats); a shuffled deck, bidding, doubling, showing cards, plays checked with the
// client's own Function_Poker, the round scored from what happened. Ids and layouts are DDZ_MainLogic's (112001 on,
// both ways); cards go out in the server's encoding (rank*10+suit, A and 2 as 11-14 and 21-24, jokers 161 and 171).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common.Logic;
using Framework;

namespace StandIn.Servers
{
    public partial class StandInState
    {
        /// <summary>The DDZ tables, by the id of their room (RoomState's CRoom, which holds who sits where).</summary>
        public readonly Dictionary<ulong, CDdzTable> m_dictDdzTables = new Dictionary<ulong, CDdzTable>();
        /// <summary>The deck the next DDZ round deals when a run lays one (54 server card ids: 17 for each of seats
        /// 1-3, then the 3 bottom cards); else the deck is shuffled.</summary>
        public List<byte> m_listDdzDeck;
        /// <summary>How long the deal lasts before the bidding, in ms (showing cards then is x4; tests may change it).</summary>
        public int m_n32DdzDealMs = 2000;
        /// <summary>How long the bill (the round-end panel) lasts before the next round, in ms.</summary>
        public int m_n32DdzBillMs = 5000;
    }

    public class CDdzSeat
    {
        public byte m_bSeatID;
        /// <summary>The player (CUser.m_bRobot for a stand-in player) and whether it has entered the table.</summary>
        public CUser m_pcUser;
        public bool m_bEntered, m_bAuto;
        public List<byte> m_listHand = new List<byte>();
        public enum_role_ddz m_eRole;
        /// <summary>Doubling: 255 not chosen yet, 0 no, 2 double, 4 super double.</summary>
        public byte m_bMultiple = 255, m_bOpen;
        public int m_n32Plays;

        /// <summary>Stand-in players and a player on auto-play act by themselves.</summary>
        public bool Automatic => m_pcUser.m_bRobot || m_bAuto;
    }

    public class CDdzTable
    {
        public const int s_n32MultipleLimit = 64;
        public CRoom m_pcRoom;
        public EGameRoomState_DDZ m_eState = EGameRoomState_DDZ.room_state_ready;
        public byte m_bOperator, m_bLastSeat;
        /// <summary>Seats 1-3 (index 0 unused).</summary>
        public readonly CDdzSeat[] m_arrSeats = new CDdzSeat[4];
        public List<byte> m_listBottom = new List<byte>(), m_listLast = new List<byte>();
        /// <summary>The seats that called or grabbed, in order, and the bidding turns taken.</summary>
        public readonly List<byte> m_listBids = new List<byte>();
        public int m_n32BidTurns, m_n32Round;
        public readonly Dictionary<enum_multiple_ddz, int> m_dictMultiple = new Dictionary<enum_multiple_ddz, int>();

        /// <summary>The tier's base score (底分), which the room holds.</summary>
        public int BaseScore => Math.Max(1, (int)m_pcRoom.m_un32BaseBet);
        public IEnumerable<CDdzSeat> Seats => m_arrSeats.Skip(1);
        public CDdzSeat SeatOf(CUser pcUser) => Seats.FirstOrDefault(p => p.m_pcUser == pcUser);
    }

    public static partial class StandInServer
    {
        const int s_n32DdzLoginHall = 112006, s_n32DdzEnterRoom = 112010, s_n32DdzAction = 112022;

        static CMsg DdzMsg(int n32ID)
        {
            var pcMsg = new CMsg(256);
            pcMsg.SetProtocalID(n32ID);
            return pcMsg;
        }

        // To every player at the table that has entered it.
        static void DdzSend(CDdzTable pcTable, CMsg pcMsg)
        {
            foreach (CDdzSeat pcSeat in pcTable.Seats.Where(p => p.m_bEntered && !p.m_pcUser.m_bRobot))
            {
                pcSeat.m_pcUser.m_pcSession?.Send(pcMsg);
            }
        }

        // 112003 gs_common_ack: int32 error (DDZ_MainLogic's tips 1-13), uint32 the request's id.
        static void DdzFail(CSession pcSession, int n32Error, int n32Api)
        {
            CMsg pcMsg = DdzMsg(112003);
            pcMsg.Add(n32Error);
            pcMsg.Add((uint)n32Api);
            pcSession.Send(pcMsg);
        }

        // The user's seat at the table, if the request may act now (in the state, on its own turn when asked);
        // else 112003 (6 not at a table, 8 room state, 9 seat).
        static CDdzSeat DdzTurn(CSession pcSession, int n32Api, EGameRoomState_DDZ eState, bool bOwnTurn)
        {
            CDdzTable pcTable = DdzTableOf(pcSession.m_pcUser);
            CDdzSeat pcSeat = pcTable?.SeatOf(pcSession.m_pcUser);
            int n32Error = pcSeat == null ? 6 : pcTable.m_eState != eState ? 8 : bOwnTurn && pcTable.m_bOperator != pcSeat.m_bSeatID ? 9 : 0;
            if (n32Error != 0)
            {
                DdzFail(pcSession, n32Error, n32Api);
                return null;
            }
            return pcSeat;
        }

        static CDdzTable DdzTableOf(CUser pcUser)
        {
            CDdzTable pcTable = null;
            return pcUser?.m_pcRoom != null && State.m_dictDdzTables.TryGetValue(pcUser.m_pcRoom.m_un64RoomID, out pcTable) ? pcTable : null;
        }

        static CDdzTable DdzTableOf(CDdzSeat pcSeat) => DdzTableOf(pcSeat.m_pcUser);

        // 112012: byte state, byte seat to act, int32 time to act in ms.
        static void DdzState(CDdzTable pcTable, EGameRoomState_DDZ eState, byte bOperator)
        {
            pcTable.m_eState = eState;
            pcTable.m_bOperator = bOperator;
            CMsg pcMsg = DdzMsg(112012);
            AddDdzState(pcMsg, pcTable);
            DdzSend(pcTable, pcMsg);
        }

        static void AddDdzState(CMsg pcMsg, CDdzTable pcTable)
        {
            pcMsg.Add((byte)pcTable.m_eState);
            pcMsg.Add(pcTable.m_bOperator);
            pcMsg.Add(pcTable.m_eState == EGameRoomState_DDZ.room_state_play || pcTable.m_eState == EGameRoomState_DDZ.room_state_call ? 15000 : 0);
        }

        // One seat as Common_GetRoomSeat reads it: seat, user, nickname, head URL (none), gold, role, auto-play,
        // doubling, shown, hand.
        static void AddDdzSeat(CMsg pcMsg, CDdzSeat pcSeat)
        {
            pcMsg.Add(pcSeat.m_bSeatID);
            pcMsg.Add((int)pcSeat.m_pcUser.m_un32UserID);
            pcMsg.AddStr(pcSeat.m_pcUser.m_strNickName);
            pcMsg.Add(0u);
            pcMsg.Add(pcSeat.m_pcUser.m_n64Gold);
            pcMsg.Add((byte)pcSeat.m_eRole);
            pcMsg.Add(pcSeat.m_bAuto);
            pcMsg.Add(pcSeat.m_bMultiple);
            pcMsg.Add(pcSeat.m_bOpen);
            AddDdzCards(pcMsg, pcSeat.m_listHand);
        }

        static void AddDdzCards(CMsg pcMsg, List<byte> listCards)
        {
            pcMsg.Add(listCards.Count);
            foreach (byte bCard in listCards)
            {
                pcMsg.Add(bCard);
            }
        }

        // 112013: one seat changed.
        static void DdzSeatChanged(CDdzTable pcTable, CDdzSeat pcSeat)
        {
            CMsg pcMsg = DdzMsg(112013);
            AddDdzSeat(pcMsg, pcSeat);
            DdzSend(pcTable, pcMsg);
        }

        // 112028: one of the room's multiples changed.
        static void DdzMultiple(CDdzTable pcTable, enum_multiple_ddz eKind, int n32Value)
        {
            pcTable.m_dictMultiple[eKind] = n32Value;
            CMsg pcMsg = DdzMsg(112028);
            pcMsg.Add((byte)eKind);
            pcMsg.Add(n32Value);
            DdzSend(pcTable, pcMsg);
        }

        [OnMsg(112001)]
        static void OnDdzHeartBeat(CSession pcSession, CMsg pcMsg)
        {
            pcSession.Send(DdzMsg(112002));
        }

        // int32 user, int32 the verify code of the lobby login → 112007 (int32 hall kind); a wrong one gets error 3.
        [OnMsg(s_n32DdzLoginHall)]
        static void OnDdzLoginHall(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            if (pcUser == null || pcUser.m_un32UserID != (uint)pcMsg.GetInt32() || pcUser.m_n32VerifyCode != pcMsg.GetInt32())
            {
                DdzFail(pcSession, 3, s_n32DdzLoginHall);
                return;
            }
            pcUser.m_bInGameServer = true;
            CMsg pcRet = DdzMsg(112007);
            pcRet.Add(0);
            pcSession.Send(pcRet);
        }

        // int64 the room matching gave (the user must sit in it) → the table (112011); the round starts once every
        // player has entered.
        [OnMsg(s_n32DdzEnterRoom)]
        static void OnDdzEnterRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CRoom pcRoom = State.FindRoom((ulong)pcMsg.GetInt64());
            if (pcUser == null || pcRoom == null || pcRoom.m_eGameKindID != EGameKindID.eGameKindID_DDZ || pcRoom.SeatOf(pcUser) == null)
            {
                DdzFail(pcSession, pcUser == null ? 6 : 5, s_n32DdzEnterRoom);
                return;
            }
            DdzEnter(pcUser, pcRoom);
        }

        static void DdzEnter(CUser pcUser, CRoom pcRoom)
        {
            CDdzTable pcTable;
            if (!State.m_dictDdzTables.TryGetValue(pcRoom.m_un64RoomID, out pcTable))
            {
                pcTable = State.m_dictDdzTables[pcRoom.m_un64RoomID] = new CDdzTable { m_pcRoom = pcRoom };
                foreach (CSeat pcSeat in pcRoom.m_arrSeats)
                {
                    pcTable.m_arrSeats[pcSeat.m_un32SeatID] = new CDdzSeat { m_bSeatID = (byte)pcSeat.m_un32SeatID, m_pcUser = pcSeat.m_pcUser, m_bEntered = pcSeat.m_pcUser.m_bRobot };
                }
                for (int i = 1; i <= 6; i++)
                {
                    pcTable.m_dictMultiple[(enum_multiple_ddz)i] = 1;
                }
            }
            pcTable.SeatOf(pcUser).m_bEntered = true;
            // 112011: room, rule (type, old template, pay way, play way, round, multiple limit, base score, spare),
            // state, multiples, bottom cards (none shown), seats, plays so far (none).
            CMsg pcMsg = DdzMsg(112011);
            pcMsg.Add((long)pcRoom.m_un64RoomID);
            pcMsg.Add((byte)0);
            pcMsg.Add((int)pcRoom.m_un32TemplateID);
            pcMsg.Add((byte)0);
            pcMsg.Add((byte)0);
            pcMsg.Add((byte)0);
            pcMsg.Add(CDdzTable.s_n32MultipleLimit);
            pcMsg.Add(pcTable.BaseScore);
            pcMsg.Add(0L);
            AddDdzState(pcMsg, pcTable);
            pcMsg.Add(pcTable.m_dictMultiple.Count);
            foreach (KeyValuePair<enum_multiple_ddz, int> kv in pcTable.m_dictMultiple)
            {
                pcMsg.Add((byte)kv.Key);
                pcMsg.Add(kv.Value);
            }
            pcMsg.Add(0);
            pcMsg.Add(3);
            foreach (CDdzSeat pcSeat in pcTable.Seats)
            {
                AddDdzSeat(pcMsg, pcSeat);
            }
            pcMsg.Add(0);
            pcUser.m_pcSession?.Send(pcMsg);
            if (pcTable.m_eState == EGameRoomState_DDZ.room_state_ready && pcTable.Seats.All(p => p.m_bEntered))
            {
                DdzDeal(pcTable);
                DdzAutoAct(pcTable);
            }
        }

        // Deals 17 cards a seat (112014: byte deal stage 1, seat, cards) and keeps 3 at the bottom; the bidding starts
        // at seat 1 when the deal time is over (or a player shows cards).
        static void DdzDeal(CDdzTable pcTable)
        {
            List<byte> listDeck = State.m_listDdzDeck;
            State.m_listDdzDeck = null;
            if (listDeck == null)
            {
                listDeck = new List<byte> { 161, 171 };
                for (int r = 1; r <= 13; r++)
                {
                    for (int s = 1; s <= 4; s++)
                    {
                        listDeck.Add((byte)(r * 10 + s));
                    }
                }
                listDeck = listDeck.OrderBy(b => State.m_pcRandom.Next()).ToList();
            }
            DdzState(pcTable, EGameRoomState_DDZ.room_state_deal, 0);
            foreach (CDdzSeat pcSeat in pcTable.Seats)
            {
                pcSeat.m_listHand = listDeck.GetRange(17 * (pcSeat.m_bSeatID - 1), 17);
                CMsg pcMsg = DdzMsg(112014);
                pcMsg.Add((byte)1);
                pcMsg.Add(pcSeat.m_bSeatID);
                AddDdzCards(pcMsg, pcSeat.m_listHand);
                DdzSend(pcTable, pcMsg);
            }
            pcTable.m_listBottom = listDeck.GetRange(51, 3);
            pcTable.m_listBids.Clear();
            pcTable.m_n32BidTurns = 0;
            int n32Round = ++pcTable.m_n32Round;
            StandInState pcState = State;
            Task.Delay(State.m_n32DdzDealMs).ContinueWith(_ =>
            {
                lock (s_pcLock)
                {
                    if (pcState == State && pcTable.m_eState == EGameRoomState_DDZ.room_state_deal && pcTable.m_n32Round == n32Round)
                    {
                        DdzState(pcTable, EGameRoomState_DDZ.room_state_call, 1);
                        DdzAutoAct(pcTable);
                    }
                }
            });
        }

        // Lets the stand-in players (and a player on auto-play) act while it is their turn: they bid with three or
        // more 2s and jokers (the last to speak also when nobody has called), never double, and play the first
        // hint or pass.
        static void DdzAutoAct(CDdzTable pcTable)
        {
            while (true)
            {
                CDdzSeat pcSeat = pcTable.m_eState == EGameRoomState_DDZ.room_state_double ? pcTable.Seats.FirstOrDefault(p => p.Automatic && p.m_bMultiple == 255)
                    : pcTable.m_bOperator != 0 && pcTable.m_eState != EGameRoomState_DDZ.room_state_bill && pcTable.m_arrSeats[pcTable.m_bOperator].Automatic ? pcTable.m_arrSeats[pcTable.m_bOperator] : null;
                if (pcSeat == null)
                {
                    return;
                }
                if (pcTable.m_eState == EGameRoomState_DDZ.room_state_double)
                {
                    DdzDouble(pcTable, pcSeat, 0);
                }
                else if (pcTable.m_eState == EGameRoomState_DDZ.room_state_call)
                {
                    bool bStrong = pcSeat.m_listHand.Count(b => Function_Poker.GetPokerRank(b) >= 15) >= 3;
                    DdzBid(pcTable, pcSeat.m_bSeatID, bStrong || pcTable.m_n32BidTurns == 2 && pcTable.m_listBids.Count == 0);
                }
                else
                {
                    Dictionary<byte, List<byte>> dictHints = Function_Poker.FindDDZPromptCards(pcTable.m_listLast, pcSeat.m_listHand);
                    var listPlay = new List<byte>();
                    foreach (byte bRank in dictHints.Count > 0 ? dictHints[0] : listPlay.ToList())
                    {
                        listPlay.Add(pcSeat.m_listHand.First(b => Function_Poker.GetPokerRank(b) == bRank && !listPlay.Contains(b)));
                    }
                    DdzPlay(pcTable, pcSeat, listPlay);
                }
            }
        }

        // byte call/grab (1) or not (0), int32 points (unused in gold rooms).
        [OnMsg(112017)]
        static void OnDdzGrabLandlord(CSession pcSession, CMsg pcMsg)
        {
            CDdzSeat pcSeat = DdzTurn(pcSession, 112017, EGameRoomState_DDZ.room_state_call, true);
            if (pcSeat != null)
            {
                DdzBid(DdzTableOf(pcSeat), pcSeat.m_bSeatID, pcMsg.GetByte() != 0);
                DdzAutoAct(DdzTableOf(pcSeat));
            }
        }

        // Each seat speaks once from seat 1; the first to call (grab multiple 2) may be outbid by a grab (each x2)
        // and then has the last say; the last yes takes the landlord. Nobody calling deals again. 112018 per bid.
        static void DdzBid(CDdzTable pcTable, byte bSeat, bool bYes)
        {
            pcTable.m_n32BidTurns++;
            if (bYes)
            {
                pcTable.m_listBids.Add(bSeat);
                DdzMultiple(pcTable, enum_multiple_ddz.multiple_grab, pcTable.m_listBids.Count == 1 ? 2 : pcTable.m_dictMultiple[enum_multiple_ddz.multiple_grab] * 2);
            }
            CMsg pcMsg = DdzMsg(112018);
            pcMsg.Add(bSeat);
            pcMsg.Add((byte)(bYes ? 1 : 0));
            pcMsg.Add(0);
            pcMsg.Add(0);
            DdzSend(pcTable, pcMsg);
            if (pcTable.m_n32BidTurns < 3)
            {
                DdzState(pcTable, EGameRoomState_DDZ.room_state_call, (byte)(bSeat % 3 + 1));
            }
            else if (pcTable.m_listBids.Count == 0)
            {
                DdzDeal(pcTable);
            }
            else if (pcTable.m_n32BidTurns == 3 && pcTable.m_listBids.Count > 1)
            {
                DdzState(pcTable, EGameRoomState_DDZ.room_state_call, pcTable.m_listBids[0]);
            }
            else
            {
                DdzLandlord(pcTable, pcTable.m_arrSeats[pcTable.m_listBids.Last()]);
            }
        }

        // The landlord takes the bottom cards (112014 with deal stage 3 in the show state; the state is sent again so
        // the client lays the bottom cards out before 112019 redraws the landlord's seat), then doubling.
        static void DdzLandlord(CDdzTable pcTable, CDdzSeat pcLandlord)
        {
            DdzState(pcTable, EGameRoomState_DDZ.room_state_show, pcLandlord.m_bSeatID);
            foreach (CDdzSeat pcSeat in pcTable.Seats)
            {
                pcSeat.m_eRole = pcSeat == pcLandlord ? enum_role_ddz.role_landlord : enum_role_ddz.role_peasant;
            }
            pcLandlord.m_listHand.AddRange(pcTable.m_listBottom);
            CMsg pcMsg = DdzMsg(112014);
            pcMsg.Add((byte)3);
            pcMsg.Add(pcLandlord.m_bSeatID);
            AddDdzCards(pcMsg, pcTable.m_listBottom);
            DdzSend(pcTable, pcMsg);
            DdzState(pcTable, EGameRoomState_DDZ.room_state_show, pcLandlord.m_bSeatID);
            pcMsg = DdzMsg(112019);
            pcMsg.Add(pcLandlord.m_bSeatID);
            DdzSend(pcTable, pcMsg);
            DdzState(pcTable, EGameRoomState_DDZ.room_state_double, 0);
        }

        // byte 0 (no), 2 (double) or 4 (super double), once.
        [OnMsg(112020)]
        static void OnDdzMultiple(CSession pcSession, CMsg pcMsg)
        {
            CDdzSeat pcSeat = DdzTurn(pcSession, 112020, EGameRoomState_DDZ.room_state_double, false);
            byte bMulti = pcMsg.GetByte();
            if (pcSeat != null && pcSeat.m_bMultiple == 255 && (bMulti == 0 || bMulti == 2 || bMulti == 4))
            {
                DdzDouble(DdzTableOf(pcSeat), pcSeat, bMulti);
                DdzAutoAct(DdzTableOf(pcSeat));
            }
        }

        // 112021 (seat, choice); the client keeps a choice as the show multiple, so that one is sent again (112028).
        // Once every seat has chosen the landlord leads.
        static void DdzDouble(CDdzTable pcTable, CDdzSeat pcSeat, byte bMulti)
        {
            pcSeat.m_bMultiple = bMulti;
            CMsg pcMsg = DdzMsg(112021);
            pcMsg.Add(pcSeat.m_bSeatID);
            pcMsg.Add(bMulti);
            DdzSend(pcTable, pcMsg);
            DdzMultiple(pcTable, enum_multiple_ddz.multiple_open, pcTable.m_dictMultiple[enum_multiple_ddz.multiple_open]);
            if (pcTable.Seats.All(p => p.m_bMultiple != 255))
            {
                pcTable.m_listLast = new List<byte>();
                DdzState(pcTable, EGameRoomState_DDZ.room_state_play, pcTable.Seats.First(p => p.m_eRole == enum_role_ddz.role_landlord).m_bSeatID);
            }
        }

        // Show cards (明牌) before the seat's first play: x4 while dealing (the bidding starts then), later x2; 112016
        // (seat, 1).
        [OnMsg(112015)]
        static void OnDdzShowCards(CSession pcSession, CMsg pcMsg)
        {
            CDdzTable pcTable = DdzTableOf(pcSession.m_pcUser);
            CDdzSeat pcSeat = pcTable?.SeatOf(pcSession.m_pcUser);
            if (pcSeat == null || pcSeat.m_bOpen != 0 || pcSeat.m_n32Plays > 0 || pcTable.m_eState < EGameRoomState_DDZ.room_state_deal || pcTable.m_eState > EGameRoomState_DDZ.room_state_play)
            {
                DdzFail(pcSession, pcSeat == null ? 6 : 8, 112015);
                return;
            }
            pcSeat.m_bOpen = 1;
            CMsg pcRet = DdzMsg(112016);
            pcRet.Add(pcSeat.m_bSeatID);
            pcRet.Add((byte)1);
            DdzSend(pcTable, pcRet);
            bool bDealing = pcTable.m_eState == EGameRoomState_DDZ.room_state_deal;
            DdzMultiple(pcTable, enum_multiple_ddz.multiple_open, bDealing ? 4 : 2);
            if (bDealing)
            {
                DdzState(pcTable, EGameRoomState_DDZ.room_state_call, 1);
                DdzAutoAct(pcTable);
            }
        }

        // int32 count, the cards (none: pass), checked as the client checks them: cards the seat holds (else 10),
        // a legal type that beats the play to beat (else 10 or 11); a pass only when there is one to beat.
        [OnMsg(s_n32DdzAction)]
        static void OnDdzAction(CSession pcSession, CMsg pcMsg)
        {
            CDdzSeat pcSeat = DdzTurn(pcSession, s_n32DdzAction, EGameRoomState_DDZ.room_state_play, true);
            if (pcSeat == null)
            {
                return;
            }
            CDdzTable pcTable = DdzTableOf(pcSeat);
            var listCards = new List<byte>();
            for (int n32Count = pcMsg.GetInt32(); listCards.Count < n32Count;)
            {
                listCards.Add(pcMsg.GetByte());
            }
            var listRest = new List<byte>(pcSeat.m_listHand);
            if (!listCards.All(listRest.Remove) || !Function_Poker.bifdealddz(pcTable.m_listLast, listCards))
            {
                bool bLegal = listCards.Count > 0 && Function_Poker.checkddzpokertype(listCards) != enum_ddz_paixing.DDZ_PASS;
                DdzFail(pcSession, bLegal && pcTable.m_listLast.Count > 0 ? 11 : 10, s_n32DdzAction);
                return;
            }
            DdzPlay(pcTable, pcSeat, listCards);
            DdzAutoAct(pcTable);
        }

        // 112023 (seat, cards); a bomb or the rocket doubles; an empty hand ends the round, else the next seat acts
        // (leading once both others passed).
        static void DdzPlay(CDdzTable pcTable, CDdzSeat pcSeat, List<byte> listCards)
        {
            listCards.ForEach(b => pcSeat.m_listHand.Remove(b));
            if (listCards.Count > 0)
            {
                pcTable.m_listLast = listCards;
                pcTable.m_bLastSeat = pcSeat.m_bSeatID;
                pcSeat.m_n32Plays++;
                if (Function_Poker.checkddzpokertype(listCards) >= enum_ddz_paixing.FOUR_BOMB)
                {
                    DdzMultiple(pcTable, enum_multiple_ddz.multiple_bomb, pcTable.m_dictMultiple[enum_multiple_ddz.multiple_bomb] * 2);
                }
            }
            CMsg pcMsg = DdzMsg(112023);
            pcMsg.Add(pcSeat.m_bSeatID);
            AddDdzCards(pcMsg, listCards);
            DdzSend(pcTable, pcMsg);
            if (pcSeat.m_listHand.Count == 0)
            {
                DdzSettle(pcTable, pcSeat);
                return;
            }
            byte bNext = (byte)(pcSeat.m_bSeatID % 3 + 1);
            if (bNext == pcTable.m_bLastSeat)
            {
                pcTable.m_listLast = new List<byte>();
            }
            DdzState(pcTable, EGameRoomState_DDZ.room_state_play, bNext);
        }

        // Spring (the farmers never played) or reverse spring (the landlord played once) doubles; each farmer's stake
        // is base score x the room's multiples x the landlord's and the farmer's doubling, capped at base x limit and
        // at what its payer holds, paid to the winning side. The seats' gold (112013), then the bill state; when the
        // bill is over the room's players get the table again (112011, a new one of the same seats) and its deal.
        static void DdzSettle(CDdzTable pcTable, CDdzSeat pcWinner)
        {
            CDdzSeat pcLandlord = pcTable.Seats.First(p => p.m_eRole == enum_role_ddz.role_landlord);
            bool bLandlordWins = pcWinner == pcLandlord;
            if (bLandlordWins ? pcTable.Seats.All(p => p == pcLandlord || p.m_n32Plays == 0) : pcLandlord.m_n32Plays == 1)
            {
                DdzMultiple(pcTable, enum_multiple_ddz.multiple_spring, 2);
            }
            long n64Common = pcTable.m_dictMultiple.Values.Aggregate(1L, (a, b) => a * b);
            foreach (CDdzSeat pcFarmer in pcTable.Seats.Where(p => p != pcLandlord))
            {
                long n64Stake = Math.Min(Math.Min(pcTable.BaseScore * n64Common * Math.Max(1, (int)pcLandlord.m_bMultiple) * Math.Max(1, (int)pcFarmer.m_bMultiple),
                    pcTable.BaseScore * CDdzTable.s_n32MultipleLimit), (bLandlordWins ? pcFarmer : pcLandlord).m_pcUser.m_n64Gold) * (bLandlordWins ? 1 : -1);
                pcFarmer.m_pcUser.m_n64Gold -= n64Stake;
                pcLandlord.m_pcUser.m_n64Gold += n64Stake;
            }
            foreach (CDdzSeat pcSeat in pcTable.Seats)
            {
                DdzSeatChanged(pcTable, pcSeat);
            }
            DdzState(pcTable, EGameRoomState_DDZ.room_state_bill, 0);
            StandInState pcState = State;
            Task.Delay(State.m_n32DdzBillMs).ContinueWith(_ =>
            {
                lock (s_pcLock)
                {
                    if (pcState == State && State.m_dictDdzTables.ContainsValue(pcTable))
                    {
                        State.m_dictDdzTables.Remove(pcTable.m_pcRoom.m_un64RoomID);
                        pcTable.m_pcRoom.Humans().ToList().ForEach(p => DdzEnter(p, pcTable.m_pcRoom));
                    }
                }
            });
        }

        // bool on/off: the seat (112013) shows it; on auto-play the server acts for the player.
        [OnMsg(112029)]
        static void OnDdzAutoPlay(CSession pcSession, CMsg pcMsg)
        {
            CDdzTable pcTable = DdzTableOf(pcSession.m_pcUser);
            CDdzSeat pcSeat = pcTable?.SeatOf(pcSession.m_pcUser);
            bool bAuto = pcMsg.GetBoolean();
            if (pcSeat == null)
            {
                DdzFail(pcSession, 6, 112029);
                return;
            }
            pcSeat.m_bAuto = bAuto;
            DdzSeatChanged(pcTable, pcSeat);
            DdzAutoAct(pcTable);
        }

        // int32 kind, uint32 template: 112026 and up from the table (not during a round: error 8). With the DDZ kind
        // (change table) the player is matched at once to a new table of the template, as a quick start is
        // (NotifyQuickBeginWaitResult, the entry check, the DDZ login and entry again).
        [OnMsg(112025)]
        static void OnDdzLeaveRoom(CSession pcSession, CMsg pcMsg)
        {
            CUser pcUser = pcSession.m_pcUser;
            CDdzTable pcTable = DdzTableOf(pcUser);
            if (pcTable != null && pcTable.m_eState > EGameRoomState_DDZ.room_state_ready && pcTable.m_eState < EGameRoomState_DDZ.room_state_bill)
            {
                DdzFail(pcSession, 8, 112025);
                return;
            }
            pcSession.Send(DdzMsg(112026));
            if (pcUser?.m_pcRoom == null)
            {
                return;
            }
            CRoom pcRoom = pcUser.m_pcRoom;
            State.Stand(pcUser);
            if (!State.m_listRooms.Contains(pcRoom))
            {
                State.m_dictDdzTables.Remove(pcRoom.m_un64RoomID);
            }
            CGoldTemplate pcTier;
            if (pcMsg.GetInt32() == (int)EGameKindID.eGameKindID_DDZ && State.m_dictTemplates.TryGetValue(pcMsg.GetUInt32(), out pcTier))
            {
                pcUser.m_un32MatchTemplateID = pcTier.m_un32ID;
                Match(pcUser, pcTier);
            }
        }

        [OnMsg(112027)]
        static void OnDdzLogout(CSession pcSession, CMsg pcMsg)
        {
            if (pcSession.m_pcUser != null)
            {
                pcSession.m_pcUser.m_bInGameServer = false;
            }
        }
    }
}
