/*
 * Persistent singleton that owns the game plaza world and chooses the first panel to show.
 * InitGameWorldMgr creates a named GameObject and adds this component, whose Awake stores the
 * static instance and keeps the object across scene loads. Start marks the player as waiting for
 * login, and InitGameWorld opens the login panel or the main panel depending on the current user
 * state.
 */
using ILRuntime.Runtime.Enviorment;
using Common.Logic;
using Common.Present;
using Framework;
using UnityEngine;

namespace GamePlaza.Present
{
    public class GamePlaza_GameWorldMgr : Common_GameWorldMgr
    {
        public static GamePlaza_GameWorldMgr s_pcInstance;
        public static GamePlaza_GameWorldMgr Instance
        {
            get { return s_pcInstance; }
        }
        bool m_bIfAddEventListener = false;

        /// <summary>
        /// Adding the component to the new, active object runs its Awake at once, so Instance is
        /// already set when this returns 0.
        /// </summary>
        public static int InitGameWorldMgr(AppDomain pcAppDomain)
        {
            GameObject gameWorldObject = new GameObject();
            gameWorldObject.name = "GamePlaza_GameWorldMgr";
            gameWorldObject.AddComponent<GamePlaza_GameWorldMgr>();
            return 0;
        }

        void Awake()
        {
            m_bIfAddEventListener = false;
            s_pcInstance = this;
            DontDestroyOnLoad(gameObject);
            base.Awake();
        }

        void Start()
        {
            base.Start();

            //修改玩家状态为等待登录（平台登录成功后）
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
        }

        private void OnDestroy()
        {
        }

        public override EGameKindID GetModelGameTypeId()
        {
            return EGameKindID.eGameKindID_None;
        }

        /// <summary>
        /// Only two states are handled: waiting-for-login stops the background music and shows the
        /// login panel, and the plaza state plays the plaza music and shows the main panel. Any
        /// other state is only logged.
        /// </summary>
        protected override void InitGameWorld()
        {
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_WaitingForLogin)
            {
                Common_AudioMgr.Instance.StopBGM();
                Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_LoginPanel, panel =>
                {
                    return panel.AddComponent<GamePlaza_LoginPanel>();
                }, false);
            }
            else if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_GamePlaza)
            {
                Common_AudioMgr.Instance.PlayBGMClip("GamePlaza","music_bg");
                ShowMainPanel();
            }
            else
            {
                Debug.LogError("GamePlaza_GameWorldMgr.InitGameWorld() state error:" + Common_MainLogic.SelfUser.GameUserState);
            }
        }

        /// <summary>
        /// The callback attaches the main panel's behaviour component to the window object that
        /// ShowWnd provides.
        /// </summary>
        public static void ShowMainPanel()
        {
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_MainPanel, panel =>
            {
                return panel.AddComponent<GamePlaza_MainPanel_MivoZo>();
            }, false);
        }
    }
}
