using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Framework;
using LitJson;
using ILRuntime.CLR.TypeSystem;
using StandIn.Servers;
using Start;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The account jobs, each through the start as the program joins it, against
	// the stand-in server started in-process.
	public class AccountTests : ProgramTest
	{
		// 1: started again, the program logs in by itself with the method and the login it kept.
		[Fact]
		public void AutoLoginWithTheLastMethod()
		{
			CUser pcUser = Seed("alice", "pw1");
			LogInWithAccount("alice", "pw1");
			FreshProgram();
			Boot();
			Assert.Equal(2, pcUser.m_n32LoginNum);
			AssertInLobby(pcUser);
		}

		// 2: guest login asks for the agreement first, then makes a guest account the device keeps.
		[Fact]
		public void GuestLogin()
		{
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle off", "click " + LOGIN + "Login/Layout/GuestLoginBtn", "wait 1");
			Assert.Contains("您还没有同意协议", Shown());
			Assert.Empty(StandInServer.State.m_listUsers);
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "Login/Layout/GuestLoginBtn", "wait 5");
			CUser pcGuest = Assert.Single(StandInServer.State.m_listUsers);
			Assert.Equal(Common.Logic.EGameUserLoginPlatform.eGameUserLoginPlatform_Guest, pcGuest.m_ePlatform);
			AssertInLobby(pcGuest);
			Assert.Equal(pcGuest.m_strName, PlayerPrefs.GetString("LocalGuestUserName").TrimEnd('\0'));
		}

		// 3: account and password; an empty field and a wrong password get the server's error shown.
		[Fact]
		public void AccountLogin()
		{
			CUser pcUser = Seed("bob", "secret");
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "AccountLoginBtn", "click " + LOGIN + "AccountLoginPanel/ConfirmBtn", "wait 2");
			Assert.Contains("账号和密码不能为空", Shown());
			Run("type " + LOGIN + "AccountLoginPanel/UserNameInputField bob", "type " + LOGIN + "AccountLoginPanel/UserPwdInputField wrong",
				"click " + LOGIN + "AccountLoginPanel/ConfirmBtn", "wait 2");
			Assert.Contains("密码错误", Shown());
			Assert.False(pcUser.Online);
			Run("type " + LOGIN + "AccountLoginPanel/UserPwdInputField secret", "click " + LOGIN + "AccountLoginPanel/ConfirmBtn", "wait 5");
			AssertInLobby(pcUser);
		}

		// 4, 10 and 1: as the Android build, WeChat login: the phone's WeChat gives an auth code, which the server swaps
		// for that WeChat user's new account; relogged after the server froze, and started again, the program sends the
		// code it kept and is that user again.
		[Fact]
		public void WeChatLogin()
		{
			LogInWithWeChat();
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			Assert.Equal(Common.Logic.EGameUserLoginPlatform.eGameUserLoginPlatform_WeiXin, pcUser.m_ePlatform);
			AssertInLobby(pcUser);
			ReconnectThenRestart(pcUser);
		}

		// Booted as another build (its settings changed: the identifier, and Android or the channel switch), the terms
		// agreed, its login button tapped.
		void TapLoginAs(string szIdentifier, string szKey, JsonData jdValue, string szButton)
		{
			Setting("Identifier", szIdentifier);
			Setting(szKey, jdValue);
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "Login/Layout/" + szButton, "wait 5");
		}

		// 5: QQ login in the store build (YSDK, on Android): the phone's YSDK answers with its user's id and a token
		// from the channel's server, which the server swaps for that user's game account; the next start's YSDK
		// auto-login logs the same user in again.
		[Fact]
		public void QQLogin()
		{
			TapLoginAs("com.tencent.tmgp.dalnotix", "Platform", "Android", "QQLoginBtn");
			AssertInLobby(Assert.Single(StandInServer.State.m_listUsers));
			FreshProgram();
			Boot();
			AssertInLobby(Assert.Single(StandInServer.State.m_listUsers));
		}

		// 6: a QuickSDK channel build's login: the SDK answers with its user's id and a token from the channel's
		// server, swapped once for that user's game account; the next start logs the same user in to the same account.
		[Fact]
		public void QuickSdkLogin()
		{
			TapLoginAs("com.norlanix.dalnotix.vivo", "OpenChannel", true, "QuicksdkBtn");
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			AssertInLobby(pcUser);
			FreshProgram();
			Boot();
			AssertInLobby(Assert.Single(StandInServer.State.m_listUsers));
		}

		// 7: reset a password and register a phone, each with the SMS code the server sent (the send button
		// waits 60 s between codes); a wrong code is refused, registering logs in.
		[Fact]
		public void ResetPasswordAndRegisterWithSmsCode()
		{
			CUser pcOld = Seed("13900000000", "old");
			Boot();
			string szPanel = LOGIN + "RegisterPanel/";
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "AccountLoginBtn", "click " + LOGIN + "AccountLoginPanel/ForgetPwdBtn", "wait 1",
				"type " + szPanel + "UserAccountInputField 13900000000", "click " + szPanel + "SendVerifyBtn", "wait 1");
			Run("type " + szPanel + "VerifyInputField " + StandInServer.State.m_dictSmsCodes["13900000000"], "type " + szPanel + "UserPwdInputField new",
				"click " + szPanel + "FindPwdBtn", "wait 1");
			Assert.Equal("new", pcOld.m_strPwd);
			Assert.Contains("UserPwdInputField [InputField \"new\"]", Shown());

			Run("wait 60", "click " + LOGIN + "AccountLoginPanel/RegisterBtn", "type " + szPanel + "UserAccountInputField 13800000000",
				"click " + szPanel + "SendVerifyBtn", "wait 1", "type " + szPanel + "VerifyInputField 0000", "type " + szPanel + "UserPwdInputField pw",
				"click " + szPanel + "RegisterBtn", "wait 0.5");
			Assert.Contains("验证码输入错误", Shown());
			Run("type " + szPanel + "VerifyInputField " + StandInServer.State.m_dictSmsCodes["13800000000"], "click " + szPanel + "RegisterBtn", "wait 5");
			CUser pcNew = StandInServer.State.FindUser("13800000000");
			Assert.Equal("pw", pcNew.m_strPwd);
			AssertInLobby(pcNew);
		}

		// 8: the agreement and privacy links open the web view on their pages.
		[Fact]
		public void AgreementAndPrivacyPages()
		{
			Boot();
			Run("click " + LOGIN + "CautionPanel/AgreeToggle/Agreement", "click " + LOGIN + "CautionPanel/AgreeToggle/Yinsi");
			string[] arrszUrls = EngineLoop.GetRootObjects().Where(g => g.name == "UniWebView").Select(g => g.GetComponent<UniWebView>().Url).ToArray();
			Assert.Equal(2, arrszUrls.Length);
			Assert.StartsWith("https://admin.agent.example/index/webview?title=55So5oi35Y2P6K6u&url=", arrszUrls[0]);
			Assert.StartsWith("https://admin.agent.example/index/webview?title=6ZqQ56eB5Y2P6K6u&url=", arrszUrls[1]);
		}

		// 9: switch account from the settings: back to the login panel, the connection closed, no auto-login.
		[Fact]
		public void SwitchAccount()
		{
			LogInAsGuest();
			CUser pcGuest = Assert.Single(StandInServer.State.m_listUsers);
			Run("click GamePlaza_MainPanel/GameHeadRight/SetBtn", "wait 1", "click GamePlaza_SetPanel/TransparentBg/DiBG/ChangeAccountBtn", "wait 5");
			Assert.Equal("eUserState_WaitingForLogin", Self("GameUserState"));
			Assert.NotNull(m_pcRunner.Find(LOGIN + "Login/Layout/GuestLoginBtn"));
			Assert.False(pcGuest.Online);
			Assert.False(Framework_CUtils.ReadPlayerPrefs("bIfSwitchAccount", true));
		}

		// 10: the server's link goes dead: the heartbeat finds it, the player asks to reconnect, three connects
		// fail, and once the server is back the stored login logs in again.
		[Fact]
		public void ReconnectAndLogInAgainAfterTheServerDrops()
		{
			CUser pcUser = Seed("carol", "pw");
			LogInWithAccount("carol", "pw");
			AssertInLobby(pcUser);
			StandInServer.CutConnections(true);
			Run("wait 20");
			Assert.Contains("网络已断开，是否重新连接？", Shown());
			int n32LogStart = m_pcLog.ToString().Length;
			Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 20");
			Assert.Contains("网络已断开，是否重新连接？", Shown());
			Assert.Equal(3, m_pcLog.ToString().Substring(n32LogStart).Split("NetConnector.AsynConnectServer()").Length - 1);
			StandInServer.Listen();
			Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 5");
			Assert.Equal(2, pcUser.m_n32LoginNum);
			AssertInLobby(pcUser);
		}

		// 1 and 10 as a guest: a new guest relogged after the server froze, and started again, is the same guest.
		[Fact]
		public void GuestComesBackAfterReloginAndRestart()
		{
			LogInAsGuest();
			CUser pcGuest = Assert.Single(StandInServer.State.m_listUsers);
			ReconnectThenRestart(pcGuest);
		}

		// The server's network drops and comes back (the reconnect box's confirm logs in again), then a fresh start of
		// the program logs the same user in by itself.
		void ReconnectThenRestart(CUser pcUser)
		{
			StandInServer.CutConnections(true);
			Run("wait 20");
			StandInServer.Listen();
			Run("click .../Common_MsgBox/.../ConfirmBtn", "wait 5");
			Assert.Equal(2, pcUser.m_n32LoginNum);
			AssertInLobby(pcUser);
			FreshProgram();
			Boot();
			Assert.Equal(3, pcUser.m_n32LoginNum);
			AssertInLobby(Assert.Single(StandInServer.State.m_listUsers));
		}

		// 11: Escape twice in the lobby asks whether to quit; yes quits (a verified user: no real-name box first).
		[Fact]
		public void QuitWithEscapeTwice()
		{
			Seed("dave", "pw").m_bRealName = true;
			LogInWithAccount("dave", "pw");
			Run("key Escape", "key Escape", "wait 1");
			Assert.Contains("您是否要退出游戏？", Shown());
			Run("click .../Common_MsgBox/.../ConfirmBtn");
			Assert.True(Application.quitRequested);
		}
	}
}
