using System;
using System.IO;
using Framework;
using ILRuntime.CLR.TypeSystem;
using StandIn.Servers;
using Xunit;

namespace Tests
{
	// The welfare jobs (JOBS.md §3 D, 29-34), from the lobby's welfare button, against the stand-in server.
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
			Type pcLogic = ((ILType)Framework_Entry.Instance.AppDomain.GetType("Common.Logic.Common_MainLogic")).ReflectionType;
			object pcPlaza = pcLogic.GetProperty("GamePlazaInstance").GetValue(null);
			pcPlaza.GetType().GetMethod(szMethod, Type.EmptyTypes).Invoke(pcPlaza, null);
		}

		[Fact]
		public void Scratch()
		{
			Console.SetError(m_pcLog);
			try
			{
				LogInAsGuest();
				OpenWelfare();
				File.WriteAllText("/tmp/welfare/shown1.txt", Shown());
			}
			finally
			{
				File.WriteAllText("/tmp/welfare/log.txt", m_pcLog.ToString());
			}
		}

		// 29: the lobby's welfare button and the hub's entries show red dots from the server's data: none for a
		// player who signed, rolled and took the finished tasks' awards today; the next day sign-in and wheel have one.
		[Fact]
		public void WelfareHubRedDots()
		{
			CUser pcUser = Seed("eve", "pw");
			pcUser.m_dtSigned = pcUser.m_dtWheelRolled = DateTime.Today;
			pcUser.m_n32SignTimes = 1;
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
	}
}
