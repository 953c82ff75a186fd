using System.IO;
using Start;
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

		// The start still reaches the login panel when a bundle listed in ABList.txt is missing on disk.
		[Fact]
		public void BootWithAListedBundleMissing()
		{
			string szStreaming = m_szPersistent + "-streaming";
			foreach (string szFile in Directory.GetFiles(m_szStreaming, "*", SearchOption.AllDirectories))
			{
				string szTo = Path.Combine(szStreaming, Path.GetRelativePath(m_szStreaming, szFile));
				Directory.CreateDirectory(Path.GetDirectoryName(szTo));
				File.Copy(szFile, szTo);
			}
			File.Delete(Path.Combine(szStreaming, "Res", "common_default_zh_common_gotgold_prefab.bundle"));
			m_pcRunner = new Runner(m_pcLog);
			m_pcRunner.Boot(m_szPersistent, szStreaming);
			Run("wait 5");
			Assert.Contains("GamePlaza_LoginPanel", Shown());
		}
	}
}
