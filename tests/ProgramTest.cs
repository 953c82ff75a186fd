using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Framework;
using ILRuntime.CLR.TypeSystem;
using LitJson;
using StandIn.Servers;
using Start;
using UnityEngine;
using Xunit;

// The tests share the engine, the hot-fix statics and the server ports: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// A fresh program booted through the start, driven by typed commands, against the stand-in server
	// started in-process.
	public abstract class ProgramTest : IDisposable
	{
		protected const string LOGIN = "GamePlaza_LoginPanel/";
		protected readonly string m_szPersistent = Path.Combine(Path.GetTempPath(), "account-test-" + Guid.NewGuid().ToString("N"));
		protected readonly string m_szStreaming = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		protected readonly StringWriter m_pcLog = new StringWriter();
		protected readonly TextWriter m_pcConsole = Console.Out;
		protected Runner m_pcRunner;
		string m_szSettings;

		protected ProgramTest()
		{
			FreshProgram();
			Console.SetOut(m_pcLog);
			StandInServer.Start();
			Application.SetDataFolders(m_szPersistent, m_szStreaming);
		}

		public void Dispose()
		{
			StandInServer.Stop();
			if (m_szSettings != null)
			{
				File.WriteAllText(SettingsPath, m_szSettings);
			}
			Console.SetOut(m_pcConsole);
			FreshProgram();
		}

		// As a new process would have it: what ran before is destroyed, its bundles unloaded, the framework's
		// PlayerPrefs mirror, the quit flag and the native bridge's activity cleared (Unity's null then holds
		// for the framework's singletons, and Common.dll is loaded anew at boot, so its statics start over).
		public static void FreshProgram()
		{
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
			typeof(GameFramework_ECCMgr).GetField("m_bInited", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		}

		string SettingsPath => Path.Combine(m_szStreaming, Framework_GFConfig.SETTINGSNAME);

		// A setting of the shipped settings file changed, as a user edits it (put back after the test).
		protected void Setting(string szKey, JsonData cValue)
		{
			m_szSettings = m_szSettings ?? File.ReadAllText(SettingsPath);
			JsonData cData = JsonMapper.ToObject(File.ReadAllText(SettingsPath));
			cData[szKey] = cValue;
			File.WriteAllText(SettingsPath, cData.ToJson());
		}

		protected void Boot()
		{
			m_pcRunner = new Runner(m_pcLog);
			m_pcRunner.Boot(m_szPersistent, m_szStreaming);
			Run("wait 5");
		}

		protected void Run(params string[] arrszLines)
		{
			foreach (string szLine in arrszLines)
			{
				m_pcRunner.Run(szLine);
			}
		}

		protected string Shown()
		{
			return m_pcRunner.Show();
		}

		// Run as the Android build (the setting changed): the stand-in phone, WeChat installed, logs in through WeChat.
		protected void LogInWithWeChat()
		{
			Setting("Platform", "Android");
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "Login/Layout/WeiXinLoginBtn", "wait 5");
		}

		// A static member of the client's Common_MainLogic (CurGameRoom, SelfUser...), field or property.
		protected static object Logic(string szMember)
		{
			Type pcLogic = ((ILType)Framework_Entry.Instance.AppDomain.GetType("Common.Logic.Common_MainLogic")).ReflectionType;
			FieldInfo pcField = pcLogic.GetField(szMember);
			return pcField != null ? pcField.GetValue(null) : pcLogic.GetProperty(szMember).GetValue(null);
		}

		// A member of a client object, property or field.
		protected static object Member(object pcObj, string szMember)
		{
			PropertyInfo pcProp = pcObj.GetType().GetProperty(szMember);
			return pcProp != null ? pcProp.GetValue(pcObj) : pcObj.GetType().GetField(szMember).GetValue(pcObj);
		}

		// The client's mahjong seat (TotalMJ_GameSeat) by id.
		protected static object ClientSeat(uint un32SeatID)
		{
			object pcRoom = Logic("CurGameRoom");
			return pcRoom.GetType().GetMethod("GetGameSeatByID").Invoke(pcRoom, new object[] { un32SeatID });
		}

		// A property of the client's own user (Common_MainLogic.SelfUser), as text.
		protected string Self(string szProperty)
		{
			return Member(Logic("SelfUser"), szProperty).ToString().TrimEnd('\0');
		}

		protected CUser Seed(string szName, string szPwd)
		{
			return StandInServer.State.AddUser(szName, szPwd, Common.Logic.EGameUserLoginPlatform.eGameUserLoginPlatform_UserName);
		}

		protected void AssertInLobby(CUser pcUser)
		{
			Assert.True(pcUser.Online);
			Assert.Equal("eUserState_GamePlaza", Self("GameUserState"));
			Assert.Equal(pcUser.m_un32UserID.ToString(), Self("GameUserID"));
			Assert.NotNull(m_pcRunner.Find("GamePlaza_MainPanel"));
		}

		protected void LogInAsGuest()
		{
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "Login/Layout/GuestLoginBtn", "wait 5");
		}

		protected void LogInWithAccount(string szName, string szPwd)
		{
			Boot();
			Run("toggle " + LOGIN + "CautionPanel/AgreeToggle on", "click " + LOGIN + "AccountLoginBtn", "type " + LOGIN + "AccountLoginPanel/UserNameInputField " + szName,
				"type " + LOGIN + "AccountLoginPanel/UserPwdInputField " + szPwd, "click " + LOGIN + "AccountLoginPanel/ConfirmBtn", "wait 5");
		}

		protected const int ENTERHALL = (int)Common.Logic.msg_define.EMsgDefineID_cs.eMsgDefineID_AskCheckEnterGameHall;
		// The mahjong game server's ids (TotalMJ.Logic.EMsgToGSSCMJFromGC / EMsgToGCMJFromGS, internal to Common).
		protected const int GS_LOGIN = 100002, GS_ENTERROOM = 100004;

		// Another player's client on the same server: a bare socket speaking the client's framing (a process
		// holds one program), logged in as that user.
		protected sealed class COtherClient : IDisposable
		{
			readonly TcpClient m_pcTcp = new TcpClient("127.0.0.1", (int)Framework_GFConfig.s_un32ServerPort);

			public COtherClient(CUser pcUser)
			{
				Send((int)Common.Logic.msg_define.EMsgDefineID_cs.eMsgDefineID_AskLogin, pcUser.m_strName, pcUser.m_strPwd, 0, 0);
			}

			public void Send(int n32ID, params object[] arrFields)
			{
				var pcMsg = new CMsg(256);
				pcMsg.SetProtocalID(n32ID);
				foreach (object pcField in arrFields)
				{
					switch (pcField)
					{
						case string sz: pcMsg.Add(sz, Encoding.UTF8, Encoding.UTF8); break;
						case int n: pcMsg.Add(n); break;
						case uint un: pcMsg.Add(un); break;
						case ulong un64: pcMsg.Add(un64); break;
						case byte b: pcMsg.Add(b); break;
						case bool b: pcMsg.Add(b); break;
					}
				}
				m_pcTcp.GetStream().Write(pcMsg.GetMsgBuffer(), 0, pcMsg.GetSize());
			}

			/// <summary>The next message of that id sent to this client (the others are skipped), read after its header.</summary>
			public CMsg Receive(int n32ID)
			{
				m_pcTcp.ReceiveTimeout = 5000;
				var arrbHeader = new byte[CMsg.s_n32MsgHeaderSize];
				while (true)
				{
					ReadFull(arrbHeader);
					var arrbBody = new byte[BitConverter.ToInt32(arrbHeader, 0) - CMsg.s_n32MsgHeaderSize];
					ReadFull(arrbBody);
					if (BitConverter.ToInt32(arrbHeader, 4) == n32ID)
					{
						var pcMsg = new CMsg(arrbBody.Length + CMsg.s_n32MsgHeaderSize);
						pcMsg.Add(arrbBody, 0, arrbBody.Length);
						return pcMsg;
					}
				}
			}

			void ReadFull(byte[] arrb)
			{
				for (int n = 0, n32Read; n < arrb.Length; n += n32Read)
				{
					if ((n32Read = m_pcTcp.GetStream().Read(arrb, n, arrb.Length - n)) <= 0)
					{
						throw new System.IO.EndOfStreamException();
					}
				}
			}

			public void Dispose()
			{
				m_pcTcp.Close();
			}
		}
	}
}
