using System;
using System.IO;
using System.Linq;
using Framework;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The lobby and profile jobs (JOBS.md §3 B, 12-20), from the start, logged in, against the stand-in
	// server started in-process.
	public class LobbyTests : ProgramTest
	{
		const string MAIN = "GamePlaza_MainPanel/";

		// 12: the lobby shows the user from the login answer and the newest marquee the server sent.
		[Fact]
		public void SeeTheLobby()
		{
			StandInServer.State.m_listMarquee.Add("今晚八点比赛开始");
			LogInAsGuest();
			CUser pcGuest = Assert.Single(StandInServer.State.m_listUsers);
			string szShown = Shown();
			Assert.Contains("PlayerNameText_1 \"" + pcGuest.m_strNickName, szShown);
			Assert.Contains("TextId \"ID:" + pcGuest.m_un32UserID + "\"", szShown);
			Assert.Contains("CoinInfo\n", szShown);
			Assert.Contains("Text \"10000\"", szShown);
			Assert.Contains("MessageContent\n            Text \"今晚八点比赛开始", szShown);
		}

		// 13: the profile from the server; a rename (an empty or unchanged name is refused by the panel itself)
		// and a head image each spend their card; the sex toggles; the head picked in the album (the native
		// picker answers only when the test does) is uploaded over HTTP and becomes the user's head.
		[Fact]
		public void ProfileNicknameSexAndHead()
		{
			CUser pcUser = Seed("dora", "pw");
			pcUser.m_dictItems[18] = 1;
			pcUser.m_dictItems[19] = 1;
			LogInWithAccount("dora", "pw");
			const string INFO = "GamePlaza_UserInfo/TransparentBg/";
			Run("click " + MAIN + "Game_Head/PlayerBg/PlayerBtn", "wait 1");
			File.WriteAllText("/tmp/lobby/show.txt", Shown());
			File.WriteAllText("/tmp/lobby/log.txt", m_pcLog.ToString());
			Assert.Contains("UserNickName [InputField \"dora", Shown());
			const string EDIT = "click " + INFO + "UserNickName/Edit", CONFIRM = "click .../Common_MsgBox/.../ConfirmBtn";
			Run(EDIT, CONFIRM, "wait 0.5");
			Assert.Contains("新昵称不能和旧昵称相同哦", Shown());
			Run("type " + INFO + "UserNickName", EDIT, CONFIRM, "wait 0.5");
			Assert.Contains("新昵称不能为空哦", Shown());
			Run("type " + INFO + "UserNickName 小明", EDIT, CONFIRM, "wait 1");
			Assert.Contains("修改成功", Shown());
			Assert.Equal("小明", pcUser.m_strNickName);
			Assert.Equal(0, pcUser.m_dictItems[18]);

			Run("click " + INFO + "Boy", "wait 1");
			Assert.Equal(0, pcUser.m_bSex);
			Assert.Contains("Girl [Button]", Shown());

			string szPicked = Path.Combine(m_szPersistent, "picked.png");
			Texture2D pcTex = new Texture2D(100, 100);
			pcTex.SetPixel(1, 1, Color.red);
			File.WriteAllBytes(szPicked, pcTex.EncodeToPNG());
			Run("click " + INFO + "PlayerBtn", "click GamePlaza_UserInfo/ChangeHead/FromAlbum");
			Run("wait 2");
			Assert.Contains("FromAlbum [Button]", Shown());
			Assert.Equal("", pcUser.m_strHeadUrl);
			Framework_Entry.Instance.gameObject.SendMessage("GetImage", szPicked);
			Run("wait 2");
			File.WriteAllText("/tmp/lobby/show.txt", Shown());
			File.WriteAllText("/tmp/lobby/log.txt", m_pcLog.ToString());
			Assert.StartsWith("file://", pcUser.m_strHeadUrl);
			Assert.Equal(pcUser.m_strHeadUrl, Self("HeaderIconURL"));
			Assert.Equal(0, pcUser.m_dictItems[19]);
		}

		// 14: music and sound switched off in the settings are kept in PlayerPrefs and shown so after a restart
		// (which logs in again by itself); push is on (the lobby registers it when the permission is granted).
		[Fact]
		public void SettingsAreKept()
		{
			const string SET = "GamePlaza_SetPanel/TransparentBg/";
			LogInAsGuest();
			Run("click " + MAIN + "GameHeadRight/SetBtn", "wait 1");
			Assert.Contains("FuJinToggle [Toggle on]", Shown());
			Assert.True(Framework_CUtils.ReadPlayerPrefs("GetPushInfo", false));
			Run("toggle " + SET + "MusicToggle off", "toggle " + SET + "SoundToggle off");
			Assert.False(Framework_CUtils.ReadPlayerPrefs("MusicIsOn", true));
			Assert.False(Framework_CUtils.ReadPlayerPrefs("SoundIsOn", true));
			FreshProgram();
			Boot();
			Run("click " + MAIN + "GameHeadRight/SetBtn", "wait 1");
			string szShown = Shown();
			Assert.Contains("MusicToggle [Toggle off]", szShown);
			Assert.Contains("SoundToggle [Toggle off]", szShown);
		}

		// 15: customer service, on a phone (the only platform where the lobby offers it), opens the web view on
		// the service page with the user's id and phone.
		[Fact]
		public void CustomerServiceOpensTheWebView()
		{
			LogInAsGuest();
			Application.platform = RuntimePlatform.IPhonePlayer;
			try
			{
				Run("click " + MAIN + "CompositePanel/MoreBtn/MoreArea/KefuBtn");
			}
			finally
			{
				Application.platform = RuntimePlatform.LinuxPlayer;
			}
			UniWebView pcWebView = Assert.Single(EngineLoop.GetRootObjects().Where(g => g.name == "UniWebView")).GetComponent<UniWebView>();
			Assert.StartsWith(Framework_GFConfig.s_szServiceUrl + "?userid=" + Self("GameUserID") + "&phone=", pcWebView.Url);
		}

		// 16: the activity list comes over HTTP: activities and announcements in their tabs, the selected one's
		// text shown, its button opening the web view on its page.
		[Fact]
		public void Activities()
		{
			const string ACT = "GamePlaza_ActivityPanel/TransparentBg/";
			Console.SetError(m_pcLog);
			LogInAsGuest();
			Run("click " + MAIN + "CompositePanel/MoreBtn/MoreArea/ActivityBtn", "wait 1");
			File.WriteAllText("/tmp/lobby/show.txt", Shown());
			File.WriteAllText("/tmp/lobby/log.txt", m_pcLog.ToString());
			string szShown = Shown();
			Assert.Contains("NameText \"新手礼包\"", szShown);
			Assert.DoesNotContain("游戏公告", szShown);
			Assert.Contains("Text \"登录即送金豆\\n\"", szShown);
			Run("click " + ACT + "Content/Button");
			UniWebView pcWebView = Assert.Single(EngineLoop.GetRootObjects().Where(g => g.name == "UniWebView")).GetComponent<UniWebView>();
			Assert.Equal("http://127.0.0.1/activity/newbie?userid=" + Self("GameUserID"), pcWebView.Url);
			Run("toggle " + ACT + "LeftBG/GonggaoBtn on", "wait 0.5");
			Assert.Contains("NameText \"游戏公告\"", Shown());
		}
	}
}
