/*
 * Base class for the scene world managers. In Awake, each instance registers in a static slot
 * chosen by GetModelGameTypeId: one slot for the plaza and one for the current game model. The
 * plaza instance listens for login conflicts, user state changes and code-used events. On a user
 * state change it loads the plaza or the game's scene through LoadSceneAsync. The first load of a
 * model shows a loading panel from the Common scene and then sets up game logic for the player's
 * table. The plaza instance also owns one verification-code countdown per EnumCodeTimeType, run by
 * Framework_Timer through CodeTimeState.
 */
using UnityEngine;
using System.Collections.Generic;
using Common.Logic;
using Framework;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Common.Present
{
    /// <summary>
    /// Cached download status of one game model. progress moves toward 1 while
    /// DownloadBundlesByModel runs.
    /// </summary>
    public class GameModelState
    {
        public EGameKindID eGameKindID;
        public string modelName;
        public GameState state;
        public List<ABInfo> updateList;
        public float progress;
    }

    public abstract class Common_GameWorldMgr : MonoBehaviour
    {
        #region Public_Method

        public static GameObject s_VideoCamera;
        private static Common_GameWorldMgr s_cGamePlazaInstance;
        private static Common_GameWorldMgr s_cGameModelInstance;

        public static Common_GameWorldMgr GamePlazaInstance { get { return s_cGamePlazaInstance; } }
        public static Common_GameWorldMgr GameModelInstance { get { return s_cGameModelInstance; } }

        private static Dictionary<byte, Sprite> s_pcAllPorkerDict;

        public const bool HIDEMODEL = true;
        private ulong m_un64CurLoadingSceneBlockerID;
        /// <summary>
        /// One countdown slot per EnumCodeTimeType, indexed by (int)type, so the enum values must
        /// run from 0 to count-1. The array exists only on the plaza instance, and only after its
        /// Start.
        /// </summary>
        private CodeTimeState[] m_cCodeTimeStates;

        public abstract EGameKindID GetModelGameTypeId();

        private static Dictionary<EGameKindID, GameModelState> m_sModelState;
        /// <summary>
        /// Builds the state on the first request. It is NoDownload when Framework_GameModelMgr
        /// reports pending bundle updates and Nomal otherwise. Later calls return the same cached
        /// object and do not check again.
        /// </summary>
        public static GameModelState GetModelState(EGameKindID eGameKindID)
        {
            if (m_sModelState == null)
            {
                m_sModelState = new Dictionary<EGameKindID, GameModelState>();
            }
            GameModelState modelState;
            if (!m_sModelState.TryGetValue(eGameKindID, out modelState))
            {
                modelState = new GameModelState();
                modelState.eGameKindID = eGameKindID;
                modelState.modelName = Common_Function.GetModelNameByGameKindID(eGameKindID);
                modelState.progress = 0;
                List<ABInfo> updateList = Framework_GameModelMgr.Instance.CheckGameResUpdate(modelState.modelName);
                if (updateList != null && updateList.Count > 0)
                {
                    modelState.state = GameState.NoDownload;
                    modelState.updateList = updateList;
                }
                else
                {
                    modelState.state = GameState.Nomal;
                }
                m_sModelState[eGameKindID] = modelState;
            }
            return modelState;
        }

        public static void DownloadBundlesByModel(EGameKindID eGameKindID)
        {
            GameModelState gameInfo = GetModelState(eGameKindID);
            // Set before the request starts. Only a true result moves the state to Nomal with
            // progress 1; a false result leaves state and progress as they were.
            gameInfo.state = GameState.Downloading;
            Framework_GameModelMgr.Instance.TryDownloadBundlesByModel(gameInfo.updateList, (b) =>
            {
                if (b)
                {
                    gameInfo.state = GameState.Nomal;
                    gameInfo.progress = 1;
                }
            }, (f) => {
                // Progress is written into the cached object, so any later GetModelState call sees
                // it.
                gameInfo.progress = f;
            });
        }

        private static Dictionary<byte, Sprite> AllPorkerDict
        {
            get
            {
                if (s_pcAllPorkerDict == null)
                {
                    s_pcAllPorkerDict = new Dictionary<byte, Sprite>();
                }
                return s_pcAllPorkerDict;
            }
        }

        public static Sprite GetPorkerSprite(byte bCardID)
        {
            // The card byte is written in decimal, so card 17 loads "Porker17.png".
            return Framework_GameModelMgr.Instance.LoadSpriteCommon($"Porker{bCardID}.png");
        }

        protected void Awake()
        {
            // Managers of any other kind go into the game-model slot, so a newly awakened game
            // scene replaces the previous game's reference.
            if (GetModelGameTypeId() == EGameKindID.eGameKindID_Plaza)
            {
                s_cGamePlazaInstance = this;
            }
            else
            {
                s_cGameModelInstance = this;
                m_un64CurLoadingSceneBlockerID = 0;
                m_bIfAddEventLister = false;
            }
        }

        protected void Start()
        {
            // Runs in Start for every instance, but only the plaza subscribes to events. The flag
            // keeps a second call from subscribing again and lets OnDestroy unsubscribe just once.
            CheckAddEventLister();
            if (GetModelGameTypeId() == EGameKindID.eGameKindID_Plaza)
            {
                m_cCodeTimeStates = new CodeTimeState[System.Enum.GetValues(typeof(EnumCodeTimeType)).Length];
                for (int i = 0; i < m_cCodeTimeStates.Length; i++)
                {
                    m_cCodeTimeStates[i] = new CodeTimeState();
                }
            }
        }

        private bool m_bIfAddEventLister;
        /// <summary>
        /// Returns 1 when it registers on this call and 0 when it has already done so.
        /// </summary>
        private int CheckAddEventLister()
        {
            if (m_bIfAddEventLister == true) return 0;
            if (GetModelGameTypeId() == EGameKindID.eGameKindID_Plaza)
            {
                Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_NotifyConnectCollide, OnGameEvent_NotifyConnectCollide);
                Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_UserStateChange, OnGameEvent_UserStateChange);

                Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_CodeUsed, OnGameEvent_CodeUsed);
            }
            m_bIfAddEventLister = true;
            return 1;
        }

        private int CheckRemoveEventLister()
        {
            if (m_bIfAddEventLister == false) return 0;
            if (GetModelGameTypeId() == EGameKindID.eGameKindID_Plaza)
            {
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_NotifyConnectCollide, OnGameEvent_NotifyConnectCollide);
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_UserStateChange, OnGameEvent_UserStateChange);
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_CodeUsed, OnGameEvent_CodeUsed);
            }
            m_bIfAddEventLister = false;
            return 1;
        }

        /// <summary>
        /// 获验证码成功尚未使用，返回后，取消倒计时
        /// </summary>
        private void OnGameEvent_CodeUsed(CGameEventDataBase pcData)
        {
            // Cancels every running countdown, and each of them fires its onComplete.
            CancelCodeTime();
        }

        protected abstract void InitGameWorld();

        private void OnGameEvent_NotifyConnectCollide(CGameEventDataBase pcData)
        {
            // Counted before the dialog is shown. Confirming closes the plaza socket, clears the
            // login platform and returns the user to waiting for login.
            Common_MainLogic.ConnectBlockerNum++;
            Common_TipsMgr.Instance.ShowMsgBox("网络冲突", "当前账号已在其他地方登录，请重新登录",
                EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) =>
                {
                    Common_MainLogic.GamePlazaInstance.CloseSocket();
                    Common_MainLogic.SelfUser.GameUserLoginPlatform = EGameUserLoginPlatform.eGameUserLoginPlatform_None;
                    Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
                });
        }

        /// <summary>
        /// Loads the Common scene and binds the UI canvas to its UICamera. It then shows the
        /// loading window, using the DDZ variant for "Poker". The panel is added if the window
        /// lacks one, set to 0 and passed to finished.
        /// </summary>
        private void LoadCommonScene(System.Action<Common_LoadPanel> finished, string pszModelName)
        {
            Framework_GameModelMgr.Instance.LoadSceneAsync("Common", null, (bool b) =>
            {
                Common_UIMgr.Instance.InitCanvas(GameObject.Find("UICamera").transform);
                var windowType = EWindowType.ECommon_Common_LoadPanel;
                if (pszModelName == "Poker")
                {
                    windowType = EWindowType.ECommon_Common_DDZLoadPanel;
                }
                Common_UIMgr.Instance.ShowWnd(windowType, (GameObject obj) =>
                 {
                     Common_LoadPanel panel = obj.GetComponent<Common_LoadPanel>();
                     if (panel == null)
                     {
                         panel = obj.AddComponent<Common_LoadPanel>();
                     }
                     panel.SetValue(0);
                     finished(panel);
                     return panel;
                 });
            }, null);
        }

        private static List<string> s_LoadedModel = new List<string>();

        public void LoadSceneAsync(string pszModelName, System.Action<bool> completed = null)
        {
            System.Action<bool> cSceneLoadCompleted = (bool bSuccess) =>
            {
                // The model is recorded whatever bSuccess is, so later loads of it skip the
                // loading panel.
                s_LoadedModel.Add(pszModelName);
                Common_UIMgr.Instance.InitCanvas(GameObject.Find("UICamera").transform);
                InitGameModel();
                if (completed != null)
                    completed(bSuccess);
            };
            // The loading panel appears only outside the GameFramework_Init scene, for a model not
            // loaded yet in this run, and never for GamePlaza. Every other case loads with no
            // progress display.
            if (!SceneManager.GetActiveScene().name.Equals("GameFramework_Init") &&
                !s_LoadedModel.Contains(pszModelName) && pszModelName != "GamePlaza")
            {
                // Bytes to megabytes; 5,242,880 bytes give 5.00.
                float AllSize = Framework_GameModelMgr.Instance.DownAssetSize(pszModelName) / 1024.0f / 1024.0f;
                LoadCommonScene((Common_LoadPanel panel) =>
                {
                    Framework_GameModelMgr.Instance.LoadSceneAsync(pszModelName, GetStartLoadAesstByModelName(pszModelName), cSceneLoadCompleted, (float val) =>
                    {
                        panel.SetValue(val);
                        // Pending updates are checked again on every progress tick to choose
                        // between the update text and the plain loading text.
                        var updateList = Framework_GameModelMgr.Instance.CheckGameResUpdate(pszModelName);
                        if (updateList != null && updateList.Count > 0)
                        {
                            // Shows the finished share of the total size; val 0.4 of 5 MB reads
                            // "(2.00/5.00M)".
                            float progress = AllSize * val;
                            panel.SetTip("资源更新中(" + progress.ToString("f2") + "/" + AllSize.ToString("f2") + "M)...");
                        }
                        else
                        {
                            panel.SetTip("资源加载中...");
                        }
                    });
                }, pszModelName);
            }
            else
            {
                Framework_GameModelMgr.Instance.LoadSceneAsync(pszModelName, GetStartLoadAesstByModelName(pszModelName), cSceneLoadCompleted, null);
            }
        }

        private void InitGameModel()
        {
            // 集中管理场景物件的初始化
            if (Common_MainLogic.SelfUser.GameUserState >= EUserState.eUserState_WaitingForInvite)
            {
                switch (Common_MainLogic.SelfUser.NewPosInfo.eGameKindID)
                {
                    case EGameKindID.eGameKindID_TotalMJ:
                        TotalMJ.Logic.TotalMJ_MainLogic.InitMainLogic();
                        TotalMJ.Present.TotalMJ_GameWorldMgr.InitGameWorldMgr();
                        break;

                    case EGameKindID.eGameKindID_DDZ:
                        DDZ.Present.DDZ_GameWorldMgr.InitGameWorldMgr();
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 用户状态变化
        /// </summary>
        /// <param name="cEvent"></param>
        void OnGameEvent_UserStateChange(CGameEventDataBase cEvent)
        {
            // States up to WaitingToStartGame belong to the plaza: its scene is loaded unless
            // already active, and then InitGameWorld runs. Other states, except Competiting, load
            // the game's scene unless it is already active with a game-model manager. In that case
            // nothing is called here.
            EUserState eUserState = Common_MainLogic.SelfUser.GameUserState;
            if (eUserState <= EUserState.eUserState_WaitingToStartGame)
            {
                if (!SceneManager.GetActiveScene().name.Equals("GamePlaza_Init"))
                {
                    LoadSceneAsync("GamePlaza", (bool bo) =>
                    {
                        GamePlazaInstance.InitGameWorld();
                    });
                }
                else
                {
                    GamePlazaInstance.InitGameWorld();
                }
            }
            else if (eUserState != EUserState.eUserState_Competiting)
            {
                string pszModelName = Common_Function.GetModelNameByGameKindID(Common_MainLogic.SelfUser.NewPosInfo.eGameKindID);
                if (s_cGameModelInstance == null || !SceneManager.GetActiveScene().name.Equals(pszModelName + "_Init"))
                {
                    LoadSceneAsync(pszModelName, (bool bo) =>
                    {
                        // Read inside the callback, after the new scene has loaded, rather than
                        // captured before the load.
                        s_cGameModelInstance.InitGameWorld();
                    });
                }
            }
        }

        protected void OnDestroy()
        {
            CheckRemoveEventLister();
        }

        #endregion

        /// <summary>
        /// Adds an onClick listener that plays the sound from szModel and then runs cAction; every
        /// call adds another listener. With bPlayAni, a button that has no
        /// Framework_EventDownUpListener yet also loses its transition and gets a press animation.
        /// </summary>
        public static void CommonClickSound(Button cButton, UnityAction cAction, string szMusicName = "sound_click", string szModel = "GamePlaza", bool bPlayAni = true)
        {
            if (cButton == null) return;
            if (bPlayAni && cButton.gameObject.GetComponent<Framework_EventDownUpListener>() == null)
            {
                cButton.transition = Selectable.Transition.None;
                // The scale at wiring time is the rest scale. Both tweens and the disable reset
                // return to it.
                var cOri = cButton.transform.localScale;
                Framework_EventDownUpListener pEventListener = Framework_EventDownUpListener.Get(cButton.gameObject);
                // Both tweens are paused and kept alive, so each press grows the button to 1.1
                // times and each release or deselect shrinks it back.
                Tween tween = cButton.transform.DOScale(cOri * 1.1f, 0.3f).SetAutoKill(false).Pause();
                Tween tween1 = cButton.transform.DOScale(cOri, 0.3f).SetAutoKill(false).Pause();
                pEventListener.onDown = () =>
                {
                    if (cButton.interactable)
                        tween.Restart();
                };
                pEventListener.onUp = () =>
                {
                    if (cButton.interactable)
                        tween1.Restart();
                };
                pEventListener.onDeselect = () =>
                {
                    if (cButton.interactable)
                        tween1.Restart();
                };
                pEventListener.onDisable = () =>
                {
                    cButton.transform.localScale = cOri;
                };
            }
            cButton.onClick.AddListener(() =>
            {
                if (!string.IsNullOrEmpty(szMusicName)) Common_AudioMgr.Instance.PlayClipByGame(szModel, szMusicName);
                cAction?.Invoke();
            });
        }

        public static void CommonClickSound(Button cButton, UnityAction cAction, bool bPlayAni)
        {
            CommonClickSound(cButton, cAction, "sound_click", "GamePlaza", bPlayAni);
        }

        public static Sprite GetHeadImg(Common_User cUser)
        {
            // The file name comes from HeadImgID, so ID 3 loads "Common_Common_HeadImg3.png".
            // cUser must not be null.
            return Framework_GameModelMgr.Instance.LoadSpriteCommon("Common_Common_HeadImg" + cUser.HeadImgID.ToString() + ".png");
        }

        public void ShowNewPlayerTip(Transform cParent, string pszGameName)
        {

        }

        /// <summary>
        /// Throws when called on a non-plaza instance or before Start, because the slot array is
        /// created only then.
        /// </summary>
        public CodeTimeState GetCodeTimeByType(EnumCodeTimeType type)
        {
            return m_cCodeTimeStates[(int)type];
        }

        /// <summary>
        ///开始申请验证码倒计时
        /// </summary>
        /// <param name="type">申请类型</param>
        /// <param name="onComplete">总时间完成回调</param>
        /// <param name="intervalEvent">间隔时间回调</param>
        /// <returns></returns>
        public CodeTimeState StartCodeTime(EnumCodeTimeType type, System.Action onComplete, System.Action<float> intervalEvent)
        {
            CodeTimeState _codeTimeState = m_cCodeTimeStates[(int)type];
            // An idle slot starts a fresh 180 seconds. A running slot keeps its total minus the
            // old timer's elapsed time, so restarting 40 seconds into a run gives 140 with the new
            // callbacks.
            if (!_codeTimeState.IsWork)
            {
                _codeTimeState.totaltime = 180;
            }
            _codeTimeState.onComplete = onComplete;
            _codeTimeState.intervalEvent = intervalEvent;
            if (_codeTimeState._timer != null)
            {
                _codeTimeState.totaltime -= _codeTimeState._timer.GetTimeElapsed();
                Framework_Timer.Cancel(_codeTimeState._timer);
            }
            _codeTimeState._timer = Framework_Timer.Register(_codeTimeState.totaltime, _codeTimeState.OnComplete, 1, _codeTimeState.IntervalEvent, false, true, this);
            // Reports the full remaining time at once, before the first timer tick.
            _codeTimeState.IntervalEvent(0);
            _codeTimeState._timer._delayCompleteTime = 0.3f;
            _codeTimeState.IsWork = true;
            return _codeTimeState;
        }

        /// <summary>
        /// 取消验证码倒计时
        /// </summary>
        public void CancelCodeTime()
        {
            Debug.LogError("CancelCodeTime()");
            // Cancels every slot. Slots that were running get onComplete once; idle slots are
            // left alone.
            for (int j = 0; j < m_cCodeTimeStates.Length; j++)
            {
                CancelCodeTime((EnumCodeTimeType)j);
            }
        }

        /// <summary>
        /// 取消验证码倒计时
        /// </summary>
        /// <param name="_codeTimeState">获得对象</param>
        public void CancelCodeTime(CodeTimeState _codeTimeState)
        {
            // Idle slots return at once. The slot is marked idle before onComplete, so a callback
            // that starts the countdown again gets a fresh 180 seconds.
            if (!_codeTimeState.IsWork) return;
            if (_codeTimeState._timer != null)
            {
                Framework_Timer.Cancel(_codeTimeState._timer);
                _codeTimeState._timer = null;
            }

            _codeTimeState.IsWork = false;
            _codeTimeState.onComplete?.Invoke();
        }

        /// <summary>
        /// 取消验证码倒计时
        /// </summary>
        /// <param name="type">申请类型</param>
        public void CancelCodeTime(EnumCodeTimeType type)
        {
            var _codeTimeState = m_cCodeTimeStates[(int)type];
            CancelCodeTime(_codeTimeState);
        }

        /// <summary>
        /// Clears totals and callbacks on every slot and cancels their timers. Unlike
        /// CancelCodeTime, it never calls onComplete.
        /// </summary>
        public void ResetCodeTimes()
        {
            foreach (var _codeTimeState in m_cCodeTimeStates)
            {
                _codeTimeState.Reset();
            }
        }

        /// <summary>
        /// Returns an empty start-asset list for the seven named models and null for any other
        /// name. The result goes straight into Framework_GameModelMgr.LoadSceneAsync.
        /// </summary>
        public static List<string> GetStartLoadAesstByModelName(string szModelName)
        {
            if (szModelName == "BRNN")
            {
                return new List<string>();
            }
            else if (szModelName == "BullFight")
            {
                return new List<string>();
            }
            else if (szModelName == "FruitsLaBa")
            {
                return new List<string>();
            }
            else if (szModelName == "GrabRedEnvelopes")
            {
                return new List<string>();
            }
            else if (szModelName == "LuckyFruit")
            {
                return new List<string>();
            }
            else if (szModelName == "TotalHundreds")
            {
                return new List<string>();
            }
            else if (szModelName == "TotalShoot")
            {
                return new List<string>();
            }
            return null;
        }
    }

    /// <summary>
    /// One countdown slot. totaltime holds the seconds the current timer was started with, and
    /// IsWork tells whether a countdown is running.
    /// </summary>
    public class CodeTimeState
    {
        public float totaltime;
        public System.Action onComplete;
        public System.Action<float> intervalEvent;
        public Framework_Timer _timer;

        public bool IsWork;

        /// <summary>
        /// Called by the timer at the end. The slot is marked idle and its timer dropped before
        /// onComplete, so the callback can start it again.
        /// </summary>
        public void OnComplete()
        {
            IsWork = false;
            _timer?.Cancel();
            _timer = null;
            onComplete?.Invoke();
        }

        /// <summary>
        /// obj is the elapsed time. The callback receives whole seconds left, floored and never
        /// below 0: a total of 180 and 12.6 elapsed give 167.
        /// </summary>
        public void IntervalEvent(float obj)
        {
            var nowtime = totaltime - obj;
            if (nowtime < 0) nowtime = 0;
            intervalEvent?.Invoke(Mathf.Floor(nowtime));
        }

        public void Reset()
        {
            totaltime = 0;
            onComplete = null;
            intervalEvent = null;

            IsWork = false;
            _timer?.Cancel();
            _timer = null;
        }
    }
}
