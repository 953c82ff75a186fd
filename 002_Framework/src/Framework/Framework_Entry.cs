using System;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// The framework's entry component, kept across scene loads. It holds the product id, runs
    /// the framework coroutines (Framework_GameModelMgr starts them on Instance) and passes
    /// application pause on to Framework_Event. Booting the hot-fix code is not done here yet.
    /// </summary>
    public class Framework_Entry : MonoBehaviour
    {
        public static Framework_Entry Instance;

        public static EProductID ProductID = EProductID.eProductID_Common;

        /// <summary>
        /// True when the game runs with a third-party login/pay channel (QuickSDK).
        /// </summary>
        public bool m_bIfOpenChannel = false;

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

        void OnApplicationPause(bool bPause)
        {
            CFrameworkBoolData cData = new CFrameworkBoolData();
            cData.data = bPause;
            Framework_Event.Broadcast(EFrameworkEventDefine.ApplicationPause, cData);
        }

        /// <summary>
        /// The framework's tip panel (message with retry and quit) has no UI here yet: the message
        /// is logged and neither action is taken.
        /// </summary>
        public void ShowTipPanel(string pszMsg, Action actRetry, Action actQuit)
        {
            Debug.LogError("Framework_Entry.ShowTipPanel() " + pszMsg);
        }
    }
}
