using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using ILRuntime.CLR.TypeSystem;
using StandIn.Servers;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// The records and replay jobs: a round is played at a table the stand-in server holds (the
	// player at seat 1 with a laid wall, hu on the first draw), then, in the lobby again, its record is listed and
	// replayed from what the server recorded of it.
	public class ReplayTests : ProgramTest
	{
		const string TABLE = "TotalMJ_MainPanel/";
		const string MSGBOX_OK = "click .../Common_MsgBox/.../ConfirmBtn";
		// MjPlayTests' wall, the first draw 16: seat 1 (waiting on 16) draws it.
		static readonly List<byte> s_listWall = MjPlayTests.s_listWall.Take(52).Append((byte)16).ToList();

		static Type Hot(string szType) => ((ILType)Framework_Entry.Instance.AppDomain.GetType(szType)).ReflectionType;

		// The user in a room of the kind at seat 1 (the banker), stand-in players at the others; logged in, back at
		// the table, ready, hu on the first draw; then out of the room and the client started again (in the lobby).
		CRoom PlayARound(CUser pcUser, ERoomKindID eKind, Action<CRoom> actPlace = null)
		{
			CRoom pcRoom = StandInServer.State.AddRoom(EGameKindID.eGameKindID_TotalMJ, eKind, 4);
			pcRoom.m_arrbRule = StandInServer.GoldRule(StandInServer.State.m_dictTemplates[65]);
			pcRoom.m_un32OwnerID = pcUser.m_un32UserID;
			actPlace?.Invoke(pcRoom);
			StandInServer.State.Sit(pcUser, pcRoom);
			StandInServer.State.FillWithRobots(pcRoom, 10000);
			StandInServer.State.m_listMjWall = s_listWall;
			LogInWithAccount(pcUser.m_strName, "pw");
			Run(MSGBOX_OK, "wait 10", "click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3", "click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
			StandInServer.State.Stand(pcUser);
			FreshProgram();
			Boot();
			return pcRoom;
		}

		// The replay plays in the TotalMJ scene, pumped by the play panel, at double speed after one press of the
		// speed button, to the recorded hu (the 16 drawn taken out of the standing hand).
		void AssertReplayed()
		{
			Run("wait 3");
			Assert.Equal("eUserState_CompetitionReview", Self("GameUserState"));
			Assert.Equal("TotalMJ_Init", SceneManager.GetActiveScene().name);
			Run("click " + TABLE + "KuanJinBtn");
			Type pcReviewMgr = Hot("GamePlaza.Logic.CReviewMgr");
			Assert.Equal(0.25f, (float)pcReviewMgr.GetField("fWaitingTime").GetValue(null));
			Assert.Equal("X2", m_pcRunner.Find(TABLE + "KuanJinBtn/Text").GetComponent<UnityEngine.UI.Text>().text);
			Run("wait 8");
			Assert.Empty((ICollection)pcReviewMgr.GetProperty("ReviewEventQueue").GetValue(null));
			Assert.Equal(MjPlayTests.s_arrbSeat1.OrderBy(b => b), ((IEnumerable)Member(ClientSeat(1), "EnableMJList")).Cast<object>()
				.Select(m => (byte)Member(m, "bRealCardID")).OrderBy(b => b));
			Assert.True((bool)Member(ClientSeat(1), "IfHuPai"));
		}

		// 63: the friend-room records list the round; its row asks for the review, which plays.
		[Fact]
		public void FriendRoomRecordsAndReplay()
		{
			CUser pcUser = Seed("rita", "pw");
			CRoom pcRoom = PlayARound(pcUser, ERoomKindID.eRoomKindID_Friend);
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/Btns/ZhanJiBtn", "wait 2");
			Assert.Contains("房间号：<color=#e15d23>" + pcRoom.m_n32Pwd.ToString("D6"), Shown());
			Run("click GamePlaza_ZhanjiPanel/.../FriendPlayZhanJI/ZhanjiList/Viewport/Content/ZhanjiList");
			AssertReplayed();
		}

		// 64: in the club's teahouse the battle records list the club table's room; its rounds open, and a round's
		// look button asks for the review, which plays.
		[Fact]
		public void ClubBattleRecordsAndReplay()
		{
			CUser pcUser = Seed("sam", "pw");
			CClub pcClub = StandInServer.State.AddClub(pcUser, StandInServer.GoldRule(StandInServer.State.m_dictTemplates[65]));
			CRoom pcRoom = PlayARound(pcUser, ERoomKindID.eRoomKindID_Club, r => pcClub.m_listFloors[0].m_arrRooms[0] = r);
			const string RECORDS = "GamePlaza_RecordPlayBackPanel/BG/";
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/bigBtns/ClubBtn", "wait 2",
				"click GamePlaza_ClubPanel/MyClubPanel/.../ClubDetails", "wait 2", "click GamePlaza_TeahousePanel/FunctionBG/RecordPlayBackBtn", "wait 2");
			Assert.Equal(pcRoom.m_n32Pwd.ToString("D6"), m_pcRunner.Find(RECORDS + "ScrollView/Viewport/Content/RecordPlayBackInfo/GameRoomIDText").GetComponent<UnityEngine.UI.Text>().text);
			Run("click " + RECORDS + "ScrollView/Viewport/Content/RecordPlayBackInfo/OperationBtn", "wait 2");
			Assert.Equal("1", m_pcRunner.Find(RECORDS + "OpenPanel/ScrollView/Viewport/Content/RoundInfo/NumberText").GetComponent<UnityEngine.UI.Text>().text);
			Run("click " + RECORDS + "OpenPanel/ScrollView/Viewport/Content/RoundInfo/LookBtn");
			AssertReplayed();
		}
	}
}
