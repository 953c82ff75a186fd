using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common.Logic;
using StandIn.Servers;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// The club jobs, from the lobby's friend-play panel, against the stand-in server's clubs.
	public class ClubTests : ProgramTest
	{
		const string CLUBS = "GamePlaza_ClubPanel/", HOUSE = "GamePlaza_TeahousePanel/", MANAGE = "GamePlaza_TeahouseManagePanel/BG/";
		const string MSGBOX_OK = "click .../Common_MsgBox/.../ConfirmBtn";

		// A TotalMJ rule as the client writes it (kind, play way, pay way, players, ...; 129 bytes).
		static byte[] Rule(int n32PlayWay = 9, int n32Players = 4)
		{
			var arrb = new byte[129];
			BitConverter.GetBytes((int)EGameKindID.eGameKindID_TotalMJ).CopyTo(arrb, 0);
			BitConverter.GetBytes(n32PlayWay).CopyTo(arrb, 4);
			BitConverter.GetBytes(n32Players).CopyTo(arrb, 12);
			return arrb;
		}

		static int Players(byte[] arrbRule) => BitConverter.ToInt32(arrbRule, 12);

		// The boss's club with the members given (normal members unless said).
		static CClub Club(CUser pcBoss, params CUser[] arrMembers)
		{
			CClub pcClub = StandInServer.State.AddClub(pcBoss, Rule());
			foreach (CUser pcMember in arrMembers)
			{
				pcClub.m_dictMembers[pcMember] = EClubMemberPosition.eClubMemberPosition_Normal;
			}
			return pcClub;
		}

		void OpenClubs(string szUser)
		{
			LogInWithAccount(szUser, "pw");
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/bigBtns/ClubBtn", "wait 2");
		}

		// Logged in, into the teahouse of the first club of the user's list.
		void EnterClub(string szUser)
		{
			OpenClubs(szUser);
			Run("click " + CLUBS + "MyClubPanel/.../ClubDetails", "wait 2");
		}

		void TypeCode(int n32Code)
		{
			Run("click " + CLUBS + "JoinClubBtn");
			Run(n32Code.ToString("D6").Select(c => "click " + CLUBS + "JoinClubPanel/keyboard/" + c).Concat(new[] { "wait 2" }).ToArray());
		}

		// 75: the user's clubs; joining one by its number (a wrong number is answered as the code words it); the
		// applications waiting.
		[Fact]
		public void MyClubsJoinByNumberAndApplications()
		{
			CUser pcBoss = Seed("boss", "pw"), pcUser = Seed("amy", "pw");
			Club(pcBoss, pcUser).m_strName = "快乐茶馆";
			CClub pcOther = Club(Seed("carl", "pw"));
			pcOther.m_strName = "老友圈";
			OpenClubs("amy");
			Assert.Contains("Name \"快乐茶馆", Shown());
			TypeCode(123);
			Assert.Contains("亲友圈不存在", Shown());
			Assert.Empty(StandInServer.State.m_listClubApplies);
			Run(MSGBOX_OK);
			TypeCode(pcOther.m_n32Pwd);
			Assert.Contains("已发送加入请求，请等待验证", Shown());
			CClubApply pcApply = Assert.Single(StandInServer.State.m_listClubApplies);
			Assert.Same(pcOther, pcApply.m_pcClub);
			Assert.Equal(EClubApplicationType.eClubApplicationType_WaitFor, pcApply.m_eState);
			string szApplied = Shown().Split("ClubRecords(Clone)")[1];
			Assert.Contains("老友圈", szApplied);
			Assert.Contains("ID: " + pcOther.m_n32Pwd, szApplied);
			Assert.Contains("Waiting", szApplied);
		}

		// 76: a club made with the default rule of the mahjong picked, then a second floor opened with another.
		[Fact]
		public void CreateAClubAndOpenAFloor()
		{
			CUser pcUser = Seed("amy", "pw");
			pcUser.m_n32RoomCard = 2000;
			OpenClubs("amy");
			Run("click " + CLUBS + "EstablishClubBtn", "wait 1", "toggle GamePlaza_EstablishClubRulePanel/.../Toggle_1 on",
				"click GamePlaza_EstablishClubRulePanel/Bg/Setpanel/QueDingBtn", "wait 3");
			CClub pcClub = Assert.Single(StandInServer.State.m_listClubs);
			Assert.Same(pcUser, pcClub.m_pcOwner);
			Assert.Equal(9, BitConverter.ToInt32(pcClub.m_listFloors[0].m_arrRules[7], 4));
			Assert.Equal(4, Players(pcClub.m_listFloors[0].m_arrRules[0]));
			Assert.Contains("TeahouseTitle \"1楼 吉林麻将\"", Shown());
			Assert.Contains("TeahouseID \"ID:" + pcClub.m_n32Pwd.ToString("D6"), Shown());
			Assert.Null(m_pcRunner.Find("GamePlaza_EstablishClubRulePanel"));
			Run("click " + HOUSE + "QinYouQuanGuanLiBtn", "wait 2", "toggle " + MANAGE + "HeadToggles/Toggle_4 on", "click " + MANAGE + "ClubLayoutPanel/Pagoda/OpenBtn_2",
				"wait 1", "toggle GamePlaza_EstablishClubRulePanel/.../Toggle_2 on", "click GamePlaza_EstablishClubRulePanel/Bg/Setpanel/QueDingBtn", "wait 3");
			Assert.Equal(2, pcClub.m_listFloors.Count);
			Assert.Equal(10, BitConverter.ToInt32(pcClub.m_listFloors[1].m_arrRules[0], 4));
			Assert.NotNull(m_pcRunner.Find(HOUSE + "UpstairsBtn"));
			Assert.NotNull(m_pcRunner.Find(MANAGE + "ClubLayoutPanel/Pagoda/OpenBtn_3"));
			Run("click " + MANAGE + "EixtBtn", "wait 1", "click " + HOUSE + "QinYouDaoHangBtn");
			Assert.Contains("Text \"吉林晃晃\"", Shown());
		}

		// 77: into a club, up to its second floor (three-player tables) and back out; in again, a seat at a table
		// takes the user into the game as a room does.
		[Fact]
		public void EnterChangeFloorLeaveAndSitAtATable()
		{
			CUser pcBoss = Seed("boss", "pw"), pcUser = Seed("amy", "pw");
			CClub pcClub = Club(pcBoss, pcUser);
			pcClub.AddFloor(Rule(10, 3));
			EnterClub("amy");
			Assert.Contains("TeahouseTitle \"1楼 吉林麻将\"", Shown());
			Assert.NotNull(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_1/Seat_4"));
			Assert.Null(m_pcRunner.Find(HOUSE + "QinYouQuanGuanLiBtn"));
			Run("click " + HOUSE + "UpstairsBtn", "wait 2");
			Assert.Equal(2, pcUser.m_n32InFloor);
			Assert.Contains("TeahouseTitle \"2楼 吉林晃晃\"", Shown());
			Assert.Null(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_1/Seat_4"));
			Run("click " + HOUSE + "EixtBtn", "wait 2");
			Assert.Null(pcUser.m_pcInClub);
			Assert.Null(m_pcRunner.Find(HOUSE + "EixtBtn"));
			Run("click " + CLUBS + "MyClubPanel/.../ClubDetails", "wait 2", "click " + HOUSE + "TablePanel/GameTable_2/Seat_3", "wait 10");
			CRoom pcRoom = pcUser.m_pcRoom;
			Assert.Same(pcRoom, pcClub.m_listFloors[0].m_arrRooms[1]);
			Assert.Equal(ERoomKindID.eRoomKindID_Club, pcRoom.m_eRoomKindID);
			Assert.Equal(3u, pcUser.Seat.m_un32SeatID);
			Assert.Equal(9, pcRoom.m_n32PlayWayID);
			Assert.Equal("TotalMJ_Init", SceneManager.GetActiveScene().name);
			Assert.Equal("eUserState_Competiting", Self("GameUserState"));
			Assert.NotNull(m_pcRunner.Find("TotalMJ_MainPanel/ExitBtn"));
		}

		// 78: the members: applicants agreed and refused, a player added by ID, a member removed, one made manager,
		// and who has not logged in for a day.
		[Fact]
		public void ManageTheMembers()
		{
			CUser pcBoss = Seed("boss", "pw"), pcAmy = Seed("amy", "pw"), pcBob = Seed("bob", "pw"), pcCat = Seed("cat", "pw"), pcDan = Seed("dan", "pw");
			CClub pcClub = Club(pcBoss, pcAmy);
			foreach (CUser pcApplicant in new[] { pcBob, pcCat })
			{
				StandInServer.State.m_listClubApplies.Add(new CClubApply { m_pcClub = pcClub, m_pcUser = pcApplicant, m_un32Time = (uint)StandInServer.Now() });
			}
			pcDan.m_un32LoginTime -= 2 * 86400;
			EnterClub("boss");
			Run("click " + HOUSE + "QinYouQuanGuanLiBtn", "wait 2", "toggle " + MANAGE + ".../LeftToggles/Toggle_2 on", "wait 2");
			Assert.Contains("玩家：bob", Shown());
			Assert.Contains("玩家：cat", Shown());
			Run("click " + MANAGE + ".../ApprovalInfo/AgreeBtn", "wait 1", "click " + MANAGE + ".../ApprovalInfo/RefuseBtn", "wait 2");
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_Normal, pcClub.PositionOf(pcBob));
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_None, pcClub.PositionOf(pcCat));
			Assert.Equal(EClubApplicationType.eClubApplicationType_Fail, StandInServer.State.m_listClubApplies.Find(a => a.m_pcUser == pcCat).m_eState);
			Run("toggle " + MANAGE + ".../LeftToggles/Toggle_3 on", "type " + MANAGE + ".../AddToPanel/InputField " + pcDan.m_un32UserID,
				"click " + MANAGE + ".../AddToPanel/ConfirmAddBtn", "wait 2", "toggle " + MANAGE + ".../LeftToggles/Toggle_1 on", "wait 2");
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_Normal, pcClub.PositionOf(pcDan));
			Assert.Contains("PlayerNameText \"dan", Shown());
			// Rows: boss, amy, bob, dan; amy's row is the first with the buttons.
			Run("click " + MANAGE + ".../RemoveTheTaloonBtn", "wait 1", MSGBOX_OK, "wait 2", "click " + MANAGE + ".../SetupAdministratorBtn", "wait 2");
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_None, pcClub.PositionOf(pcAmy));
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_Manager, pcClub.PositionOf(pcBob));
			Assert.Contains("Text \"管理员\"", Shown());
			Run("toggle " + MANAGE + ".../LeftToggles/Toggle_4 on", "wait 2", "click " + MANAGE + ".../QueryTimeBtn", "toggle " + MANAGE + ".../Toggles/ToggleGroup2 on", "wait 2");
			string szLogins = Shown().Split("SignInPanel")[1];
			Assert.Contains("PlayerNameText \"dan", szLogins);
			Assert.DoesNotContain("PlayerNameText \"bob", szLogins);
		}

		// 78: the owner's settings: a new name, the club rules, the top floor deleted (refused while someone sits
		// there, as the code words it), the club dissolved.
		[Fact]
		public void ManageTheClub()
		{
			CUser pcBoss = Seed("boss", "pw"), pcAmy = Seed("amy", "pw");
			CClub pcClub = Club(pcBoss, pcAmy);
			pcClub.AddFloor(Rule(10, 3));
			CRoom pcRoom = pcClub.m_listFloors[1].m_arrRooms[0] = StandInServer.State.AddRoom(EGameKindID.eGameKindID_TotalMJ, ERoomKindID.eRoomKindID_Club, 3);
			StandInServer.State.Sit(pcAmy, pcRoom);
			EnterClub("boss");
			Run("click " + HOUSE + "QinYouQuanGuanLiBtn", "wait 2", "toggle " + MANAGE + "HeadToggles/Toggle_4 on",
				"type " + MANAGE + "ClubLayoutPanel/TeahouseSetText/InputField 新茶馆", "click " + MANAGE + "ClubLayoutPanel/TeahouseSetText/ConfirmRevisionBtn", "wait 2");
			Assert.Equal("新茶馆", pcClub.m_strName);
			Assert.Contains("亲友圈名称：新茶馆", Shown());
			Run("toggle " + MANAGE + "HeadToggles/Toggle_3 on", "toggle " + MANAGE + "ClubSetPanel/Toggle_2 on", "type " + MANAGE + "ClubSetPanel/InputField 周末比赛",
				"click " + MANAGE + "ClubSetPanel/Button", "wait 2");
			Assert.True(pcClub.m_bViewMembers);
			Assert.Equal("周末比赛", pcClub.m_strDescribe);
			Assert.Contains("Text \"周末比赛", Shown().Split(HOUSE.TrimEnd('/'))[1]);
			Run("toggle " + MANAGE + "HeadToggles/Toggle_4 on", "click " + MANAGE + "ClubLayoutPanel/Pagoda/DelFloorBtn_2/Image", "wait 2");
			Assert.Contains("当前楼层有人不能删除", Shown());
			Assert.Equal(2, pcClub.m_listFloors.Count);
			StandInServer.State.Stand(pcAmy);
			Run(MSGBOX_OK, "click " + MANAGE + "ClubLayoutPanel/Pagoda/DelFloorBtn_2/Image", "wait 2");
			Assert.Single(pcClub.m_listFloors);
			Assert.NotNull(m_pcRunner.Find(MANAGE + "ClubLayoutPanel/Pagoda/OpenBtn_2"));
			Run("click " + MANAGE + "ClubLayoutPanel/DissolutionClubBtn", "wait 1", MSGBOX_OK, "wait 2");
			Assert.Empty(StandInServer.State.m_listClubs);
			Assert.Contains("亲友圈解散成功，即将自动退出！", Shown());
			Run("wait 4");
			Assert.Null(m_pcRunner.Find(HOUSE + "EixtBtn"));
			Assert.Null(pcBoss.m_pcInClub);
		}

		// 78: the club passed to a member for 400 corn; the old owner, now a normal member, sees the new owner where
		// the owner's settings and the dissolve button were, and no management once he leaves it.
		[Fact]
		public void TransferTheClubAndWhatAMemberMayNotDo()
		{
			CUser pcBoss = Seed("boss", "pw"), pcAmy = Seed("amy", "pw");
			pcBoss.m_n32RoomCard = 500;
			CClub pcClub = Club(pcBoss, pcAmy);
			EnterClub("boss");
			Run("click " + HOUSE + "QinYouQuanGuanLiBtn", "wait 2", "toggle " + MANAGE + "HeadToggles/Toggle_4 on",
				"type " + MANAGE + "ClubLayoutPanel/TransferThePossessionOf/InputField " + pcAmy.m_un32UserID,
				"click " + MANAGE + "ClubLayoutPanel/TransferThePossessionOf/TransferThePossessionOfBtn", "wait 2");
			Assert.Contains("是否要将亲友圈转让给amy", Shown());
			Run(MSGBOX_OK, "wait 2");
			Assert.Same(pcAmy, pcClub.m_pcOwner);
			Assert.Equal(100, pcBoss.m_n32RoomCard);
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_Normal, pcClub.PositionOf(pcBoss));
			Assert.Contains("亲友圈老板：amy", Shown());
			Assert.Null(m_pcRunner.Find(MANAGE + "ClubLayoutPanel/DissolutionClubBtn"));
			Run("click " + MANAGE + "EixtBtn", "wait 1");
			Assert.Null(m_pcRunner.Find(HOUSE + "QinYouQuanGuanLiBtn"));
		}

		// 79: the member list, and a member quitting the club.
		[Fact]
		public void MemberListAndQuitting()
		{
			CUser pcBoss = Seed("boss", "pw"), pcUser = Seed("amy", "pw");
			CClub pcClub = Club(pcBoss, pcUser);
			EnterClub("amy");
			Run("click " + HOUSE + "ClubBtn", "wait 2");
			Assert.Contains("MemberNumText \"共计2人，1人在线\"", Shown());
			Assert.Contains("GameUserNameText \"boss", Shown());
			Assert.Contains("GameUserStateText \"在线\"", Shown());
			Run("click GamePlaza_ClubCardFriendPanel/.../SignOutBtn", "wait 1", MSGBOX_OK, "wait 2");
			Assert.Equal(EClubMemberPosition.eClubMemberPosition_None, pcClub.PositionOf(pcUser));
			Assert.Null(m_pcRunner.Find(HOUSE + "EixtBtn"));
			Assert.DoesNotContain("ClubDetails(Clone)", Shown());
		}

		// 80: the owner's corn into the club, back out and in again, and the club's corn log.
		[Fact]
		public void ClubRoomCardsAndTheirLog()
		{
			CUser pcBoss = Seed("boss", "pw");
			pcBoss.m_n32RoomCard = 500;
			CClub pcClub = Club(pcBoss);
			EnterClub("boss");
			const string CARDS = "GamePlaza_ClubGameRoomCardPanel/Bg/";
			Run("click " + HOUSE + "YumiInfo/AddBtn", "wait 2", "type " + CARDS + ".../Number/InputField 300", "click " + CARDS + ".../ConfirmBtn", "wait 2");
			Assert.Equal(200, pcBoss.m_n32RoomCard);
			Assert.Equal(300, pcClub.m_n32RoomCard);
			Assert.Contains("转入成功", Shown());
			Assert.Contains("Text \"300\"", Shown().Split("ClubGameRoomCard\n")[1]);
			Run("toggle " + CARDS + "OperationPanel/OperationToggles/Toggle_2 on", "type " + CARDS + ".../Number/InputField 100", "click " + CARDS + ".../ConfirmBtn", "wait 2");
			Assert.Equal(300, pcBoss.m_n32RoomCard);
			Assert.Equal(200, pcClub.m_n32RoomCard);
			Run("toggle " + CARDS + "OperationPanel/OperationToggles/Toggle_1 on", "type " + CARDS + ".../Number/InputField 50", "click " + CARDS + ".../ConfirmBtn", "wait 2");
			Assert.Equal(250, pcBoss.m_n32RoomCard);
			Assert.Equal(250, pcClub.m_n32RoomCard);
			Run("toggle " + CARDS + "TopGroup/Toggle_2 on", "wait 2");
			string szLog = Shown();
			Assert.Contains("OperationText \"转入\"", szLog);
			Assert.Contains("+300", szLog);
			Assert.Contains("OperationText \"转出\"", szLog);
			Assert.Contains("-100", szLog);
		}

		// 81: the day's games, players' results, corn used per floor, each game and the ranking.
		[Fact]
		public void DailyPerformanceRankingAndConsumption()
		{
			CUser pcBoss = Seed("boss", "pw"), pcAmy = Seed("amy", "pw");
			CClub pcClub = Club(pcBoss, pcAmy);
			var pcGame = new CClubRecord { m_un32Time = (uint)StandInServer.Now(), m_un32RoomNo = 2, m_n32Cards = 4 };
			pcGame.m_listScores.Add(new KeyValuePair<CUser, int>(pcBoss, -30));
			pcGame.m_listScores.Add(new KeyValuePair<CUser, int>(pcAmy, 30));
			pcClub.m_listRecords.Add(pcGame);
			pcClub.m_listRecords.Add(new CClubRecord { m_un32Time = (uint)StandInServer.Now() - 3 * 86400, m_un32RoomNo = 1, m_n32Cards = 9 });
			EnterClub("boss");
			const string STATS = "GamePlaza_DailyPerformancePanel/BG/";
			Run("click " + HOUSE + "ZhanJiBtn", "wait 2");
			Assert.Contains("BigWinner \"amy", Shown());
			Assert.Contains("PageNum \"1/1\"", Shown());
			Run("toggle " + STATS + "HeadTogges/Togge_2 on", "wait 2");
			Assert.Contains("WinningOrLosingPointsOnThatDay", Shown());
			Assert.Contains("Text \"-30\"", Shown());
			Run("toggle " + STATS + "HeadTogges/Togge_3 on", "wait 2");
			Assert.Contains("ConsumeText", Shown());
			Assert.Contains("Text \"4\"", Shown().Split("YuMiXiaoHaoPanel")[1]);
			Run("toggle " + STATS + "HeadTogges/Togge_4 on", "wait 2");
			Assert.Contains("Player_2", Shown());
			Run("toggle " + STATS + "HeadTogges/Togge_5 on", "wait 2");
			string szRanking = Shown().Split("PaiHangTongJiPanel")[1];
			Assert.True(szRanking.IndexOf("NameText \"amy") < szRanking.IndexOf("NameText \"boss"));
			Assert.Contains("RankingText \"2\"", szRanking);
		}

		// 82: a table's rule changed from its rule panel (three players there now).
		[Fact]
		public void SetATableRule()
		{
			CUser pcBoss = Seed("boss", "pw");
			CClub pcClub = Club(pcBoss);
			EnterClub("boss");
			Run("click " + HOUSE + "TablePanel/GameTable_3/Table", "wait 2", "toggle GamePlaza_TableRulePanel/.../ToggleGroup2_2 on",
				"click GamePlaza_TableRulePanel/BG/SetGameRoomRuleBtn", "wait 2");
			Assert.Equal(3, Players(pcClub.m_listFloors[0].m_arrRules[2]));
			Assert.Equal(4, Players(pcClub.m_listFloors[0].m_arrRules[1]));
			Assert.Contains("房间规则修改成功！", Shown());
			Assert.Null(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_3/Seat_4"));
			Assert.NotNull(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_2/Seat_4"));
		}

		// 77 and 82: a member is in the teahouse while the owner (another client) deletes a floor and then changes a
		// table's rule: the member's client gets the change in the order its code keeps (the club view drops the
		// floor's rules, asked again, which come first), with no fault (the engine logs one to the error stream), and
		// its tables show the rule.
		[Fact]
		public void TableRuleChangedWhileAMemberIsInTheTeahouse()
		{
			CUser pcBoss = Seed("boss", "pw");
			CClub pcClub = Club(pcBoss, Seed("amy", "pw"));
			pcClub.AddFloor(Rule(10, 3));
			EnterClub("amy");
			TextWriter pcErr = Console.Error;
			var pcFaults = new StringWriter();
			using (var pcBossClient = new COtherClient(pcBoss))
			{
				pcBossClient.Send((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskEnterClub, (uint)pcClub.m_n32ID, 1u);
				pcBossClient.Send((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskDelClub);
				pcBossClient.Send((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetGameRule, new object[] { 1, 3u }.Concat(Rule(9, 3).Cast<object>()).ToArray());
				Thread.Sleep(500);
				Console.SetError(pcFaults);
				Run("wait 2");
				Console.SetError(pcErr);
			}
			Assert.Single(pcClub.m_listFloors);
			Assert.DoesNotContain("Exception", pcFaults.ToString());
			Assert.Null(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_3/Seat_4"));
			Assert.NotNull(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_2/Seat_4"));
		}

		// A rule change of the first floor's last table leaves table 8 of the second floor, where the member is, as it was.
		[Fact]
		public void RuleOfTheFloorBelowLeavesTheViewedFloorAlone()
		{
			CUser pcBoss = Seed("boss", "pw");
			CClub pcClub = Club(pcBoss, Seed("amy", "pw"));
			pcClub.AddFloor(Rule(10, 4));
			EnterClub("amy");
			Run("click " + HOUSE + "UpstairsBtn", "wait 2");
			Assert.NotNull(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_8/Seat_4"));
			using (var pcBossClient = new COtherClient(pcBoss))
			{
				pcBossClient.Send((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskEnterClub, (uint)pcClub.m_n32ID, 1u);
				pcBossClient.Send((int)EMsgToSHOPFromGC.eMsgToSHOPFromGC_AskSetGameRule, new object[] { 1, 8u }.Concat(Rule(9, 3).Cast<object>()).ToArray());
				Thread.Sleep(500);
				Run("wait 2");
			}
			Assert.Equal(3, Players(pcClub.m_listFloors[0].m_arrRules[7]));
			Assert.NotNull(m_pcRunner.Find(HOUSE + "TablePanel/GameTable_8/Seat_4"));
		}

		// 83: as the Android build, the club shared to WeChat friends: the phone's WeChat gets the share, made with the
		// club's name and number, and answers that it was shared.
		[Fact]
		public void ShareTheClub()
		{
			Setting("Platform", "Android");
			CUser pcBoss = Seed("boss", "pw");
			CClub pcClub = Club(pcBoss);
			pcClub.m_strName = "快乐茶馆";
			EnterClub("boss");
			Run("click " + HOUSE + "FunctionBG/ShareBtn", "wait 2", "click GamePlaza_TeahouseSharePanel/BG/WeiXinBtn", "wait 1");
			string szLog = m_pcLog.ToString();
			szLog = szLog.Substring(szLog.IndexOf("> click GamePlaza_TeahouseSharePanel/BG/WeiXinBtn"));
			Assert.Contains("StandInPhone.WeiXin_Share(0, 【快乐茶馆 ID：" + pcClub.m_n32Pwd.ToString("D6") + "】", szLog);
			Assert.Contains("OnWeiXinShareRet()", szLog);
		}
	}
}
