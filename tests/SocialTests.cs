using System;
using Framework;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The social jobs, each through the start as the program joins it, against the
	// stand-in server started in-process.
	public class SocialTests : ProgramTest
	{
		const string MAIL = "GamePlaza_MailPanel/", FRIEND = "GamePlaza_FriendPanel/.../";
		const int GS_SPEEK = 100023, GS_CHATEXPRESSION = 100037, GS_CHATPHRASE = 100038;

		// 35: a new user finds the operator's welcome mail; viewing it reads it; claiming all credits the attachments
		// (currencies to the purse, items to the bag); deleting all removes the read mail whose attachments are claimed.
		[Fact]
		public void MailListReadClaimAllAndDeleteAll()
		{
			CUser pcUser = Seed("alice", "pw");
			LogInWithAccount("alice", "pw");
			Run("click GamePlaza_MainPanel/GameHeadRight/MailBtn", "wait 1");
			Assert.Equal(1, Shown().Split("MailList(Clone)").Length - 1);
			Run("click " + MAIL + ".../MailList/View", "wait 1");
			string szShown = Shown();
			Assert.Contains("Des \"欢迎来到游戏", szShown.Substring(szShown.IndexOf("MailInfo")));
			Assert.NotEqual(0, pcUser.m_listMails[0].m_n32ReadTime);

			Run("click " + MAIL + "MailInfo/CloseBtn", "click " + MAIL + ".../GetAll", "wait 1");
			Assert.Equal(12000, pcUser.m_n64Gold);
			Assert.Equal(2, pcUser.m_dictItems[16]);
			Assert.Equal("12000", Self("Gold"));
			Assert.Contains("已领取道具，是否去背包看看？", Shown());
			Run("click .../Common_MsgBox/.../CancelBtn", "click " + MAIL + ".../DeleteAll", "wait 1", "click .../Common_MsgBox/.../ConfirmBtn", "wait 1");
			Assert.Empty(pcUser.m_listMails);
			Assert.DoesNotContain("MailList(Clone)", Shown());
		}

		// 36: the friend list; search by ID (an unknown ID shows the empty result) and ask to add; the other
		// player accepts from their client and the lobby says so; requests to the player are accepted and refused.
		[Fact]
		public void FriendsListSearchAddAcceptAndRefuse()
		{
			CUser pcAlice = Seed("alice", "pw"), pcBob = Seed("bob", "pw"), pcCarol = Seed("carol", "pw"), pcDave = Seed("dave", "pw"), pcErin = Seed("erin", "pw");
			pcAlice.m_setFriends.Add(pcCarol);
			pcCarol.m_setFriends.Add(pcAlice);
			foreach (CUser pcApplicant in new[] { pcDave, pcErin })
			{
				StandInServer.State.m_listFriendApplies.Add(new CFriendApply { m_pcApplicant = pcApplicant, m_pcAccepter = pcAlice, m_un32Time = (uint)StandInServer.Now() });
			}
			LogInWithAccount("alice", "pw");
			Run("click GamePlaza_MainPanel/.../MoreBtn", "click GamePlaza_MainPanel/.../FriendBtn", "wait 1", "toggle " + FRIEND + "FriendListBtn on", "wait 1");
			Assert.Contains("NameText \"carol", Shown());

			Run("toggle " + FRIEND + "FriendAddBtn on", "type " + FRIEND + "Searchkuang 999", "click " + FRIEND + "SearchBtn", "wait 1");
			Assert.NotNull(m_pcRunner.Find(FRIEND + "FriendAddPenal/Empty"));
			Run("type " + FRIEND + "Searchkuang " + pcBob.m_un32UserID, "click " + FRIEND + "SearchBtn", "wait 1", "click " + FRIEND + "SearchInfoPanel/.../AddBtn", "wait 1");
			using (var pcBobClient = new COtherClient(pcBob))
			{
				pcBobClient.Send((int)Common.Logic.msg_define.EMsgDefineID_cs.eMsgDefineID_AskApplyFriendList, pcAlice.m_un32UserID, pcBob.m_un32UserID, 2u);
				Run("wait 1");
			}
			Assert.Contains("bob\0同意了你的好友申请", Shown());

			Run("click .../Common_MsgBox/.../ConfirmBtn", "toggle " + FRIEND + "FriendInfoBtn on", "wait 1",
				"click " + FRIEND + "FrendInfoList/TongYiBtn", "wait 1", "click " + FRIEND + "FrendInfoList/JuJueBtn", "wait 1");
			Assert.Equal(Common.Logic.EGameUseroperation.eGameUseroperation_Refuse, StandInServer.State.m_listFriendApplies.Find(a => a.m_pcApplicant == pcErin).m_eOp);
			Run("toggle " + FRIEND + "FriendListBtn on", "wait 1");
			Assert.True(pcAlice.m_setFriends.SetEquals(new[] { pcCarol, pcBob, pcDave }));
			Assert.Equal(3, Shown().Split("FriendList(Clone)").Length - 1);
		}

		// The player makes a mahjong friend room (lobby → friend play → create) and sits in it.
		CRoom CreateFriendRoom(CUser pcUser)
		{
			Run("click GamePlaza_MainPanel/PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/.../CreateGameRoomBtn", "wait 1", "click GamePlaza_FriendPlay/CreatePanel/CreateBtn", "wait 5");
			Assert.Equal("eUserState_Competiting", Self("GameUserState"));
			return pcUser.m_pcRoom;
		}

		// 37: in her friend room the player invites an online friend (another client, who joins with the code it is
		// sent); back in the lobby she accepts the friend's invite into the room.
		[Fact]
		public void InviteAFriendIntoMyRoomAndAcceptAnInvite()
		{
			CUser pcAlice = Seed("alice", "pw"), pcBob = Seed("bob", "pw");
			pcAlice.m_setFriends.Add(pcBob);
			pcBob.m_setFriends.Add(pcAlice);
			LogInWithAccount("alice", "pw");
			CRoom pcRoom;
			using (var pcBobClient = new COtherClient(pcBob))
			{
				pcRoom = CreateFriendRoom(pcAlice);
				Run("click TotalMJ_MainPanel/InviteBtn/InviteBtn", "wait 1");
				Assert.Contains("NameText \"bob", Shown());
				Run("click TotalMJ_MainPanel/OnLinrePanel/.../OnLinreList/InviteBtn", "wait 1");
				CMsg pcInvite = pcBobClient.Receive((int)Common.Logic.EMsgToGCFromCS.eMsgToGCFromCS_InviteForFriendsRoom);
				Assert.Equal((ulong)pcRoom.m_n32Pwd, pcInvite.GetUInt64());
				Assert.Equal("alice", pcInvite.GetStr());
				pcBobClient.Send(ENTERHALL, 0, 0u, 0ul, pcRoom.m_n32Pwd, 0u);
				Run("click TotalMJ_MainPanel/ExitBtn", "wait 1", "click .../Common_MsgBox/.../ConfirmBtn", "wait 5");
				Assert.Equal("eUserState_GamePlaza", Self("GameUserState"));
				Assert.Same(pcRoom, pcBob.m_pcRoom);

				pcBobClient.Send((int)Common.Logic.ERoomRule_CG.eRoomRule_InviteForFriendsRoom, pcAlice.m_un32UserID, (ulong)pcRoom.m_n32Pwd);
				Run("wait 1");
				Assert.Contains("邀请人：bob", Shown());
				Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 5");
			}
			Assert.Same(pcRoom, pcAlice.m_pcRoom);
			Assert.Equal("eUserState_Competiting", Self("GameUserState"));
			Assert.Contains("Name \"bob", Shown());
		}

		// A magic expression shows its effect, which starts at the sender's seat and flies to the target's.
		[Fact]
		public void MagicExpressionFliesFromSenderToTarget()
		{
			CUser pcAlice = Seed("alice", "pw"), pcBob = Seed("bob", "pw");
			pcAlice.m_dictItems[16] = 1;
			Framework_CUtils.SavePlayerPrefs("HeadToggle", true);
			LogInWithAccount("alice", "pw");
			using (var pcBobClient = new COtherClient(pcBob))
			{
				CRoom pcRoom = CreateFriendRoom(pcAlice);
				pcBobClient.Send(ENTERHALL, 0, 0u, 0ul, pcRoom.m_n32Pwd, 0u);
				pcBobClient.Send(GS_LOGIN, pcRoom.m_un32GameServerID, pcBob.m_un32UserID, pcBob.m_n32VerifyCode);
				pcBobClient.Send(GS_ENTERROOM, pcRoom.m_un64RoomID, pcRoom.m_n32Pwd, 0u);
				Run("wait 1", "click TotalMJ_MainPanel/GameSeat_2/2DUI/Face", "wait 1");
				// The blank art lays every seat's anchor at one spot: the two seats' are moved apart.
				Vector3 vSender = new Vector3(-300, 0, 0), vTarget = new Vector3(300, 0, 0);
				m_pcRunner.Find("TotalMJ_MainPanel/GameSeat_1/2DUI/Face").transform.position = vSender;
				m_pcRunner.Find("TotalMJ_MainPanel/GameSeat_2/2DUI/Face").transform.position = vTarget;
				Run("click GamePlaza_UserInfo/TransparentBg/Gaming/MagicList/Viewport/Content/3");
				GameObject pcMagic = null;
				for (int i = 0; i < 60 && (pcMagic = m_pcRunner.Find("TotalMJ_MainPanel/Magic_3")) == null; i++)
				{
					m_pcRunner.Frame();
				}
				Assert.NotNull(pcMagic);
				Assert.True(Vector3.Distance(pcMagic.transform.position, vSender) < Vector3.Distance(pcMagic.transform.position, vTarget));
				Run("wait 0.6");
				Assert.Equal(vTarget, pcMagic.transform.position);
			}
		}

		// 38: at the table with another client: an expression and a phrase reach the table; a magic expression on the
		// other player spends the universal card (the player has no more than 500 gold), after which the panel
		// refuses; held down 2 seconds, the voice button sends what the microphone heard, 2 seconds long.
		[Fact]
		public void InRoomChatExpressionMagicExpressionAndVoice()
		{
			CUser pcAlice = Seed("alice", "pw"), pcBob = Seed("bob", "pw");
			pcAlice.m_n64Gold = 500;
			pcAlice.m_dictItems[16] = 1;
			Framework_CUtils.SavePlayerPrefs("HeadToggle", true);
			LogInWithAccount("alice", "pw");
			using (var pcBobClient = new COtherClient(pcBob))
			{
				CRoom pcRoom = CreateFriendRoom(pcAlice);
				pcBobClient.Send(ENTERHALL, 0, 0u, 0ul, pcRoom.m_n32Pwd, 0u);
				pcBobClient.Send(GS_LOGIN, pcRoom.m_un32GameServerID, pcBob.m_un32UserID, pcBob.m_n32VerifyCode);
				pcBobClient.Send(GS_ENTERROOM, pcRoom.m_un64RoomID, pcRoom.m_n32Pwd, 0u);
				Run("wait 1", "click TotalMJ_MainPanel/ChatBtn", "click TotalMJ_MainPanel/ChatPanel/ExpressionArea/Image/Image/2", "wait 3",
					"toggle TotalMJ_MainPanel/ChatPanel/PhraseBtn on", "click TotalMJ_MainPanel/ChatPanel/PhraseArea/Image/Image/1", "wait 1");
				CMsg pcMsg = pcBobClient.Receive(GS_CHATEXPRESSION);
				Assert.Equal((1u, 2), (pcMsg.GetUInt32(), pcMsg.GetInt32()));
				pcMsg = pcBobClient.Receive(GS_CHATPHRASE);
				Assert.Equal((1u, 1, "快点出牌吧"), (pcMsg.GetUInt32(), pcMsg.GetInt32(), pcMsg.GetStr()));
				Assert.NotNull(m_pcRunner.Find("TotalMJ_MainPanel/GameSeat_1/2DUI/ChatExpression"));
				Assert.NotNull(m_pcRunner.Find("TotalMJ_MainPanel/GameSeat_1/2DUI/ChatPanel/ChatPhrase"));

				string szMagic = "GamePlaza_UserInfo/TransparentBg/Gaming/MagicList/Viewport/Content/3";
				Run("click TotalMJ_MainPanel/GameSeat_2/2DUI/Face", "wait 1", "click " + szMagic, "wait 1");
				pcMsg = pcBobClient.Receive((int)Common.Logic.EMsgToGCFromCS.eMsgToGCFromCS_NotifyMagicExpression);
				Assert.Equal(((byte)0, pcAlice.m_un32UserID, pcBob.m_un32UserID, 3u), (pcMsg.GetByte(), pcMsg.GetUInt32(), pcMsg.GetUInt32(), pcMsg.GetUInt32()));
				Assert.Equal(0, pcAlice.m_dictItems[16]);
				Run("click TotalMJ_MainPanel/GameSeat_2/2DUI/Face", "wait 1", "click " + szMagic, "wait 0.2");
				Assert.Contains("抱歉，您的金豆不足哦", Shown());

				UnityEngine.Microphone.Heard = new[] { 0.5f, -0.25f };
				Run("hold TotalMJ_MainPanel/SpeekBtn 2");
				UnityEngine.Microphone.Heard = null;
				pcMsg = pcBobClient.Receive(GS_SPEEK);
				Assert.Equal((1u, 4 * (2 * 8000 - 1 + 512u), 0.5f, -0.25f), (pcMsg.GetUInt32(), pcMsg.GetUInt32(), pcMsg.GetFloat(), pcMsg.GetFloat()));
			}
		}
	}
}
