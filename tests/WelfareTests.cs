using System;
using Framework;
using StandIn.Servers;
using Xunit;

namespace Tests
{
	// The welfare jobs, from the lobby's welfare button, against the stand-in server.
	public class WelfareTests : ProgramTest
	{
		const string WELFARE = "GamePlaza_WelfarePanel/List/Viewport/Content/";

		void OpenWelfare()
		{
			Run("click GamePlaza_MainPanel/CompositePanel/WelfareBtn", "wait 2");
		}

		bool IsShown(string szPath)
		{
			return m_pcRunner.Find(szPath) != null;
		}

		// A request as the client's own logic sends it (Common_MainLogic.GamePlazaInstance.OnUIAsk_*).
		void Ask(string szMethod)
		{
			object pcPlaza = Logic("GamePlazaInstance");
			pcPlaza.GetType().GetMethod(szMethod, Type.EmptyTypes).Invoke(pcPlaza, null);
		}

		// 29: the lobby's welfare button and the hub's entries show red dots from the server's data: none for a
		// player who signed, rolled and took the finished tasks' awards today (ads off: the ad entry, when on, keeps
		// a dot); the next day sign-in and wheel have one.
		[Fact]
		public void WelfareHubRedDots()
		{
			CUser pcUser = Seed("eve", "pw");
			pcUser.m_dtSigned = pcUser.m_dtWheelRolled = DateTime.Today;
			pcUser.m_n32SignTimes = 1;
			StandInServer.State.m_jdShareInfo["allowad"] = "0";
			pcUser.m_setTaskAwards.UnionWith(new uint[] { 1001, 1002 });
			LogInWithAccount("eve", "pw");
			Assert.False(IsShown("GamePlaza_MainPanel/CompositePanel/WelfareBtn/Image"));
			OpenWelfare();
			Assert.False(IsShown(WELFARE + "Sign/Jiaobiao") || IsShown(WELFARE + "Wheel/Jiaobiao") || IsShown(WELFARE + "Task/Jiaobiao"));

			pcUser.m_dtSigned = pcUser.m_dtWheelRolled = DateTime.Today.AddDays(-1);
			Run("click GamePlaza_WelfarePanel/ExitBtn", "wait 1");
			OpenWelfare();
			Assert.True(IsShown(WELFARE + "Sign/Jiaobiao") && IsShown(WELFARE + "Wheel/Jiaobiao"));
			Assert.False(IsShown(WELFARE + "Task/Jiaobiao") || IsShown(WELFARE + "Yaoqianshu/Jiaobiao"));
			Assert.True(IsShown("GamePlaza_MainPanel/CompositePanel/WelfareBtn/Image"));
		}

		// 30: the day's sign-in (the panel opens by itself at login) pays the first day's gold; a second one the
		// same day is refused and pays nothing.
		[Fact]
		public void DailySignIn()
		{
			LogInAsGuest();
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			Run("click GamePlaza_SignPanel/TransparentBg/SignBtn", "wait 1");
			Assert.Equal(11000, pcUser.m_n64Gold);
			Assert.Equal("11000", Self("Gold"));
			Assert.False(IsShown("GamePlaza_SignPanel"));
			Ask("OnUIAsk_Sign");
			Run("wait 1");
			Assert.Contains("今天已经签到过了", Shown());
			Assert.Equal(11000, pcUser.m_n64Gold);
			Assert.Equal(1, pcUser.m_n32SignTimes);
		}

		// 31: the wheel's info gives a free roll a day; Go rolls on the server, the wheel turns to the slot and the
		// prize is claimed and paid once; a second roll the same day is refused.
		[Fact]
		public void WheelOfFortune()
		{
			LogInAsGuest();
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			OpenWelfare();
			Run("click " + WELFARE + "Wheel", "wait 1", "click GamePlaza_WheelOfFortunePanel/TransparentBg/Wheel/ArowPanel", "wait 1");
			int n32Slot = pcUser.m_n32WheelSlot;
			(Common.Logic.ETypesOfPrizese ePrize, long n64Num) = StandInState.s_arrWheel[n32Slot];
			bool bDiamond = ePrize == Common.Logic.ETypesOfPrizese.eWheelOfFortuneAwardType_Diamond;
			Run("wait 5");
			Assert.Equal(-1, pcUser.m_n32WheelSlot);
			Assert.Equal(bDiamond ? 10000 : 10000 + n64Num, pcUser.m_n64Gold);
			Assert.Equal(bDiamond ? n64Num : 0, pcUser.m_un32Diamond);
			Assert.Equal(pcUser.m_n64Gold.ToString(), Self("Gold"));
			Run("click GamePlaza_WheelOfFortunePanel/TransparentBg/ExitBtn", "wait 1", "click " + WELFARE + "Wheel", "wait 1");
			Ask("OnUIAsk_RollWheelOfFortune");
			Run("wait 1");
			Assert.Contains("今天的免费次数已用完", Shown());
			Assert.Equal(-1, pcUser.m_n32WheelSlot);
		}

