using System;
using System.IO;
using System.Linq;
using Common.Logic;
using LitJson;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// The rooms and matchmaking jobs, from the lobby to the mahjong table the stand-in
	// servers hold.
	public class RoomsTests : ProgramTest
	{
		const string GOLD = "GamePlaza_GoldRoomPanel/", FRIEND = "GamePlaza_FriendPlay/", TABLE = "TotalMJ_MainPanel/";
		const string MSGBOX_OK = "click .../Common_MsgBox/.../ConfirmBtn";

		// Pumps frames until the condition holds (a match waits on the server's wall clock) or 30 s of game time pass.
		void WaitUntil(Func<bool> funcDone)
		{
			for (int i = 0; i < 30 && !funcDone(); i++)
			{
				Run("wait 1");
			}
			Run("wait 1");
		}

		// The first tier of 吉林麻将 (幺九蛋, template 65), from the lobby to the table.
		void EnterFirstTier()
		{
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn1", "wait 1", "click " + GOLD + "Items/Viewport/Content/GamePlaza_GoldRoom_Item");
			WaitUntil(() => Self("GameUserState") == "eUserState_Competiting" && Logic("CurGameRoom") != null);
		}

		// In the mahjong scene, at the table the server seated the user at, with the play panel open.
		void AssertAtTable(CUser pcUser)
		{
			Assert.Equal("TotalMJ_Init", SceneManager.GetActiveScene().name);
			Assert.Equal("eUserState_Competiting", Self("GameUserState"));
			Assert.NotNull(m_pcRunner.Find(TABLE + "ExitBtn"));
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, (ulong)Member(Logic("CurGameRoom"), "GameRoomID"));
			Assert.Equal(pcUser.Seat.m_un32SeatID.ToString(), Member(Member(Logic("SelfUser"), "CurPosInfo"), "un32GameSeatID").ToString());
		}

		// 39: a mahjong game's button opens its gold-room tiers with their base scores, gold ranges and the players
		// the server has seated in each.
		[Fact]
		public void PickAGameAndSeeItsGoldRoomTiers()
		{
			CRoom pcRoom = StandInServer.State.AddRoom(EGameKindID.eGameKindID_TotalMJ, ERoomKindID.eRoomKindID_Gold, 4);
			pcRoom.m_un32TemplateID = 66;
			StandInServer.State.Sit(Seed("dora", "pw"), pcRoom);
			LogInAsGuest();
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn1", "wait 2");
			string szShown = Shown();
			Assert.Equal(6, szShown.Split("GamePlaza_GoldRoom_Item(Clone)").Length - 1);
			Assert.Contains("吉林麻将", szShown);
			foreach (string szText in new[] { "DiText \"100\"", "DiText \"600\"", "DiText \"2000\"", "Text \"1人\"", "Text \"0人\"" })
			{
				Assert.Contains(szText, szShown);
			}
		}

		// 40: a tier with too little gold gets the lobby's gold-not-enough offer; with enough, quick start matches,
		// the entry check sends the client to its table, the TotalMJ model and scene load and the play panel shows
		// the user with three stand-in players.
		[Fact]
		public void EnterAGoldRoom()
		{
			CUser pcUser = Seed("erin", "pw");
			pcUser.m_n64Gold = 1000;
			LogInWithAccount("erin", "pw");
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn1", "wait 1", "click " + GOLD + "Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 2");
			Assert.Contains("系统赠送给您2000豆", Shown());
			Assert.Null(pcUser.m_pcRoom);
			Run("click .../Common_MsgBox/.../CancelBtn", "click " + GOLD + "ExitBtn", "wait 1");
			pcUser.m_n64Gold = 10000;
			EnterFirstTier();
			Assert.Equal(ERoomKindID.eRoomKindID_Gold, pcUser.m_pcRoom.m_eRoomKindID);
			Assert.Equal(65u, pcUser.m_pcRoom.m_un32TemplateID);
			AssertAtTable(pcUser);
			Assert.Equal(3, pcUser.m_pcRoom.m_arrSeats.Count(s => s.m_pcUser.m_bRobot));
			Assert.Contains("Name \"erin", Shown());
		}

		// 41: while the server matches, the mahjong scene waits with its matching panel; leaving it cancels the match
		// and goes back to the lobby.
		[Fact]
		public void CancelMatching()
		{
			CUser pcUser = Seed("finn", "pw");
			LogInWithAccount("finn", "pw");
			StandInServer.State.m_n32MatchDelayMs = 60000;
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn1", "wait 1", "click " + GOLD + "Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 5");
			Assert.Equal("eUserState_Matching", Self("GameUserState"));
			Assert.Equal("TotalMJ_Init", SceneManager.GetActiveScene().name);
			Assert.NotNull(m_pcRunner.Find(TABLE + "WaitQuickBeginGamePanel"));
			Assert.Equal(65u, pcUser.m_un32MatchTemplateID);
			Run("click " + TABLE + "ExitBtn", "wait 5");
			Assert.Equal(0u, pcUser.m_un32MatchTemplateID);
			Assert.Null(pcUser.m_pcRoom);
			Assert.Equal("GamePlaza_Init", SceneManager.GetActiveScene().name);
			AssertInLobby(pcUser);
		}

		// 42: a friend room made with each rule set the create panel offers: the room holds the rule dump the client
		// sent, and the room the client enters carries the same rule back.
		[Fact]
		public void CreateAFriendRoomWithEachRuleSet()
		{
			for (int n32Tab = 1; n32Tab <= 4; n32Tab++)
			{
				FreshProgram();
				PlayerPrefs.DeleteAll();
				string szView = FRIEND + "CreatePanel/Tab" + n32Tab + "View/Mask/Concent/";
				LogInAsGuest();
				CUser pcUser = StandInServer.State.m_listUsers.Last();
				Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click " + FRIEND + "InitPanel/bigBtns/CreateGameRoomBtn",
					"toggle " + FRIEND + "CreatePanel/Tabs/Viewport/Content/Tab" + n32Tab + " on", "toggle " + szView + "ToggleGroup2/ToggleGroup2_2 on",
					"toggle " + szView + "ToggleGroup1/ToggleGroup1_3 on", "wait 1");
				Component pcPanel = m_pcRunner.Find(szView).GetComponents<Component>().First(c => c.GetType().Name == "TotalMJ_BasePanel");
				string szRule = JsonMapper.ToJson(Member(pcPanel, "GameRule"));
				Run("click " + FRIEND + "CreatePanel/CreateBtn", "wait 10");
				CRoom pcRoom = pcUser.m_pcRoom;
				Assert.Equal(ERoomKindID.eRoomKindID_Friend, pcRoom.m_eRoomKindID);
				Assert.Equal(3u, pcRoom.m_pcRule.un32PlayerNum);
				Assert.Equal(szRule, JsonMapper.ToJson(pcRoom.m_pcRule));
				AssertAtTable(pcUser);
				Assert.Equal(szRule, JsonMapper.ToJson(Member(Logic("CurGameRoom"), "GameKindRule")));
				Assert.Contains("房间号:" + pcRoom.m_n32Pwd, Shown());
			}
		}

		// 43: joining by the 6-digit code typed on the keypad; a wrong code is answered and shown.
		[Fact]
		public void JoinAFriendRoomByItsCode()
		{
			CUser pcOwner = Seed("gina", "pw");
			CRoom pcRoom = StandInServer.State.AddRoom(EGameKindID.eGameKindID_TotalMJ, ERoomKindID.eRoomKindID_Friend, 4);
			pcRoom.m_arrbRule = StandInServer.GoldRule(StandInServer.State.m_dictTemplates[65]);
			pcRoom.m_un32OwnerID = pcOwner.m_un32UserID;
			StandInServer.State.Sit(pcOwner, pcRoom);
			string szWrong = ((pcRoom.m_n32Pwd - 100000 + 1) % 900000 + 100000).ToString();
			LogInAsGuest();
			CUser pcUser = StandInServer.State.m_listUsers.Last();
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click " + FRIEND + "InitPanel/bigBtns/JoinGameRoomBtn");
			Run(szWrong.Select(c => "click " + FRIEND + "JoinPanel/keyboard/" + c).Concat(new[] { "wait 2" }).ToArray());
			Assert.Contains("找不到当前房间!", Shown());
			Assert.Null(pcUser.m_pcRoom);
			Run(MSGBOX_OK, "click " + FRIEND + "JoinPanel/keyboard/Reset");
			Run(pcRoom.m_n32Pwd.ToString().Select(c => "click " + FRIEND + "JoinPanel/keyboard/" + c).Concat(new[] { "wait 10" }).ToArray());
			Assert.Same(pcRoom, pcUser.m_pcRoom);
			AssertAtTable(pcUser);
			Assert.Contains("Name \"gina", Shown());
		}

		// 44: the room is kept through the client going away; logged in again, the lobby offers to go back, and the
		// user is back at its seat.
		[Fact]
		public void RejoinTheRoomAfterLoggingInAgain()
		{
			CUser pcUser = Seed("hugo", "pw");
			LogInWithAccount("hugo", "pw");
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click " + FRIEND + "InitPanel/bigBtns/CreateGameRoomBtn",
				"click " + FRIEND + "CreatePanel/CreateBtn", "wait 10");
			CRoom pcRoom = pcUser.m_pcRoom;
			AssertAtTable(pcUser);
			FreshProgram();
			Boot();
			Assert.Equal(2, pcUser.m_n32LoginNum);
			Assert.Contains("您当前已经在房间之中，前去看看？", Shown());
			Run(MSGBOX_OK, "wait 10");
			Assert.Same(pcRoom, pcUser.m_pcRoom);
			AssertAtTable(pcUser);
		}

		// 45: the friend-room round-record list comes from the records the server keeps for the user.
		[Fact]
		public void FriendRoomRoundRecordList()
		{
			CUser pcUser = Seed("ivy", "pw");
			var pcRecord = new CRoundRecord { m_n64RecordID = 7, m_un32LogTime = 1700000000 };
			pcRecord.m_arrSeats[0].m_un32SeatID = 1;
			pcRecord.m_arrSeats[0].m_un32UserID = pcUser.m_un32UserID;
			pcRecord.m_arrSeats[0].m_strNickName = "ivy";
			pcRecord.m_listHand.Add(new CTile { m_bNO = 1, m_bRealCardID = 11 });
			pcUser.m_listRoundRecords.Add(pcRecord);
			LogInWithAccount("ivy", "pw");
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1");
			int n32LogStart = m_pcLog.ToString().Length;
			Run("click " + FRIEND + "InitPanel/FightRecordQueryBtn", "wait 2");
			string szLog = m_pcLog.ToString().Substring(n32LogStart);
			Assert.Contains("OnMsg_NotifyGameRoundRecord = 1", szLog);
			Assert.DoesNotContain("Exception", szLog);
		}
	}
}
