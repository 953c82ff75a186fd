using System;
using System.IO;
using System.Linq;
using StandIn.Servers;
using Xunit;
namespace Tests
{
	public class RoomsScratch : ProgramTest
	{
		[Fact]
		public void DdzChange()
		{
			CUser pcUser = Seed("ddz", "pw");
			LogInWithAccount("ddz", "pw");
			StandInServer.State.m_n32MatchDelayMs = 0;
			StandInServer.State.m_n32DdzDealMs = 0;
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn5", "wait 5");
			Run("click DDZ_MainPanel/Top_Right_Btn/TuoguanBtn", "wait 2");
			int n = m_pcLog.ToString().Length;
			Run("click DDZ_GameRoundEnd/Top_Right_Btn/ChangeTableBtn", "wait 3");
			File.WriteAllText("/tmp/rooms-ddz.txt", m_pcLog.ToString().Substring(n) + "\n----\n" + Shown());
		}
	}
}
