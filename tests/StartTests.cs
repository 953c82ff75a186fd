using Xunit;

namespace Tests
{
	public class StartTests : ProgramTest
	{
		// From SplashScreen the start boots through Framework_Entry (settings, bundles, Common.dll,
		// the lobby's entry points) to the login state, and the login panel shows its buttons.
		[Fact]
		public void BootReachesTheLoginPanel()
		{
			Boot();
			Assert.Equal("eUserState_WaitingForLogin", Self("GameUserState"));
			string szShown = Shown();
			Assert.Contains("GamePlaza_LoginPanel", szShown);
			foreach (string szButton in new[] { "GuestLoginBtn [Button]", "AccountLoginBtn [Button]" })
			{
				Assert.Contains(szButton, szShown);
			}
			Assert.NotNull(m_pcRunner.Find(LOGIN + ".../GuestLoginBtn"));
		}
	}
}
