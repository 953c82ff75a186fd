using System;
using System.IO;
using System.Linq;
using Framework;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The lobby and profile jobs, from the start, logged in, against the stand-in
	// server started in-process.
	public class LobbyTests : ProgramTest
	{
		const string MAIN = "GamePlaza_MainPanel/", TABLE = "TotalMJ_MainPanel/";

		// From the lobby into the first gold-room tier of Jilin mahjong: matched at once, at the table, its settings opened.
		void AtGoldTable()
		{
			StandInServer.State.m_n32MatchDelayMs = 0;
			Run("click " + MAIN + "PlayWay/GameBtn1", "wait 1", "click GamePlaza_GoldRoomPanel/Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 10", "click " + TABLE + "SettingBtn");
			Assert.NotNull(m_pcRunner.Find(TABLE + "GameSet"));
		}

		// 12: the lobby shows the user from the login answer and the newest marquee the server sent; every request
		// the lobby makes as it opens is answered.
		[Fact]
		public void SeeTheLobby()
		{
			StandInServer.State.m_listMarquee.Add("今晚八点比赛开始");
			LogInAsGuest();
			CUser pcGuest = Assert.Single(StandInServer.State.m_listUsers);
			string szShown = Shown();
			Assert.Contains("PlayerNameText_1 \"" + pcGuest.m_strNickName, szShown);
			Assert.Contains("TextId \"ID:" + pcGuest.m_un32UserID + "\"", szShown);
			Assert.Contains("CoinInfo\n            AddBtn [Button]\n            Text \"10000\"", szShown);
			Assert.Contains("MessageContent\n            Text \"今晚八点比赛开始", szShown);
			Assert.DoesNotContain("no handler for message", m_pcLog.ToString());
		}

		// 13: the profile from the server; a rename (an empty or unchanged name is refused by the panel itself)
		// and a head image each spend their card; the sex toggles; as the Android build, the picture the phone's
		// album gives (cut to 80 pixels) is uploaded over HTTP and becomes the user's head, shown in the profile
		// and the lobby.
		[Fact]
		public void ProfileNicknameSexAndHead()
		{
			Setting("Platform", "Android");
			CUser pcUser = Seed("dora", "pw");
			pcUser.m_dictItems[18] = 1;
			pcUser.m_dictItems[19] = 1;
			LogInWithAccount("dora", "pw");
			const string INFO = "GamePlaza_UserInfo/TransparentBg/";
			Run("click " + MAIN + "Game_Head/PlayerBg/PlayerBtn", "wait 1");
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

			Run("click " + INFO + "PlayerBtn", "click GamePlaza_UserInfo/ChangeHead/FromAlbum", "wait 2");
			Assert.StartsWith("file://", pcUser.m_strHeadUrl);
			Assert.Equal(pcUser.m_strHeadUrl, Self("HeaderIconURL"));
			Assert.Equal(0, pcUser.m_dictItems[19]);
			Assert.Equal(80, m_pcRunner.Find(INFO + "PlayerBtn/Image").GetComponent<UnityEngine.UI.Image>().sprite.texture.width);
			Assert.Equal(80, m_pcRunner.Find(MAIN + "Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<UnityEngine.UI.Image>().sprite.texture.width);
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
			Run("click GamePlaza_SetPanel/TransparentBg/ExitBtn", "wait 1");
			AtGoldTable();
			Run("click " + TABLE + "GameSet/SetBtn", "wait 1");
			Assert.Contains("MusicToggle [Toggle off]", Shown());
			Run("toggle GamePlaza_GameSetPanel/TransparentBg/Right/OutCardToggle on", "toggle GamePlaza_GameSetPanel/TransparentBg/Left/YuYinToggle off");
			Assert.True(Framework_CUtils.ReadPlayerPrefs("OutCardEnabled", false));
			Assert.False(Framework_CUtils.ReadPlayerPrefs("YuYinToggle", true));
		}

		// 15: customer service, as the Android build (a phone is where the lobby offers it), opens the web view on
		// the service page with the user's id and phone.
		[Fact]
		public void CustomerServiceOpensTheWebView()
		{
			LogInWithWeChat();
			Run("click " + MAIN + "CompositePanel/MoreBtn", "click " + MAIN + "CompositePanel/MoreBtn/MoreArea/KefuBtn");
			Assert.Contains("UniWebView.Load " + Framework_GFConfig.s_szServiceUrl + "?userid=" + Self("GameUserID") + "&phone=", m_pcLog.ToString());
		}

		// 16: the activity list comes over HTTP: activities and announcements in their tabs, the selected one's
		// text shown, its button opening the web view on its page.
		[Fact]
		public void Activities()
		{
			const string ACT = "GamePlaza_ActivityPanel/TransparentBg/";
			LogInAsGuest();
			Run("click " + MAIN + "CompositePanel/MoreBtn", "click " + MAIN + "CompositePanel/MoreBtn/MoreArea/ActivityBtn", "wait 1");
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

		// 17: as the Android build, the lobby's share to the WeChat timeline: once the user is back from WeChat, the
		// server is told of the share and pays the share task, once (a second share the same day pays nothing).
		[Fact]
		public void ShareTheGameForItsReward()
		{
			LogInWithWeChat();
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			Run("click " + MAIN + "CompositePanel/MoreBtn");
			for (int i = 0; i < 2; i++)
			{
				Run("click " + MAIN + "CompositePanel/MoreBtn/MoreArea/ShareBtn", "wait 1", "click GamePlaza_SharePanel/TransparentBg/WXCircleShareBtn", "wait 1");
				Assert.Equal(1, pcUser.m_n32ShareCount);
				Assert.Equal(11000, pcUser.m_n64Gold);
			}
		}

		// 18: the promoter panel (WeChat is not installed, so not its mini-program) shows the contact from the
		// server's config and sends the player's contact over HTTP; an empty one is refused by the panel.
		[Fact]
		public void PromoterSignUp()
		{
			const string TGY = "GamePlaza_TuiGuanYuanPanel/BG/";
			LogInAsGuest();
			Run("click " + MAIN + "PlayWay/FriendPlayBtn", "wait 1", "click GamePlaza_FriendPlay/InitPanel/Btns/TuiGuangYuanBtn", "wait 1");
			Assert.Contains("Text \"tgy001\"", Shown());
			Run("click " + TGY + "PutInBtn", "wait 0.5");
			Assert.Contains("请输入你的联系信息", Shown());
			Assert.Empty(StandInServer.State.m_listPromoterForms);
			Run("type " + TGY + "InputField 微信 abc123", "click " + TGY + "PutInBtn", "wait 1");
			Assert.Contains("提交成功，我们将会很快和您取得联系！", Shown());
			Assert.Equal("微信 abc123", Assert.Single(StandInServer.State.m_listPromoterForms).Value);
		}

		// 19: real-name verification (offered to the builds that ask for it): the SMS code is sent to a
		// well-formed phone only; a malformed ID card is refused by the panel, a wrong code by the server; the
		// right one verifies the user and the button goes away.
		[Fact]
		public void RealNameVerification()
		{
			const string SM = "GamePlaza_ShimingPanel/BG/";
			CUser pcUser = Seed("erin", "pw");
			LogInWithAccount("erin", "pw");
			Run("click " + MAIN + "Game_Head/ShiMingRenZheng", "wait 1", "click " + SM + "PutInBtn", "wait 0.5");
			Assert.Contains("请输入完整信息", Shown());
			Run("type " + SM + "PhoneText/InputField 1391234567", "click " + SM + "GainBtn", "wait 0.5");
			Assert.Contains("手机号码格式不正确", Shown());
			Assert.Empty(StandInServer.State.m_dictSmsCodes);
			Run("type " + SM + "PhoneText/InputField 13912345678", "click " + SM + "GainBtn", "wait 1");
			string szCode = StandInServer.State.m_dictSmsCodes["13912345678"];
			Run("type " + SM + "NameText/InputField 张三", "type " + SM + "IdentityCardText/InputField 11010119900101123A", "type " + SM + "AuthCodeText/InputField " + szCode,
				"click " + SM + "PutInBtn", "wait 0.5");
			Assert.Contains("身份证格式不正确", Shown());
			Run("type " + SM + "IdentityCardText/InputField 11010119900101123X", "type " + SM + "AuthCodeText/InputField 0000", "click " + SM + "PutInBtn", "wait 1");
			Assert.Contains("验证码错误", Shown());
			Assert.False(pcUser.m_bRealName);
			Run("click .../Common_MsgBox/.../ConfirmBtn", "type " + SM + "AuthCodeText/InputField " + szCode, "click " + SM + "PutInBtn", "wait 2");
			Assert.True(pcUser.m_bRealName);
			Assert.Equal("True", Self("IfRealNameAuthentication"));
			Assert.Null(m_pcRunner.Find("GamePlaza_ShimingPanel"));
			Assert.Null(m_pcRunner.Find(MAIN + "Game_Head/ShiMingRenZheng"));
			AssertInLobby(pcUser);
		}

		// 20: the rules: a gold room's rule pages, then the full rules on that game's page and the chosen tab; at
		// the table, the room's own rules.
		[Fact]
		public void RulePanels()
		{
			const string RULE = "GamePlaza_GoldRoomPanel_Rule/20008/9/", FULL = "GamePlaza_RulePanel/TransparentBg/";
			LogInAsGuest();
			Run("click " + MAIN + "PlayWay/GameBtn1", "wait 1", "click GamePlaza_GoldRoomPanel/QuestionBtn", "wait 1", "click " + RULE + "RightBtn");
			Assert.Contains("0 [Toggle off]\n              1 [Toggle on]", Shown());
			Run("click " + RULE + "LeftBtn");
			Assert.Contains("0 [Toggle on]\n              1 [Toggle off]", Shown());
			Run("click " + RULE + "Bottom/GuizeBtn", "wait 1");
			Assert.Contains("20008_9 [Toggle on]", Shown());
			Assert.NotNull(m_pcRunner.Find(FULL + "20008_9/0"));
			Run("toggle " + FULL + "Toggle2/Image_2 on");
			Assert.Null(m_pcRunner.Find(FULL + "20008_9/0"));
			Assert.NotNull(m_pcRunner.Find(FULL + "20008_9/1"));
			Run("click " + FULL + "ExitBtn", "click GamePlaza_GoldRoomPanel_Rule/ExitBtn", "click GamePlaza_GoldRoomPanel/ExitBtn", "wait 1");
			AtGoldTable();
			Run("click " + TABLE + "GameSet/PlayInfoBrn", "wait 1");
			Assert.Contains("GameNameText \"吉林麻将\"", Shown());
			Assert.Contains("Text1 \"人数：4人", Shown());
		}
	}
}
