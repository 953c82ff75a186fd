using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ILRuntime.Runtime.Generated;
using UnityEngine;
using UnityEngine.Networking;

namespace Framework
{
    /// <summary>
    /// The framework's entry component, kept across scene loads. It boots the game: reads the
    /// settings, loads the framework and base (Common model) bundles through
    /// Framework_GameModelMgr, loads the hot-fix DLL into the interpreter's AppDomain and calls the
    /// lobby's entry points. It also runs the framework coroutines (Framework_GameModelMgr starts
    /// them on Instance), shows the framework tip panel and passes application pause on to
    /// Framework_Event.
    /// </summary>
    public class Framework_Entry : MonoBehaviour
    {
        public static Framework_Entry Instance;

        /// <summary>
        /// The product the build is for; set from the settings file at boot.
        /// </summary>
        public static EProductID ProductID = EProductID.eProductID_Common;

        /// <summary>
        /// True when the game runs with a third-party login/pay channel (QuickSDK).
        /// </summary>
        public bool m_bIfOpenChannel = false;

        // The hot-fix assembly (in the streaming assets) and the model whose bundles every module
        // uses (tips, canvases, config tables), loaded before the hot-fix code starts.
        const string HOTFIXNAME = "Common";
        const string BASEMODEL = "common_";
        const string TIPPANELNAME = "GameFramework_FatalErroPanel";

        ILRuntime.Runtime.Enviorment.AppDomain m_pcAppDomain;

        /// <summary>
        /// The interpreter's domain holding the hot-fix assembly; null until it is loaded.
        /// </summary>
        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain
        {
            get { return m_pcAppDomain; }
        }

        void Awake()
        {
            if (null != Instance && this != Instance)
            {
                Destroy(this.gameObject);
                return;
            }
            Instance = this;
            GameObject.DontDestroyOnLoad(this.gameObject);
        }

        void Start()
        {
            gameObject.AddComponent<UnityPluginListener>();
            GameFramework_ECCMgr.UnityPlugin_Registe(gameObject.name);
            StartCoroutine(Boot());
        }

        /// <summary>
        /// Steps done so far: a failing step offers the tip panel, whose retry runs the boot again
        /// from that step; quit ends the game.
        /// </summary>
        int m_n32BootStep = 0;