		// 32: the money tree takes a day's deposit (the 7th ripens it) and pays out what it holds and a fifth more;
		// asking it for more than it holds is refused.
		[Fact]
		public void MoneyTreeDepositAndWithdraw()
		{
			CUser pcUser = Seed("tree", "pw");
			pcUser.m_n64Gold = 15000;
			pcUser.m_n32TreeDays = 6;
			pcUser.m_n64TreeGold = 60000;
			pcUser.m_dtTreeWatered = DateTime.Today.AddDays(-1);
			LogInWithAccount("tree", "pw");
			OpenWelfare();
			Run("click " + WELFARE + "Yaoqianshu", "wait 1");
			Assert.Contains("Text \"6/7\"", Shown());
			Run("click GamePlaza_TreasurePanel/TransparentBg/SaveGoldBtn", "wait 1");
			Assert.Equal(5000, pcUser.m_n64Gold);
			Assert.Contains("Text \"7/7\"", Shown());
			Run("click GamePlaza_TreasurePanel/TransparentBg/TakeGoldBtn", "wait 1");
			Assert.Equal(5000 + 84000, pcUser.m_n64Gold);
			Assert.Equal("89000", Self("Gold"));
			Run("click GamePlaza_TreasurePanel/TransparentBg/TakeGoldBtn", "wait 1");
			Assert.Contains("摇钱树里已经没有金豆了", Shown());
			Assert.Equal(89000, pcUser.m_n64Gold);
		}

		// 33: as the Android build, with ads on (the server's switch), the ad entry offers 3 ads; tapping the first
		// plays the phone's ad video: no gold until it has played; then the gold is paid and the next ad waits.
		[Fact]
		public void WatchAnAdForGold()
		{
			LogInWithWeChat();
			CUser pcUser = Assert.Single(StandInServer.State.m_listUsers);
			OpenWelfare();
			Assert.True(IsShown(WELFARE + "WatchAD/Jiaobiao"));
			Run("click " + WELFARE + "WatchAD", "wait 1");
			Assert.Contains("Text \"1000豆\"", Shown());
			Run("click GamePlaza_WatchAd/TransparentBg/Block1/BackGround", "wait 5");
			Assert.Contains("oppo_video()", m_pcLog.ToString());
			Assert.False(IsShown("GamePlaza_WatchAd"));
			Assert.Equal(10000, pcUser.m_n64Gold);
			Run("wait 12");
			Assert.Equal(11000, pcUser.m_n64Gold);
			Assert.Equal("11000", Self("Gold"));
			Assert.Equal(1, pcUser.m_n32AdsToday);
			Assert.False(IsShown(WELFARE + "WatchAD/Jiaobiao"));
			Assert.Contains("秒后再来", m_pcRunner.Find(WELFARE + "WatchAD/Text").GetComponent<UnityEngine.UI.Text>().text);
		}

		// 34: the task list (three tabs) shows finished tasks (the second login's) with a claim button; claiming one
		// pays it, claiming all pays the rest, and then nothing is left to claim.
		[Fact]
		public void TasksListClaimOneAndAll()
		{
			CUser pcUser = Seed("tasks", "pw");
			LogInWithAccount("tasks", "pw");
			FreshProgram();
			Boot();
			OpenWelfare();
			Run("click " + WELFARE + "Task", "wait 2");
			Assert.Contains("初次登录", Shown());
			Run("toggle GamePlaza_TaskPanel/TransparentBg/ToggleGroup/renwu2 on");
			Assert.Contains("好友房对局", Shown());
			Run("toggle GamePlaza_TaskPanel/TransparentBg/ToggleGroup/renwu3 on");
			Assert.Contains("老朋友", Shown());
			Run("toggle GamePlaza_TaskPanel/TransparentBg/ToggleGroup/renwu1 on", "click GamePlaza_TaskPanel/TransparentBg/RenwuView1/.../GoBtn_GetAward", "wait 2");
			Assert.Equal(new uint[] { 1001 }, pcUser.m_setTaskAwards);
			Assert.Equal(11000, pcUser.m_n64Gold);
			Run("click GamePlaza_TaskPanel/TransparentBg/GetAllBtn", "wait 2");
			Assert.Equal(10u, pcUser.m_un32Diamond);
			Assert.Equal("10", Self("Diamond"));
			Run("click GamePlaza_TaskPanel/TransparentBg/GetAllBtn", "wait 1");
			Assert.Contains("当前没有可以领取的奖励哦", Shown());
			Assert.Equal(2, pcUser.m_setTaskAwards.Count);
		}
	}
}
