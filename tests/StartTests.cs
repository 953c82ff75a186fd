using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Framework;
using ILRuntime.CLR.TypeSystem;
using Start;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		// From SplashScreen the start boots through Framework_Entry (settings, bundles, Common.dll,
		// the lobby's entry points) to the login state, and the login panel shows its buttons.
		[Fact]
		public void BootReachesTheLoginPanel()
		{
			// A fresh program, whichever test ran before: its objects destroyed, its bundles unloaded, the
			// framework's PlayerPrefs mirror emptied.
			foreach (GameObject pcGO in EngineLoop.GetRootObjects())
			{
				UnityEngine.Object.DestroyImmediate(pcGO);
			}
			AssetBundle.UnloadAllAssetBundles(true);
			foreach (FieldInfo pcField in typeof(Framework_CUtils).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			{
				(pcField.GetValue(null) as IDictionary)?.Clear();
			}
			typeof(Application).GetProperty("quitRequested").SetValue(null, false);
			StringWriter pcOut = new StringWriter();
			Runner pcRunner = new Runner(pcOut);
			pcRunner.Boot(Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N")), Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
			pcRunner.Run("wait 5");
			pcRunner.Run("show");

			Type pcLogic = ((ILType)Framework_Entry.Instance.AppDomain.GetType("Common.Logic.Common_MainLogic")).ReflectionType;
			object pcUser = pcLogic.GetProperty("SelfUser").GetValue(null);
			Assert.Equal("eUserState_WaitingForLogin", pcUser.GetType().GetProperty("GameUserState").GetValue(pcUser).ToString());
			string szShown = pcOut.ToString();
			Assert.Contains("GamePlaza_LoginPanel", szShown);
			foreach (string szButton in new[] { "GuestLoginBtn [Button]", "AccountLoginBtn [Button]" })
			{
				Assert.Contains(szButton, szShown);
			}
			Assert.NotNull(pcRunner.Find("GamePlaza_LoginPanel/.../GuestLoginBtn"));
		}
	}
}