        IEnumerator Boot()
        {
            Framework_GameModelMgr pcMgr = Framework_GameModelMgr.Instance;
            bool bOk = false;
            if (m_n32BootStep < 1)
            {
                yield return Framework_GFConfig.LoadSettings(b => bOk = b);
                if (!bOk)
                {
                    Fail("配置文件读取失败");
                    yield break;
                }
                m_n32BootStep = 1;
            }

            // Remote mode compares against the resource server's list.
            if (m_n32BootStep < 2 && pcMgr.RunningModel == EGameRunningModel.eGameRunningModel_Remote)
            {
                DownloadHandler cList = null;
                yield return pcMgr.DownloadFile(Framework_GFConfig.GameResServerUrl + Application.version + "/ABList.txt", null, h => cList = h);
                if (null == cList)
                {
                    Fail("资源列表获取失败，请检查网络后重试");
                    yield break;
                }
                foreach (string szLine in cList.text.Trim().Replace("\r", "").Split('\n'))
                {
                    ABInfo cInfo = pcMgr.ParseABInfo(szLine);
                    if (null != cInfo)
                    {
                        pcMgr.m_serverABInfoDic[cInfo.name] = cInfo;
                    }
                }
            }

            if (m_n32BootStep < 2)
            {
                bOk = false;
                yield return pcMgr.LoadFrameworkRes(() => bOk = true);
                while (!bOk)
                {
                    yield return null;
                }
                m_n32BootStep = 2;
            }

            // The base bundles: brought up to date, then loaded.
            if (m_n32BootStep < 3)
            {
                Dictionary<string, ABInfo> cListDic = pcMgr.RunningModel == EGameRunningModel.eGameRunningModel_Remote ? pcMgr.m_serverABInfoDic : pcMgr.m_streamABInfoDic;
                pcMgr.m_baseBundels = new List<ABInfo>();
                foreach (ABInfo cInfo in cListDic.Values)
                {
                    if (cInfo.name.StartsWith(BASEMODEL))
                    {
                        pcMgr.m_baseBundels.Add(cInfo);
                    }
                }
                pcMgr.m_needUpdateBaseABInfos = pcMgr.m_baseBundels.FindAll(c => pcMgr.CheckUpdate(c.name, Framework_GameModelMgr.bundleEX));
                bOk = false;
                yield return pcMgr.DownLoadBundlesBat(pcMgr.m_needUpdateBaseABInfos, () => bOk = true, null, null);
                if (!bOk)
                {
                    Fail("资源更新失败，请检查网络后重试");
                    yield break;
                }
                yield return pcMgr.LoadBundles(pcMgr.m_baseBundels, null, null);
                m_n32BootStep = 3;
            }

            DownloadHandler cDll = null;
            DownloadHandler cPdb = null;
            yield return pcMgr.DownloadFile(Application.streamingAssetsPath + "/" + HOTFIXNAME + ".dll", null, h => cDll = h);
            yield return pcMgr.DownloadFile(Application.streamingAssetsPath + "/" + HOTFIXNAME + ".pdb", null, h => cPdb = h);
            if (null == cDll)
            {
                Fail("游戏逻辑加载失败");
                yield break;
            }
            m_pcAppDomain = new ILRuntime.Runtime.Enviorment.AppDomain();
            m_pcAppDomain.LoadAssembly(new MemoryStream(cDll.data), null == cPdb ? null : new MemoryStream(cPdb.data), null);
            CAdaptorMgr.Initialize(m_pcAppDomain);

            m_pcAppDomain.Invoke("GamePlaza.Logic.GamePlaza_MainLogic", "InitMainLogic", null, m_pcAppDomain);
            m_pcAppDomain.Invoke("GamePlaza.Present.GamePlaza_GameWorldMgr", "InitGameWorldMgr", null, m_pcAppDomain);
        }

        void Fail(string pszMsg)
        {
            ShowTipPanel(pszMsg, () =>
            {
                StartCoroutine(Boot());
            }, () =>
            {
                Application.Quit();
            });
        }

        void OnApplicationPause(bool bPause)
        {
            CFrameworkBoolData cData = new CFrameworkBoolData();
            cData.data = bPause;
            Framework_Event.Broadcast(EFrameworkEventDefine.ApplicationPause, cData);
        }

        /// <summary>
        /// The framework's tip panel (from the framework bundles): the message, an ignore button
        /// that retries and a terminate button that quits. Before the framework bundles are loaded
        /// the message is only logged.
        /// </summary>
        public void ShowTipPanel(string pszMsg, Action actRetry, Action actQuit)
        {
            Debug.LogError("Framework_Entry.ShowTipPanel() " + pszMsg);
            GameObject pcPrefab = Framework_GameModelMgr.Instance.LoadAsset("Framework", TIPPANELNAME) as GameObject;
            if (null == pcPrefab)
            {
                return;
            }
            GameFramework_FatalErroPanel pcPanel = Instantiate(pcPrefab).GetComponent<GameFramework_FatalErroPanel>();
            pcPanel.gameObject.name = TIPPANELNAME;
            pcPanel.SetFatalErrorInfo(pszMsg);
            pcPanel.IgnoreBtn.onClick.AddListener(() =>
            {
                Destroy(pcPanel.gameObject);
                actRetry?.Invoke();
            });
            pcPanel.TerminateBtn.onClick.AddListener(() =>
            {
                Destroy(pcPanel.gameObject);
                actQuit?.Invoke();
            });
        }
    }
}
