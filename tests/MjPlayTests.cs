using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The mahjong play jobs: a gold room of tier 65 from the lobby (the player at seat 1, the
	// banker, stand-in players at 2-4), then the table the stand-in game server holds, driven by the typed commands.
	// Walls are laid in card ids (suit*10+rank): 13 for each seat from seat 1, then the draws.
	public class MjPlayTests : ProgramTest
	{
		const string TABLE = "TotalMJ_MainPanel/";
		const int GS_DISMISSVOTE = 100018, GS_READY = 100006;
		// Seat 1: 11 12 13 / 21 22 23 / 31 32 33 / 15 15 / 17 18 (waits on 16 or 19); seats 2-4 nothing that claims.
		// Draws: 39 38 37 36 16 (tests lay their own draws after the first 52).
		internal static readonly byte[] s_arrbSeat1 = { 11, 12, 13, 21, 22, 23, 31, 32, 33, 15, 15, 17, 18 };
		internal static readonly List<byte> s_listWall = s_arrbSeat1.Concat(new byte[] { 19, 19, 29, 29, 29, 24, 24, 26, 26, 34, 34, 35, 35 })
			.Concat(new byte[] { 11, 12, 13, 14, 14, 21, 22, 23, 25, 25, 31, 32, 33 }).Concat(new byte[] { 11, 12, 13, 14, 14, 21, 22, 23, 27, 27, 31, 32, 33 })
			.Concat(new byte[] { 39, 38, 37, 36, 16 }).ToList();

		static List<byte> ClientHand(uint un32SeatID)
		{
			return ((IEnumerable)Member(ClientSeat(un32SeatID), "EnableMJList")).Cast<object>().Select(m => (byte)Member(m, "bRealCardID")).OrderBy(b => b).ToList();
		}

		// Logged in, quick start into the first tier of the lobby's play way (the first: tier 65), at the table (not ready yet).
		CUser AtTable(List<byte> listWall, string szPlayWayBtn = "GameBtn1")
		{
			CUser pcUser = Seed("mj", "pw");
			pcUser.m_n64Gold = 10000;
			LogInWithAccount("mj", "pw");
			StandInServer.State.m_n32MatchDelayMs = 0;
			StandInServer.State.m_listMjWall = listWall;
			Run("click GamePlaza_MainPanel/PlayWay/" + szPlayWayBtn, "wait 1", "click GamePlaza_GoldRoomPanel/Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 10");
			return pcUser;
		}

		CUser Dealt(List<byte> listWall, string szPlayWayBtn = "GameBtn1")
		{
			CUser pcUser = AtTable(listWall, szPlayWayBtn);
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			return pcUser;
		}

		// Dealt in its own friend room (a gold room matched may ready by itself before the banker is set), seat 4 the
		// banker: the first draw, the 53rd tile, is seat 4's and it discards it.
		CUser DealtWithBanker4(List<byte> listWall)
		{
			CUser pcUser = Seed("mj", "pw");
			StandInServer.State.m_listMjWall = listWall;
			InFriendRoom(pcUser).m_un32BankerSeatID = 4;
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			return pcUser;
		}

		static CMjTable Table(CUser pcUser)
		{
			return StandInServer.State.m_dictMjTables[pcUser.m_pcRoom.m_un64RoomID];
		}

		// 46: at the table the game server seated the player at, all four seats known (the gold room's ready
		// countdown readies the player by itself after a while).
		[Fact]
		public void SitAtTheTable()
		{
			CUser pcUser = AtTable(null);
			Assert.True(pcUser.m_bInGameServer);
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, (ulong)Member(Logic("CurGameRoom"), "GameRoomID"));
			for (uint i = 1; i <= 4; i++)
			{
				Assert.NotNull(ClientSeat(i));
			}
		}

		// 47: ready starts the round: dice, the deal of the laid wall, the banker's draw; seat 1 is to discard.
		[Fact]
		public void ReadyAndTheDeal()
		{
			CUser pcUser = Dealt(s_listWall);
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcUser.m_pcRoom.m_eState);
			Assert.Equal("eGameRoomState_Playing", Member(Logic("CurGameRoom"), "CurGameRoomState").ToString());
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
			Assert.Equal(13, ClientHand(2).Count);
			Assert.Equal("eGameSeatState_WaitingForGameUserOperation", Member(ClientSeat(1), "GameSeatState").ToString());
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
		}

		// 52: seat 4 (the banker here) discards the 15 it drew; peng is offered to the player (two held), the button
		// takes it and the player is to discard.
		[Fact]
		public void PengWhenOffered()
		{
			CUser pcUser = DealtWithBanker4(s_listWall.Take(52).Append((byte)15).ToList());
			Assert.Equal(8 | 1, Table(pcUser).m_dictOffers[1]);
			Run("click " + TABLE + "OperationTipsPanel/PengPaiBtn", "wait 2");
			Assert.Equal(3, pcUser.Seat.m_listHand.Count(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng));
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Equal(3, ((IEnumerable)Member(ClientSeat(1), "DisableMJList")).Cast<object>().Count());
		}

		// 52 (hu) and 59: the banker's first draw completes the hand; hu is offered and taken, the round ends, scored
		// from the base score (each stand-in player pays 100), and the room waits for the next ready; the table shows
		// the seats' new gold, the offer is gone; 34: the round counts for the gold-room task.
		[Fact]
		public void HuOnOwnDrawAndRoundEnd()
		{
			CUser pcUser = Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Assert.Equal(2 | 32, (int)Member(ClientSeat(1), "CurOperationCateTip"));
			Run("click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
			Assert.Equal(10300, pcUser.m_n64Gold);
			Assert.Contains("Value \"10300\"", Shown());
			Assert.Equal(pcUser.m_pcRoom.m_arrSeats[1].m_pcUser.m_n64Gold, (long)Member(Member(ClientSeat(2), "GameUser"), "Gold"));
			Assert.Null(m_pcRunner.Find(TABLE + "OperationTipsPanel/HuPaiBtn"));
			Assert.Equal(1, StandInState.TaskProgress(StandInServer.State.m_listTasks.Find(t => t.m_un32ID == 1003), pcUser));
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady, pcUser.m_pcRoom.m_eState);
			Assert.True((bool)Member(ClientSeat(1), "IfHuPai"));
		}

		// A self-drawn hu (no kong bloom) shows the self-draw effect at the winner's seat, not the plain hu effect.
		[Fact]
		public void SelfDrawnHuShowsTheSelfDrawEffect()
		{
			Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Run("click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 0.3");
			Assert.NotNull(m_pcRunner.Find(TABLE + "GameSeatFocus_1/TotalMJ_Zimo(New)"));
			Assert.Null(m_pcRunner.Find(TABLE + "GameSeatFocus_1/TotalMJ_Hu(New)"));
		}

		// A tap on the player's hand tile of that card, the Nth of the tiles its path matches (the ray finds its collider).
		void Tap(byte bCard)
		{
			GameObject pcGO = ((IEnumerable)Member(ClientSeat(1), "EnableMJList")).Cast<object>().Where(m => (byte)Member(m, "bRealCardID") == bCard).Select(m => (GameObject)Member(m, "pcMJPaiGO")).First();
			string szPath = "MainWorld/GameSeat1/EnableMJList/Test_Majiang[";
			Run("click " + szPath + Enumerable.Range(1, 14).First(n => m_pcRunner.Find(szPath + n + "]") == pcGO) + "]", "wait 0.5");
		}

		// 51: a tap selects a tile in the row, 39 (18 drawn; its discard leaves a ready hand: the ting detail is asked and
		// kept), a second tap discards it; the next seats draw and discard, and the turn comes back to the player.
		[Fact]
		public void DiscardByTapping()
		{
			CUser pcUser = Dealt(s_listWall.Select(b => b == 39 ? (byte)18 : b == 18 ? (byte)39 : b).ToList());
			Tap(39);
			Assert.Equal(2, ((ICollection)Member(Member(ClientSeat(1), "CurTingPaiDetaiLinfo"), "Values")).Cast<IEnumerable>().First().Cast<object>().Count());
			Tap(39);
			Run("wait 2");
			Assert.Equal(39, pcUser.Seat.m_listOut.Single().m_bRealCardID);
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Equal(14, ClientHand(1).Count);
			Assert.DoesNotContain((byte)39, ClientHand(1));
		}

		// 52 (pass): the peng offered on seat 4's discard is passed; the player draws next, its two 15s still standing.
		[Fact]
		public void PassWhenOffered()
		{
			CUser pcUser = DealtWithBanker4(s_listWall.Take(52).Append((byte)15).Append((byte)39).ToList());
			Run("click " + TABLE + "OperationTipsPanel/PassBtn", "wait 2");
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), pcUser.Seat.m_listHand.Select(t => t.m_bRealCardID).OrderBy(b => b));
		}

		// 52 (pass of the own draw): the banker's self-drawn hu is passed; the offer is gone and the tile tapped is discarded.
		[Fact]
		public void PassOwnDrawHu()
		{
			CUser pcUser = Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Run("click " + TABLE + "OperationTipsPanel/PassBtn", "wait 1");
			Assert.Equal(2, (int)Member(ClientSeat(1), "CurOperationCateTip"));
			Assert.Null(m_pcRunner.Find(TABLE + "OperationTipsPanel/HuPaiBtn"));
			Tap(16);
			Tap(16);
			Run("wait 1");
			Assert.Equal(16, pcUser.Seat.m_listOut.Single().m_bRealCardID);
		}

		// 52 (eat): seat 4 discards the 34 it drew; eat is offered to the player (32 33 held, the next seat), the button
		// takes it with the one pair it can and the player is to discard.
		[Fact]
		public void EatWhenOffered()
		{
			CUser pcUser = DealtWithBanker4(s_listWall.Take(52).Append((byte)34).ToList());
			Assert.Equal(4 | 1, Table(pcUser).m_dictOffers[1]);
			Run("click " + TABLE + "OperationTipsPanel/EatBtn", "wait 2");
			Assert.Equal(new byte[] { 32, 33, 34 }, pcUser.Seat.m_listHand.Where(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Eat).Select(t => t.m_bRealCardID).OrderBy(b => b));
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Equal(3, ((IEnumerable)Member(ClientSeat(1), "DisableMJList")).Cast<object>().Count());
		}

		// 52 (gang): with three 15s held, seat 4's discarded 15 offers gang; the button takes it, the player draws the
		// replacement (39) and is to discard.
		[Fact]
		public void GangWhenOffered()
		{
			CUser pcUser = DealtWithBanker4(new byte[] { 11, 12, 13, 21, 22, 23, 31, 32, 33, 15, 15, 15, 18 }.Concat(s_listWall.Skip(13).Take(39)).Append((byte)15).Append((byte)39).ToList());
			Assert.Equal(16 | 8 | 1, Table(pcUser).m_dictOffers[1]);
			Run("click " + TABLE + "OperationTipsPanel/GangPaiBtn", "wait 2");
			Assert.Equal(4, pcUser.Seat.m_listHand.Count(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang));
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Contains((byte)39, ClientHand(1));
			Assert.Equal(4, ((IEnumerable)Member(ClientSeat(1), "DisableMJList")).Cast<object>().Count());
		}

		// 54: auto-play on at the player's turn: the server plays the tile just drawn for it (and the round on); the
		// tips panel's cancel turns it off again.
		[Fact]
		public void AutoPlayOnAndOff()
		{
			CUser pcUser = Dealt(s_listWall);
			Run("click " + TABLE + "TuoguanBtn", "wait 2");
			Assert.True(pcUser.Seat.m_bTuoGuan);
			Assert.DoesNotContain(pcUser.Seat.m_listHand, t => t.m_bNO == 53);
			Assert.True((bool)Member(ClientSeat(1), "IfTuoGuan"));
			Run("click " + TABLE + "TuoGuanTipsPanel/Cancel", "wait 1");
			Assert.False(pcUser.Seat.m_bTuoGuan);
			Assert.False((bool)Member(ClientSeat(1), "IfTuoGuan"));
		}

		// Its own friend room of stand-in players, joined by the room's code from the lobby (not ready yet).
		CRoom InFriendRoom(CUser pcUser)
		{
			CRoom pcRoom = StandInServer.State.AddRoom(EGameKindID.eGameKindID_TotalMJ, ERoomKindID.eRoomKindID_Friend, 4);
			pcRoom.m_arrbRule = StandInServer.GoldRule(StandInServer.State.m_dictTemplates[65]);
			StandInServer.State.FillWithRobots(pcRoom, 0);
			pcRoom.m_arrSeats[0].m_pcUser = null;
			pcRoom.m_un32OwnerID = pcUser.m_un32UserID;
			LogInWithAccount("mj", "pw");
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/bigBtns/JoinGameRoomBtn");
			Run(pcRoom.m_n32Pwd.ToString().Select(c => "click GamePlaza_FriendPlay/JoinPanel/keyboard/" + c).Concat(new[] { "wait 10" }).ToArray());
			return pcRoom;
		}

		// 55 and 60: in its own friend room of stand-in players (who agree), in a round, the player asks to dismiss
		// and confirms; the vote panel fills with the four agreeing, which ends the room.
		[Fact]
		public void DismissVote()
		{
			CUser pcUser = Seed("mj", "pw");
			StandInServer.State.m_listMjWall = s_listWall;
			CRoom pcRoom = InFriendRoom(pcUser);
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcRoom.m_eState);
			Run("click " + TABLE + "DismissVoteBtn", "wait 1", "click .../Common_MsgBox/.../ConfirmBtn", "wait 3");
			string szVotes = m_pcRunner.Find(TABLE).transform.Find("DismissVoteTipsPanel/Text").GetComponent<UnityEngine.UI.Text>().text;
			Assert.StartsWith("mj 同意\n", szVotes);
			Assert.Equal(4, szVotes.Split("同意").Length - 1);
			Assert.Null(pcUser.m_pcRoom);
			Assert.DoesNotContain(pcRoom, StandInServer.State.m_listRooms);
			// 60: the room's end shows the total-score panel this product picks; its exit button goes to the lobby.
			Run("wait 1");
			Assert.NotNull(m_pcRunner.Find(TABLE + "Common_LumpSumPanel/PuTongPanel/Btn/ExitRoonBtn"));
			Run("click " + TABLE + "Common_LumpSumPanel/PuTongPanel/Btn/ExitRoonBtn", "wait 5");
			AssertInLobby(pcUser);
		}

		// 55 (deny): another player at the table (its own client) asks to dismiss; the vote panel opens with his vote
		// and the player's deny ends the vote: the room plays on. 60 (circles): a room of 2 circles in its second, seat 3
		// the banker: the player hus on the banker's discard (16) twice (the table shows winner's and payer's scores);
		// the banker moves to seat 4, then round to seat 1, and the room ends.
		[Fact]
		public void DismissVoteDenied()
		{
			CUser pcUser = Seed("mj", "pw"), pcBob = Seed("bob", "pw");
			StandInServer.State.m_listMjWall = s_listWall.Take(52).Append((byte)16).ToList();
			CRoom pcRoom = InFriendRoom(pcUser);
			pcRoom.m_pcRule = new CGameKindRule_TotalMJ { un32CircleNum = 2 };
			pcRoom.m_un32GameCircleNum = 1;
			pcRoom.m_un32BankerSeatID = 3;
			pcRoom.m_arrSeats[1].m_pcUser = null;
			using (var pcBobClient = new COtherClient(pcBob))
			{
				pcBobClient.Send(ENTERHALL, 0, 0u, 0ul, pcRoom.m_n32Pwd, 0u);
				pcBobClient.Send(GS_LOGIN, pcRoom.m_un32GameServerID, pcBob.m_un32UserID, pcBob.m_n32VerifyCode);
				pcBobClient.Send(GS_ENTERROOM, pcRoom.m_un64RoomID, pcRoom.m_n32Pwd, 0u);
				Run("wait 2");
				pcBobClient.Send(GS_DISMISSVOTE, true, true);
				Run("wait 2");
				Assert.Equal("eDissmissVoteCate_Agree", ((Array)Member(Logic("CurGameRoom"), "DismissVoteList")).GetValue(1).ToString());
				Run("click " + TABLE + "DismissVoteTipsPanel/Deny", "wait 2");
				Assert.Contains(pcRoom, StandInServer.State.m_listRooms);
				Assert.Same(pcRoom, pcUser.m_pcRoom);
				Assert.Empty(Table(pcUser).m_dictVotes);
				for (int i = 0; i < 2; i++)
				{
					Assert.Contains(pcRoom, StandInServer.State.m_listRooms);
					pcBobClient.Send(GS_READY);
					Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3", "click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
					if (i == 0)
					{
						Assert.Equal((long)pcUser.m_n32Score, (long)Member(Member(ClientSeat(1), "GameUser"), "Score"));
						Assert.Equal((long)pcRoom.m_arrSeats[2].m_pcUser.m_n32Score, (long)Member(Member(ClientSeat(3), "GameUser"), "Score"));
					}
				}
			}
			Assert.Equal(2u, pcRoom.m_un32GameCircleNum);
			Assert.DoesNotContain(pcRoom, StandInServer.State.m_listRooms);
			Assert.NotNull(m_pcRunner.Find(TABLE + "Common_LumpSumPanel/PuTongPanel/Btn/ExitRoonBtn"));
		}

		// 56: waiting for ready in a gold room (after a won round: a matched gold room may ready by itself on arrival),
		// change table seats the player at another table of the tier (where the round begins); exit, confirmed, goes
		// back to the lobby, the seat kept for the round; creating a friend room from the lobby has the round played out
		// for the player first (it wins again on its draw), then seats it in the new room.
		[Fact]
		public void ChangeTableThenExit()
		{
			CUser pcUser = Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Run("click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
			CRoom pcOld = pcUser.m_pcRoom;
			// Change table comes back in the last 5 s of the ready countdown (10 s).
			for (int i = 0; i < 10 && m_pcRunner.Find(TABLE + "ReadyForGameBtnAndChangeTableBtn/ChangeTableBtn") == null; i++)
			{
				Run("wait 1");
			}
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ChangeTableBtn", "wait 3");
			CRoom pcNew = pcUser.m_pcRoom;
			Assert.NotSame(pcOld, pcNew);
			Assert.Equal(pcNew.m_un64RoomID, (ulong)Member(Logic("CurGameRoom"), "GameRoomID"));
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcNew.m_eState);
			Run("click " + TABLE + "ExitBtn", "wait 1", "click .../Common_MsgBox/.../ConfirmBtn", "wait 5");
			AssertInLobby(pcUser);
			Assert.Same(pcNew, pcUser.m_pcRoom);
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/bigBtns/CreateGameRoomBtn", "wait 1",
				"click GamePlaza_FriendPlay/CreatePanel/CreateBtn", "wait 10");
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady, pcNew.m_eState);
			Assert.Equal(10600, pcUser.m_n64Gold);
			Assert.Equal(ERoomKindID.eRoomKindID_Friend, pcUser.m_pcRoom.m_eRoomKindID);
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, (ulong)Member(Logic("CurGameRoom"), "GameRoomID"));
		}

		// 59 (next round): after the win the ready button is back (this product makes no round-end panel: only
		// GoldFlower's does) and starts the next round.
		[Fact]
		public void NextRoundAfterTheWin()
		{
			CUser pcUser = Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Run("click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
			StandInServer.State.m_listMjWall = s_listWall;
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcUser.m_pcRoom.m_eState);
			Assert.Equal(2u, Table(pcUser).m_un32RoundID);
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
		}
	
		// 62: a tester's GM tools (the servers' settings name the account a tester): deal-specified puts a tile of that
		// card at the wall's front (the next draw); exchange, with a hand tile picked, swaps it for that card from the wall,
		// and a second tile picked right after is swapped the same way.
		[Fact]
		public void GmDealAndExchange()
		{
			StandInServer.State.m_setTesters.Add("mj");
			CUser pcUser = Dealt(s_listWall);
			Run("click " + TABLE + "DealMJBtn");
			Run("type " + TABLE + "DealMJPanel/IDInputField 28");
			Run("click " + TABLE + "DealMJPanel/ConfirmBtn", "wait 1");
			Assert.Equal(28, Table(pcUser).m_listWall[0].m_bRealCardID);
			Run("click " + TABLE + "ExchangeMJBtn");
			foreach ((byte bOut, byte bIn) in new (byte, byte)[] { (39, 28), (11, 27) })
			{
				Tap(bOut);
				Run("type " + TABLE + "ExchangeMJPanel/IDInputField " + bIn);
				Run("click " + TABLE + "ExchangeMJPanel/ConfirmBtn", "wait 1");
				Assert.Contains(bIn, ClientHand(1));
				Assert.DoesNotContain(bOut, ClientHand(1));
				Assert.Contains(pcUser.Seat.m_listHand, t => t.m_bRealCardID == bIn);
			}
		}
	
		// 53 (bao jiao): in the ShangRao play way (the only one whose jiao button acts), the player's bao jiao is
		// told to the table with the hand's waits (16, 19), and the seat is marked ready.
		[Fact]
		public void BaoJiao()
		{
			StandInServer.State.m_dictTemplates[65].m_n32PlayWayID = (int)ERoomKind_TotalMJ.eRoomKind_TotalMJ_ShangRao;
			CUser pcUser = Dealt(s_listWall);
			Run("click " + TABLE + "AddOperationTipsPanel/JiaoPaiBtn", "wait 1");
			Assert.True(pcUser.Seat.m_bTingPai);
			Assert.True((bool)Member(ClientSeat(1), "IfTingPai"));
			Assert.Equal(new byte[] { 16, 19 }, ((IEnumerable)Member(ClientSeat(1), "CurJiaoPaiList")).Cast<object>().Select(h => (byte)Member(Member(h, "sTarMJPaiInfo"), "bRealCardID")));
		}
	
		// 58 (location, GPS distance): as the Android build, at the phone's position the settings name, in a friend room (gold rooms
		// show no locate button): the position is reported when the table loads and comes back with the stand-in players' (0.01°
		// north per seat number) as the round starts; the locate panel shows the distances.
		[Fact]
		public void LocationAndDistances()
		{
			Setting("Platform", "Android");
			Setting("Latitude", 30.0);
			Setting("Longitude", 104.0);
			CUser pcUser = Seed("mj", "pw");
			InFriendRoom(pcUser);
			Assert.Equal(new[] { 104d, 30d }, Table(pcUser).m_dictPos[pcUser.m_un32UserID]);
			Assert.Equal("30", Self("Latitude"));
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3", "click " + TABLE + "LocateBtn", "wait 1");
			Assert.Equal("2.23KM", m_pcRunner.Find(TABLE + "TotalMJ_LocatePanel/TransparentBg/RightDownDistanceText").GetComponent<UnityEngine.UI.Text>().text);
		}

		// 58 (player info): in the 2D seat view, tapping a seat's face asks the lobby for that user (a stand-in player
		// too) and shows the panel.
		[Fact]
		public void PlayerInfoAtTheTable()
		{
			Framework_CUtils.SavePlayerPrefs("HeadToggle", true);
			CUser pcUser = AtTable(null);
			CUser pcOther = Array.Find(pcUser.m_pcRoom.m_arrSeats, s => s.m_pcUser.m_bRobot).m_pcUser;
			uint un32Rel = (uint)Array.FindIndex(pcUser.m_pcRoom.m_arrSeats, s => s.m_pcUser == pcOther) + 1;
			Run("click " + TABLE + "GameSeat_" + un32Rel + "/2DUI/Face", "wait 1");
			Assert.Contains("UserNickName [InputField \"" + pcOther.m_strNickName, Shown());
		}
	
		// 49: in the lobby's blood-battle room (XZDD, its fourth play way) the deal is followed by declaring the missing
		// suit (the stand-in players at once); the player's pick is told to the table and the banker (the player) draws.
		[Fact]
		public void DeclareMissingSuit()
		{
			CUser pcUser = Dealt(s_listWall, "GameBth4");
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_DingQue, pcUser.m_pcRoom.m_eState);
			Run("click " + TABLE + "DingQueTipsPanel/TongBtn", "wait 2");
			Assert.Equal(20, Table(pcUser).m_dictQue[1]);
			Assert.Equal("eMJCate_TotalMJ_Tong", Member(ClientSeat(1), "QuePaiCate").ToString());
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcUser.m_pcRoom.m_eState);
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
		}
	
		// 48 (swap three): in the lobby's XLCH room (its third play way) the deal is followed by the swap; the player taps
		// three wan tiles (the last, tapped again, is unchosen: the confirm asks for three; a third tap chooses it again)
		// and confirms, gives them and takes seat 4's three (31 32 33), then the missing suit is declared:
		// auto-play declares it for the player as for a stand-in player (the suit held fewest of, tiao).
		[Fact]
		public void SwapThree()
		{
			CUser pcUser = Dealt(s_listWall, "GameBth3");
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang, pcUser.m_pcRoom.m_eState);
			foreach (byte bCard in new byte[] { 11, 12, 13 })
			{
				Tap(bCard);
			}
			Tap(13);
			Run("click " + TABLE + "HuanPaiTipsPanel/Confirm", "wait 0.2");
			Assert.Contains("请选择三张麻将!", Shown());
			Tap(13);
			Run("click " + TABLE + "HuanPaiTipsPanel/Confirm", "wait 2");
			List<byte> listHand = s_arrbSeat1.Skip(3).Concat(new byte[] { 31, 32, 33 }).OrderBy(b => b).ToList();
			Assert.Equal(listHand, ClientHand(1));
			Assert.Equal(listHand, pcUser.Seat.m_listHand.Select(t => t.m_bRealCardID).OrderBy(b => b));
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_DingQue, pcUser.m_pcRoom.m_eState);
			Run("click " + TABLE + "TuoguanBtn", "wait 2");
			Assert.Equal(20, Table(pcUser).m_dictQue[1]);
		}

		// 48 (on auto-play): the player's seat on auto-play gives its three as a stand-in player does (its last three),
		// and the round plays on.
		[Fact]
		public void SwapThreeOnAutoPlay()
		{
			CUser pcUser = Dealt(s_listWall, "GameBth3");
			Run("click " + TABLE + "TuoguanBtn", "wait 2");
			Assert.Equal(new byte[] { 15, 17, 18 }, Table(pcUser).m_dictSwap[1].Select(t => t.m_bRealCardID));
			Assert.True(Table(pcUser).m_dictQue.ContainsKey(1));
		}
	
		// 48 (buy tiles): in a WZMJ room the swap may be bought with any three tiles (11 12 21, two suits).
		[Fact]
		public void BuyTiles()
		{
			StandInServer.State.m_dictTemplates[65].m_n32PlayWayID = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_WZMJ;
			CUser pcUser = Dealt(s_listWall);
			foreach (byte bCard in new byte[] { 11, 12, 21 })
			{
				Tap(bCard);
			}
			Run("click " + TABLE + "HuanPaiTipsPanel/BuyPaiBtn", "wait 2");
			Assert.Equal(s_arrbSeat1.Where(b => b != 11 && b != 12 && b != 21).Concat(new byte[] { 31, 32, 33 }).OrderBy(b => b), ClientHand(1));
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_DingQue, pcUser.m_pcRoom.m_eState);
		}

		// Down to 100 gold, the player cannot pay the 200 that seat 2's concealed gang (three 29s held, the fourth drawn)
		// costs in a gold room: it owes the rest, and the allowance is offered.
		CUser InDebt()
		{
			byte[] arrbSeat2 = { 19, 19, 29, 29, 29, 24, 24, 26, 26, 34, 34, 35, 37 };
			CUser pcUser = Dealt(s_listWall.Take(13).Concat(arrbSeat2).Concat(s_listWall.Skip(26).Take(26)).Concat(new byte[] { 39, 29, 38, 37, 36, 16 }).ToList());
			pcUser.m_n64Gold = 100;
			Tap(39);
			Tap(39);
			Run("wait 2");
			Assert.Equal(100, pcUser.Seat.m_n64Debt);
			Assert.Equal(0L, pcUser.m_n64Gold);
			Assert.Contains("2000豆", Shown());
			return pcUser;
		}

		// 57: the player in debt declines the allowance and is bankrupt (the table is told).
		[Fact]
		public void BankruptWhenAGangCannotBePaid()
		{
			CUser pcUser = InDebt();
			Run("click .../Common_MsgBox/.../CancelBtn", "wait 2");
			Assert.True(pcUser.Seat.m_bBankrupt);
			Assert.Equal(0, pcUser.Seat.m_n64Debt);
			Assert.True((bool)Member(ClientSeat(1), "IfBankrupt"));
		}

		// 57 (repay): the allowance taken, its gold pays the debt to the seat owed; the player no longer waits to pay.
		[Fact]
		public void AllowancePaysTheDebt()
		{
			CUser pcUser = InDebt();
			long n64Seat2 = pcUser.m_pcRoom.m_arrSeats[1].m_pcUser.m_n64Gold;
			Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 2");
			Assert.Equal(0, pcUser.Seat.m_n64Debt);
			Assert.Equal(1900L, pcUser.m_n64Gold);
			Assert.Equal(n64Seat2 + 100, pcUser.m_pcRoom.m_arrSeats[1].m_pcUser.m_n64Gold);
			Assert.False(pcUser.Seat.m_bBankrupt);
			Assert.False((bool)Member(ClientSeat(1), "IfWaitPay"));
			Assert.Equal(1900L, (long)Member(Member(ClientSeat(1), "GameUser"), "Gold"));
		}

		// 47 in the lobby's second play way (JLHHMJ, play way 10, tier 73): the table (whose base-score and float
		// panels only other products have) deals and the player is to discard.
		[Fact]
		public void DealInTheSecondPlayWay()
		{
			CUser pcUser = Seed("mj", "pw");
			pcUser.m_n64Gold = 10000;
			LogInWithAccount("mj", "pw");
			StandInServer.State.m_n32MatchDelayMs = 0;
			StandInServer.State.m_listMjWall = s_listWall;
			Run("click GamePlaza_MainPanel/PlayWay/GameBth2", "wait 1", "click GamePlaza_GoldRoomPanel/Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 10",
				"click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			Assert.Equal(73u, pcUser.m_pcRoom.m_un32TemplateID);
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
			Assert.Equal("eGameSeatState_WaitingForGameUserOperation", Member(ClientSeat(1), "GameSeatState").ToString());
		}
	}
}
