using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Framework;
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Start
{
	// The host's part: Unity would open the first scene and run its scripts. Typed commands, one a
	// line, come from standard input.
	public static class Program
	{
		public static int Main(string[] args)
		{
			Runner pcRunner = new Runner(Console.Out);
			pcRunner.Boot(Path.Combine(AppContext.BaseDirectory, "persistent"), Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
			string szLine;
			while ((szLine = Console.ReadLine()) != null && pcRunner.Run(szLine))
			{
			}
			return 0;
		}
	}

	/// <summary>
	/// The scene table, the frame pump and the typed commands (click, hold, type, toggle, key, wait,
	/// show, quit). A PATH names an object by its path of names, e.g. GamePlaza_LoginPanel/.../GuestLoginBtn;
	/// "..." stands for any number of levels, "(Clone)" may be left out and a last "[N]" names the Nth
	/// object that matches.
	/// </summary>
	public class Runner
	{
		public const float FRAMETIME = 1f / 30f;
		readonly TextWriter m_pcOut;

		public Runner(TextWriter pcOut)
		{
			m_pcOut = pcOut;
		}

		/// <summary>
		/// The scenes the build holds: SplashScreen and GameFramework_Init with their objects, the
		/// module scenes empty (their code creates or finds what it needs) but TotalMJ_Init's standard
		/// tile, which the layout measures: a placeholder's mesh is a unit cube, so its scale gives it a
		/// tile's width (its hand tiles spaced a box apart).
		/// </summary>
		public static void LoadSceneTable()
		{
			SceneManager.RegisterScene("SplashScreen", () => Place<GameFramework_InitialScreen>(c => { }));
			SceneManager.RegisterScene("GameFramework_Init", () =>
			{
				Place<Framework_GameModelMgr>(c => c.RunningModel = EGameRunningModel.eGameRunningModel_Local);
				Place<Framework_Entry>(c => c.m_bIfOpenChannel = s_bOpenChannel);
			});
			foreach (string szScene in new[] { "GamePlaza_Init", "Common_Init", "Poker_Init" })
			{
				SceneManager.RegisterScene(szScene, () => { });
			}
			SceneManager.RegisterScene("TotalMJ_Init", () => GameObject.CreatePlaceholder("MainWorld").transform.Find("StandardMJPai/MJ").localScale = new Vector3(2.2f, 1f, 1f));
		}

		/// <summary>
		/// An object holding one component whose fields are set before Awake, as the inspector does.
		/// </summary>
		static void Place<T>(Action<T> actSet) where T : Component
		{
			GameObject pcGO = new GameObject(typeof(T).Name);
			pcGO.SetActive(false);
			actSet(pcGO.AddComponent<T>());
			pcGO.SetActive(true);
		}

		public void Boot(string pszPersistent, string pszStreaming)
		{
			Application.SetDataFolders(pszPersistent, pszStreaming);
			ReadBuildSettings(pszStreaming);
			GameObject.AutoPlaceholderRoots = true;
			LoadSceneTable();
			SceneManager.LoadScene("SplashScreen");
			Frame();
		}

		static bool s_bOpenChannel;

		/// <summary>
		/// What Unity bakes into a build (its package identifier, the platform it runs on, Framework_Entry's
		/// channel switch) and, on Android, the phone's position come from the shipped settings file; on Android the stand-in phone's apps and SDKs
		/// reach their servers at the stand-in servers.
		/// </summary>
		static void ReadBuildSettings(string pszStreaming)
		{
			JsonData cData = JsonMapper.ToObject(File.ReadAllText(Path.Combine(pszStreaming, Framework_GFConfig.SETTINGSNAME)));
			Application.identifier = (string)cData["Identifier"];
			Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), (string)cData["Platform"]);
			LocationService.PhonePosition = new LocationInfo((float)(double)cData["Latitude"], (float)(double)cData["Longitude"]);
			StandInPhone.s_szServerURL = (string)cData["HttpServerURL"];
			s_bOpenChannel = (bool)cData["OpenChannel"];
		}

		/// <summary>
		/// One frame; the short sleep lets socket and web threads deliver.
		/// </summary>
		public void Frame()
		{
			EngineLoop.Tick(FRAMETIME);
			Thread.Sleep(2);
		}

		public void Wait(float fSeconds)
		{
			for (float f = 0; f < fSeconds && !Application.quitRequested; f += FRAMETIME)
			{
				Frame();
			}
		}

		/// <summary>
		/// Runs one command line; false once the program should end.
		/// </summary>
		public bool Run(string pszLine)
		{
			string[] arrszArgs = pszLine.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (arrszArgs.Length == 0 || arrszArgs[0].StartsWith("#"))
			{
				return true;
			}
			m_pcOut.WriteLine("> " + pszLine.Trim());
			string szCmd = arrszArgs[0];
			if (szCmd == "quit")
			{
				Application.Quit();
				return false;
			}
			if (szCmd == "show")
			{
				m_pcOut.Write(Show());
			}
			else if (szCmd == "wait" && arrszArgs.Length > 1)
			{
				Wait(float.Parse(arrszArgs[1], System.Globalization.CultureInfo.InvariantCulture));
			}
			else if (szCmd == "key" && arrszArgs.Length > 1)
			{
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arrszArgs[1], true));
				Frame();
			}
			else if ((szCmd == "click" || szCmd == "hold" || szCmd == "type" || szCmd == "toggle") && arrszArgs.Length > 1)
			{
				GameObject pcGO = Find(arrszArgs[1]);
				if (pcGO == null)
				{
					m_pcOut.WriteLine("no active object " + arrszArgs[1]);
					return true;
				}
				if (szCmd == "click")
				{
					Click(pcGO);
				}
				else if (szCmd == "hold")
				{
					Click(pcGO, arrszArgs.Length > 2 ? float.Parse(arrszArgs[2], System.Globalization.CultureInfo.InvariantCulture) : 1f);
				}
				else if (szCmd == "type")
				{
					InputField pcInput = First<InputField>(pcGO);
					if (pcInput != null)
					{
						Click(pcGO);
						pcInput.text = arrszArgs.Length > 2 ? arrszArgs[2] : "";
						pcInput.DeactivateInputField();
					}
				}
				else
				{
					Toggle pcToggle = First<Toggle>(pcGO);
					if (pcToggle != null && pcToggle.isOn != (arrszArgs.Length > 2 && arrszArgs[2] == "on"))
					{
						Click(pcGO);
					}
				}
				Frame();
			}
			else
			{
				m_pcOut.WriteLine("commands: click PATH | hold PATH SECONDS | type PATH TEXT | toggle PATH on|off | key NAME | wait SECONDS | show | quit");
			}
			return !Application.quitRequested;
		}

		static T First<T>(GameObject pcGO)
		{
			T[] arr = pcGO.GetComponents<T>();
			return arr.Length > 0 ? arr[0] : default(T);
		}

		/// <summary>
		/// A tap, or a press held some seconds: pointer down, up and click, each taken by the first
		/// object upwards that handles it, while mouse button 0 goes down at the object's screen
		/// position (the stand-in camera's screen is the world; over the UI when under a canvas), is
		/// held and goes up the next frame. A tap on an object under a canvas reaches only that object,
		/// not the 3D objects parked at the origin under the unplaced UI: no mouse button goes down.
		/// </summary>
		void Click(GameObject pcGO, float fHeld = 0f)
		{
			PointerEventData pcData = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, pointerPress = pcGO, clickCount = 1 };
			int n32Frames = Math.Max(1, (int)Math.Round(fHeld / FRAMETIME));
			EventSystem.pointerOverUI = pcGO.GetComponentInParent<Canvas>() != null;
			ExecuteEvents.ExecuteHierarchy(pcGO, pcData, ExecuteEvents.pointerDownHandler);
			if (fHeld > 0f || !EventSystem.pointerOverUI)
			{
				Input.PressMouseButton(0, pcGO.transform.position, n32Frames);
			}
			for (int i = 0; i < n32Frames; i++)
			{
				Frame();
			}
			ExecuteEvents.ExecuteHierarchy(pcGO, pcData, ExecuteEvents.pointerUpHandler);
			ExecuteEvents.ExecuteHierarchy(pcGO, pcData, ExecuteEvents.pointerClickHandler);
			EventSystem.pointerOverUI = false;
		}

		static string NameOf(Transform pcTrans)
		{
			return pcTrans.name.EndsWith("(Clone)") ? pcTrans.name.Substring(0, pcTrans.name.Length - 7) : pcTrans.name;
		}

		/// <summary>
		/// The first active object (in tree order) where the path matches, or with a last "[N]" the Nth.
		/// </summary>
		public GameObject Find(string pszPath)
		{
			int n32Nth = 1, n32At = pszPath.LastIndexOf('[');
			if (n32At > 0 && pszPath.EndsWith("]") && int.TryParse(pszPath.Substring(n32At + 1, pszPath.Length - n32At - 2), out n32Nth))
			{
				pszPath = pszPath.Substring(0, n32At);
			}
			string[] arrszSegs = pszPath.Trim('/').Split('/');
			return EngineLoop.GetRootObjects().Where(p => p.activeInHierarchy).SelectMany(p => Match(p.transform, arrszSegs, 0, true)).Distinct().Skip(n32Nth - 1).FirstOrDefault();
		}

		static IEnumerable<GameObject> Match(Transform pcTrans, string[] arrszSegs, int n32Seg, bool bAnyStart)
		{
			if (arrszSegs[n32Seg] == "..." && n32Seg + 1 < arrszSegs.Length)
			{
				foreach (GameObject pcFound in Match(pcTrans, arrszSegs, n32Seg + 1, true))
				{
					yield return pcFound;
				}
				yield break;
			}
			if (NameOf(pcTrans) == arrszSegs[n32Seg] || pcTrans.name == arrszSegs[n32Seg] || arrszSegs[n32Seg] == "...")
			{
				if (n32Seg + 1 == arrszSegs.Length)
				{
					yield return pcTrans.gameObject;
				}
				else
				{
					foreach (Transform pcChild in ActiveChildren(pcTrans))
					{
						foreach (GameObject pcFound in Match(pcChild, arrszSegs, n32Seg + 1, false))
						{
							yield return pcFound;
						}
					}
				}
			}
			if (bAnyStart)
			{
				foreach (Transform pcChild in ActiveChildren(pcTrans))
				{
					foreach (GameObject pcFound in Match(pcChild, arrszSegs, n32Seg, true))
					{
						yield return pcFound;
					}
				}
			}
		}

		static IEnumerable<Transform> ActiveChildren(Transform pcTrans)
		{
			for (int i = 0; i < pcTrans.childCount; i++)
			{
				if (pcTrans.GetChild(i).gameObject.activeSelf)
				{
					yield return pcTrans.GetChild(i);
				}
			}
		}

		/// <summary>
		/// The active UI (the root objects with a RectTransform), one object a line, indented by
		/// depth, with the state and texts its controls show.
		/// </summary>
		public string Show()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject pcRoot in EngineLoop.GetRootObjects())
			{
				if (pcRoot.activeInHierarchy && pcRoot.transform is RectTransform)
				{
					ShowTree(sb, pcRoot.transform, 0);
				}
			}
			return sb.ToString();
		}

		static void ShowTree(StringBuilder sb, Transform pcTrans, int n32Depth)
		{
			GameObject pcGO = pcTrans.gameObject;
			sb.Append(' ', n32Depth * 2).Append(pcTrans.name);
			foreach (Component pcComp in pcGO.GetComponents<Component>())
			{
				if (pcComp is InputField pcInput)
				{
					sb.Append(" [InputField \"").Append(pcInput.text).Append("\"]");
				}
				else if (pcComp is Toggle pcToggle)
				{
					sb.Append(pcToggle.isOn ? " [Toggle on]" : " [Toggle off]");
				}
				else if (pcComp is Button pcButton)
				{
					sb.Append(pcButton.interactable ? " [Button]" : " [Button, disabled]");
				}
				else if (pcComp is Text pcText && pcText.enabled && pcText.text.Length > 0)
				{
					sb.Append(" \"").Append(pcText.text.Replace("\n", "\\n")).Append('"');
				}
			}
			sb.Append('\n');
			foreach (Transform pcChild in ActiveChildren(pcTrans))
			{
				ShowTree(sb, pcChild, n32Depth + 1);
			}
		}
	}
}
