using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using StandIn.Servers;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// The Dou Di Zhu jobs: quick start from the lobby, then the table the stand-in game server
	// holds (the player at seat 1, stand-in players at 2 and 3), driven by the typed commands. Decks are laid in
	// server card ids (A and 2 as 1x and 2x); the client shows them as 14x and 15x.
	public class DdzTests : ProgramTest
	{
		const string PANEL = "DDZ_MainPanel/", OP = PANEL + "GameSeatPai_1/Operation/", HAND = PANEL + "GameSeatPai_1/EnablePKList/";
		// The player: three 3s, 4 to A once, three 2s (the bottom holds the fourth 2 and the jokers); the stand-in
		// players hold the rest (no 2, no joker, no four of a kind).
		static readonly List<byte> s_listStrongDeck = Deck(new byte[] { 31, 32, 33, 41, 51, 61, 71, 81, 91, 101, 111, 121, 131, 11, 21, 22, 23 },
			new byte[] { 34, 42, 43, 44, 52, 53, 54, 62, 63, 64, 72, 73, 74, 82, 83, 84, 92 }, new byte[] { 24, 161, 171 });
		// The player: a 3 and pairs 5 to Q; seat 2: a 3, K A 2 four each, QQ and the jokers; bottom 10 J J; seat 3
		// the rest (four 4s among them).
		static readonly List<byte> s_listWeakDeck = Deck(new byte[] { 31, 51, 52, 61, 62, 71, 72, 81, 82, 91, 92, 101, 102, 111, 112, 121, 122 },
			new byte[] { 34, 161, 171, 21, 22, 23, 24, 11, 12, 13, 14, 131, 132, 133, 134, 123, 124 }, new byte[] { 104, 113, 114 });

		// 17 cards for seat 1, 17 for seat 2, the rest for seat 3, the bottom 3 last.
		static List<byte> Deck(byte[] arrbSeat1, byte[] arrbSeat2, byte[] arrbBottom)
		{
			var listAll = new List<byte> { 161, 171 };
			for (int r = 1; r <= 13; r++)
			{
				listAll.AddRange(Enumerable.Range(1, 4).Select(s => (byte)(r * 10 + s)));
			}
			return arrbSeat1.Concat(arrbSeat2).Concat(listAll.Except(arrbSeat1).Except(arrbSeat2).Except(arrbBottom)).Concat(arrbBottom).ToList();
		}

		CUser StartDdz(List<byte> listDeck, int n32DealMs = 0, Action<CUser> actSeed = null)
		{
			CUser pcUser = Seed("ddz", "pw");
			actSeed?.Invoke(pcUser);
			LogInWithAccount("ddz", "pw");
			StandInServer.State.m_n32MatchDelayMs = 0;
			StandInServer.State.m_n32DdzDealMs = n32DealMs;
			StandInServer.State.m_listDdzDeck = listDeck;
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn5", "wait 5");
			return pcUser;
		}

		static CDdzTable Table(CUser pcUser)
		{
			return StandInServer.State.m_dictDdzTables[pcUser.m_pcRoom.m_un64RoomID];
		}

		// The client's own room (Common_MainLogic.CurGameRoom) id, 0 when none.
		static ulong ClientRoomID()
		{
			object pcRoom = Logic("CurGameRoom");
			return pcRoom == null ? 0 : (ulong)Member(pcRoom, "GameRoomID");
		}

		void Play(params int[] arrn32ClientCards)
		{
			Run(arrn32ClientCards.Select(n => "click " + HAND + n).Concat(new[] { "click " + OP + "Chupai_2", "wait 1" }).ToArray());
		}

		string Text(string szPath)
		{
			return m_pcRunner.Find(szPath).GetComponent<UnityEngine.UI.Text>().text;
		}

		// 65: the lobby's DDZ button quick-starts template 31001; once matched the Poker model and its scene load and
		// the play panel opens.
		[Fact]
		public void StartDdzFromTheLobby()
		{
			StartDdz(null);
			Assert.Equal("Poker_Init", SceneManager.GetActiveScene().name);
			Assert.Equal("eUserState_Competiting", Self("GameUserState"));
			Assert.NotNull(m_pcRunner.Find(PANEL + "Top_Left_Btn/ExitBtn"));
		}

		// 66: the game-server login and entry give the table: the room matching made, the stand-in players, the deal.
		[Fact]
		public void SitDownAndGetDealt()
		{
			CUser pcUser = StartDdz(s_listStrongDeck);
			Assert.True(pcUser.m_bInGameServer);
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, ClientRoomID());
			Assert.Equal(17, m_pcRunner.Find(HAND.TrimEnd('/')).transform.childCount);
			Assert.NotNull(m_pcRunner.Find(HAND + "151"));
			Assert.Equal("17", Text(PANEL + "GameSeat_2/3DUI/Pai/Text"));
			Assert.Equal("17", Text(PANEL + "GameSeat_4/3DUI/Pai/Text"));
			Assert.Equal(EGameRoomState_DDZ.room_state_call, Table(pcUser).m_eState);
			Assert.NotNull(m_pcRunner.Find(OP + "Jiaodizhu_0"));
		}

		// 67: the player calls, seat 2 grabs, seat 3 passes; the first caller has the last say and grabs back: the
		// landlord, with the bottom cards shown and taken, at grab multiple 8.
		[Fact]
		public void BidForTheLandlord()
		{
			CUser pcUser = StartDdz(Deck(new byte[] { 31, 32, 33, 34, 41, 42, 43, 44, 51, 52, 53, 54, 61, 62, 63, 64, 71 },
				new byte[] { 21, 22, 23, 24, 161, 72, 73, 74, 81, 82, 83, 84, 91, 92, 93, 94, 101 }, new byte[] { 171, 11, 12 }));
			Run("click " + OP + "Jiaodizhu_0", "wait 1");
			Assert.Null(m_pcRunner.Find(OP + "Jiaodizhu_0"));
			Run("click " + OP + "Qiangdizhu_0", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			Assert.Equal(enum_role_ddz.role_landlord, pcTable.m_arrSeats[1].m_eRole);
			Assert.Equal(8, pcTable.m_dictMultiple[enum_multiple_ddz.multiple_grab]);
			Assert.Equal(20, m_pcRunner.Find(HAND.TrimEnd('/')).transform.childCount);
			Assert.NotNull(m_pcRunner.Find(HAND + "171"));
			Assert.NotNull(m_pcRunner.Find(PANEL + "DiPai/142"));
			Assert.Equal("8", Text(PANEL + "GameSeat_1/3DUI/Bei/Text"));
		}

		// 68: super double (x4); once the stand-in players have chosen, the landlord leads.
		[Fact]
		public void DoubleTheStake()
		{
			CUser pcUser = StartDdz(s_listStrongDeck);
			Run("click " + OP + "Jiaodizhu_0", "wait 1", "click " + OP + "Jiabei_1", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			Assert.Equal(new byte[] { 4, 0, 0 }, pcTable.Seats.Select(p => p.m_bMultiple));
			Assert.Equal(EGameRoomState_DDZ.room_state_play, pcTable.m_eState);
			Assert.Null(m_pcRunner.Find(OP + "Jiabei_1"));
			Assert.NotNull(m_pcRunner.Find(OP + "Chupai_2"));
		}

		// 69: show cards while dealing (the button offers x4): the hand is open and the bidding starts.
		[Fact]
		public void ShowCardsWhileDealing()
		{
			CUser pcUser = StartDdz(null, 60000);
			Assert.Equal("4", Text(OP + "Mingpai/Beishu"));
			Run("click " + OP + "Mingpai", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			Assert.Equal(1, pcTable.m_arrSeats[1].m_bOpen);
			Assert.Equal(4, pcTable.m_dictMultiple[enum_multiple_ddz.multiple_open]);
			Assert.Equal(EGameRoomState_DDZ.room_state_call, pcTable.m_eState);
			Assert.Equal("4", Text(PANEL + "GameSeat_1/3DUI/Bei/Text"));
		}

		// 69: the landlord about to lead with 20 cards shows them with the second button (x2).
		[Fact]
		public void ShowCardsBeforeLeading()
		{
			CUser pcUser = StartDdz(s_listStrongDeck);
			Run("click " + OP + "Jiaodizhu_0", "wait 1", "click " + OP + "Jiabei_0", "wait 1", "click " + OP + "Mingpai2", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			Assert.Equal(1, pcTable.m_arrSeats[1].m_bOpen);
			Assert.Equal(2, pcTable.m_dictMultiple[enum_multiple_ddz.multiple_open]);
		}

		// 70: as a farmer: seat 2 leads a 3, seat 3 plays a 4; a 3 is refused by the client's own check (nothing is
		// sent), the hint (a 5) is played; seat 2 plays a 10, seat 3 passes, and so does the player: seat 2 leads JJ.
		[Fact]
		public void PlayPassAndHint()
		{
			CUser pcUser = StartDdz(s_listWeakDeck);
			Run("click " + OP + "Jiaodizhu_1", "wait 1", "click " + OP + "Jiabei_2", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			Assert.Equal(new byte[] { 41 }, pcTable.m_listLast);
			Run("click " + HAND + "51", "click " + HAND + "31", "click " + OP + "Chupai_2", "wait 1");
			Assert.Contains("您选择的牌型不符合规则", Shown());
			Assert.DoesNotContain("牌型小于上家", Shown());
			Assert.Equal(17, pcTable.m_arrSeats[1].m_listHand.Count);
			Run("click " + HAND + "31", "click " + OP + "Chupai_1", "click " + OP + "Chupai_2", "wait 1");
			Assert.DoesNotContain((byte)51, pcTable.m_arrSeats[1].m_listHand);
			Assert.Equal(new byte[] { 104 }, pcTable.m_listLast);
			Run("click " + OP + "Chupai_0", "wait 1");
			Assert.Equal(new byte[] { 113, 114 }, pcTable.m_listLast.OrderBy(b => b));
			Assert.Equal(1, pcTable.m_bOperator);
			Assert.Equal(16, pcTable.m_arrSeats[1].m_listHand.Count);
		}

		// A hint on cards the player has already picked still picks one of them, and it is played.
		[Fact]
		public void HintOnACardAlreadyPicked()
		{
			CUser pcUser = StartDdz(s_listWeakDeck);
			Run("click " + OP + "Jiaodizhu_1", "wait 1", "click " + OP + "Jiabei_2", "wait 1");
			CDdzTable pcTable = Table(pcUser);
			// A 4 to beat, the first hint (a 5) already shown: the player picks both 6s, then asks for the next hint (a 6).
			Run("click " + HAND + "61", "click " + HAND + "62", "click " + OP + "Chupai_1", "click " + OP + "Chupai_2", "wait 1");
			Assert.Equal(16, pcTable.m_arrSeats[1].m_listHand.Count);
			Assert.Contains((byte)51, pcTable.m_arrSeats[1].m_listHand);
			Assert.Single(pcTable.m_arrSeats[1].m_listHand, b => b / 10 == 6);
		}

		// 71: auto-play: the server plays the round out for the player; cancelling hands it back.
		[Fact]
		public void AutoPlay()
		{
			CUser pcUser = StartDdz(s_listWeakDeck);
			Run("click " + PANEL + "Top_Right_Btn/TuoguanBtn", "wait 2");
			CDdzTable pcTable = Table(pcUser);
			Assert.True(pcTable.m_arrSeats[1].m_bAuto);
			Assert.Equal(EGameRoomState_DDZ.room_state_bill, pcTable.m_eState);
			Assert.NotNull(m_pcRunner.Find(PANEL + "TuoGuanTipsPanel"));
			Run("click " + PANEL + "TuoGuanTipsPanel/Cancel", "wait 1");
			Assert.False(pcTable.m_arrSeats[1].m_bAuto);
			Assert.Null(m_pcRunner.Find(PANEL + "TuoGuanTipsPanel"));
		}

		// 72: the card counter with none in the bag opens the shop's buy panel; bought with diamonds it is used at
		// once and its panel opens.
		[Fact]
		public void CardCounterBoughtAndUsed()
		{
			CUser pcUser = StartDdz(null, 0, u => u.m_un32Diamond = 100);
			Run("click " + PANEL + "Top_Left_Btn/JipaiqiBtn", "wait 1", "click GamePlaza_GameNewShop_Car/BackGround/BuyBtn", "wait 2");
			Assert.Equal(90u, pcUser.m_un32Diamond);
			Assert.Equal(0, pcUser.m_dictItems[20]);
			Assert.NotNull(m_pcRunner.Find(PANEL + "Top_Left_Btn/JipaiqiPanel/Close"));
		}

		// 73: from the round end, change table (matched to a new table at once), then exit to the lobby.
		[Fact]
		public void ChangeTableAndExit()
		{
			CUser pcUser = StartDdz(s_listWeakDeck);
			Run("click " + PANEL + "Top_Right_Btn/TuoguanBtn", "wait 2");
			ulong un64First = pcUser.m_pcRoom.m_un64RoomID;
			StandInServer.State.m_listDdzDeck = s_listWeakDeck;
			Run("click DDZ_GameRoundEnd/Top_Right_Btn/ChangeTableBtn", "wait 3");
			// The match waits on the wall clock and the deal is animated: up to 10 s more for the 17 cards.
			for (int i = 0; i < 10 && m_pcRunner.Find(HAND.TrimEnd('/'))?.transform.childCount != 17; i++)
			{
				Run("wait 1");
			}
			Assert.NotEqual(un64First, pcUser.m_pcRoom.m_un64RoomID);
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, ClientRoomID());
			Assert.Null(m_pcRunner.Find("DDZ_GameRoundEnd"));
			Assert.Equal(17, m_pcRunner.Find(HAND.TrimEnd('/')).transform.childCount);
			Run("click " + PANEL + "Top_Right_Btn/TuoguanBtn", "wait 2", "click DDZ_GameRoundEnd/Top_Left_Btn/ExitBtn", "wait 5");
			Assert.Null(pcUser.m_pcRoom);
			Assert.Empty(StandInServer.State.m_dictDdzTables);
			AssertInLobby(pcUser);
		}

		// 74: the landlord (called, doubled) plays a straight, a bomb, the rocket and a pair while the farmers never
		// play: spring. The round-end panel shows the multiples, the gold moves by base 100 x 16 x 2 a farmer, but
		// seat 2 holding 1000 pays only that.
		[Fact]
		public void RoundEndPanel()
		{
			CUser pcUser = StartDdz(s_listStrongDeck);
			Table(pcUser).m_arrSeats[2].m_pcUser.m_n64Gold = 1000;
			Run("click " + OP + "Jiaodizhu_0", "wait 1", "click " + OP + "Jiabei_0", "wait 1");
			Play(31, 41, 51, 61, 71, 81, 91, 101, 111, 121, 131, 141);
			Play(151, 152, 153, 154);
			Play(161, 171);
			Play(32, 33);
			Assert.Equal(new[] { "x2", "x4", "x2", "x16", "x16" }, new[] { "JiaofenBei", "ZhadanBei", "ChuntianBei", "GonggongBei", "AllBei" }
				.Select(s => m_pcRunner.Find("DDZ_GameRoundEnd").transform.Find("BackGround/Item1/InfoPanel/" + s).GetComponent<UnityEngine.UI.Text>().text));
			Assert.Equal(14200, pcUser.m_n64Gold);
			Assert.Equal("14200", Text(PANEL + "GameSeat_1/3DUI/Score/Text"));
			Assert.Equal("0", Text(PANEL + "GameSeat_2/3DUI/Score/Text"));
		}

		// 74: 继续 closes the round end back to the table, its top bars (exit) with it; once the bill is over the next
		// round is dealt and the player calls first.
		[Fact]
		public void ContinueFromTheRoundEnd()
		{
			CUser pcUser = StartDdz(s_listWeakDeck);
			Run("click " + PANEL + "Top_Right_Btn/TuoguanBtn", "wait 2", "click DDZ_GameRoundEnd/Btn/NextGameRoundBtn", "wait 1");
			Assert.Null(m_pcRunner.Find("DDZ_GameRoundEnd"));
			Assert.NotNull(m_pcRunner.Find(PANEL + "Top_Left_Btn/ExitBtn"));
			// The bill lasts m_n32DdzBillMs on the wall clock, then the deal is animated.
			for (DateTime dtEnd = DateTime.Now.AddSeconds(20); DateTime.Now < dtEnd && m_pcRunner.Find(HAND.TrimEnd('/')).transform.childCount != 17;)
			{
				Run("wait 1");
			}
			Assert.Equal(17, m_pcRunner.Find(HAND.TrimEnd('/')).transform.childCount);
			Assert.Equal(EGameRoomState_DDZ.room_state_call, Table(pcUser).m_eState);
			Assert.NotNull(m_pcRunner.Find(OP + "Jiaodizhu_0"));
		}
	}
}
