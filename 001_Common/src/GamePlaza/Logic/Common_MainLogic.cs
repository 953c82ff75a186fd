/*
 * Sets up the game plaza's runtime pieces: a room-template reader, plaza constants, a game-name
 * mapping, a seat base class, and GamePlaza_MainLogic, a singleton MonoBehaviour built on
 * Common_MainLogic. InitMainLogic creates a GameObject. Its component's Awake claims the
 * singleton, keeps the object across scene loads, starts the heartbeat and adds the channel SDK
 * components when channels are on. Start adds the event blocker and subscribes the handlers, and
 * OnDestroy removes them. Each Update drains the shared WebSocket event queue, then turns Escape
 * presses into a sign-out state that is broadcast once per change.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using UnityEngine;
using Framework;
using Common.Logic;
using Common.Present;
using UnityEngine.Networking;
using LitJson;

namespace GamePlaza.Logic
{
    /// <summary>
    /// Room template data. type and eGameKindID are not filled by GetMoudleKind.
    /// </summary>
    public class MoudleKind
    {
        public uint templateId;
        public ERoomKindID eRoomKindId;
        public string infoMap;        
        public string type;
        public uint un32BaseAsset;
        public uint un32Maxmultiple;        
        public EGameKindID eGameKindID;
        

        /// <summary>
        /// Reads fields in this fixed order and returns the same instance, so one object can be
        /// reused and refilled.
        /// </summary>
        public MoudleKind GetMoudleKind(CMsg pcMsg)
        {
            templateId = pcMsg.GetUInt32();
            eRoomKindId = (ERoomKindID)pcMsg.GetUInt32();
            uint un32StringSize = pcMsg.GetUInt32();
            // The string is read with the length prefix read just before it.
            infoMap = pcMsg.GetString(un32StringSize); 
            un32BaseAsset = pcMsg.GetUInt32();
            un32Maxmultiple = pcMsg.GetUInt32();
            return this;
        }
        
       
    }

    //游戏广场相关常量定义
    public class GamePlaza_ConstDefine
    {
        //GS内消息ID基值（根据GC与GS通讯约定，网关加100000以确定GS内消息ID）
        public const int c_n32GSMsgIDBegin = 100000;

        //一个GS的游戏房间上限
        public static int s_n32MaxGameRoomNumInGS = 10000;

        public static float f_GameHeartBeatSecond = 0.2f;

        public static Vector3 s_DefaultUIPanelPos = new Vector3(0, 0, 1000);

        public static int s_DefaultGuestMerchent = 0;
    }
    public class SGamePlaza_CommonDefine
    {
        /// <summary>
        /// Exact, case-sensitive match: "Fishing3D" maps to eGameKindID_Fishing3D, while
        /// "fishing3d" or any unlisted name falls through to eGameKindID_None.
        /// </summary>
        public static EGameKindID GetGameKindIDByGameModelName(string pszName)
        {
            if ("ATT" == pszName)
                return EGameKindID.eGameKindID_ATT;
            else if ("Fishing3D" == pszName)
                return EGameKindID.eGameKindID_Fishing3D;
            else if ("NewJLXB" == pszName)
                return EGameKindID.eGameKindID_NewJLXB;
            else if ("SHZ" == pszName)
                return EGameKindID.eGameKindID_SHZ;
            else if ("Egypt" == pszName)
                return EGameKindID.eGameKindID_Egypt;
            else if ("LuckyFruit" == pszName)
                return EGameKindID.eGameKindID_LuckyFruit;
            else if ("PIGSY" == pszName)
                return EGameKindID.eGameKindID_PigSy;
            else if ("FruitsLaBa" == pszName)
                return EGameKindID.eGameKindID_FruitsLaBa;
            else if ("TKZS" == pszName)
                return EGameKindID.eGameKindID_TKZS;
            else if ("RayLuckyFruit" == pszName)
                return EGameKindID.eGameKindID_RayLuckyFruit;
            return EGameKindID.eGameKindID_None;
        }
        public static string GetGameModelNameByGameKindID(EGameKindID eGameKindID)
        {
            // Only ATT has a reverse mapping here; every other kind returns null.
            if (EGameKindID.eGameKindID_ATT == eGameKindID)
                return "ATT";
            return null;
        }
    }

    //玩家游戏座位基类
    public abstract class GamePlaza_GameSeat
    {
        //需要从网络协议同步过来的数据
        internal uint m_un32GameSeatID;									//座位ID
        internal uint m_un32GameUserID;                                 //玩家ID

        //GC玩家数据（逻辑数据信息）
        internal Common_User m_pcGameUser;

        /// <summary>
        /// Separate from m_pcGameUser so a seat can keep its previous occupant after the current
        /// one changes.
        /// </summary>
        internal Common_User m_pcLastGameUser;
        private bool m_bIfGameUserConnected = false;

        /// <summary>
        /// Only the IDs are zeroed; both user references start null and the connected flag starts
        /// false.
        /// </summary>
        public GamePlaza_GameSeat()
        {
            m_un32GameSeatID = 0;
            m_un32GameUserID = 0;
        }

        public bool IfGameUserConnected { get { return m_bIfGameUserConnected; } set { m_bIfGameUserConnected = value; } }
        public uint GameSeatID { get { return m_un32GameSeatID; } set { m_un32GameSeatID = value; } }
        public uint GameUserID { get { return m_un32GameUserID; } set { m_un32GameUserID = value; } }
        public Common_User GameUser { get { return m_pcGameUser; } set { m_pcGameUser = value; } }
        public Common_User LastGameUser { get { return m_pcLastGameUser; } set { m_pcLastGameUser = value; } }
    }
    /// <summary>
    /// Scene-persistent plaza controller; only the first instance survives Awake.
    /// </summary>
    public class GamePlaza_MainLogic : Common_MainLogic
    {

        //当前版本，游戏广场版本
        private static EGameKindID s_eThisGameType = EGameKindID.eGameKindID_GamePlaza;
        /// <summary>
        /// Reset to 0 in Start.
        /// </summary>
        private float m_fUpdateInterval;

        private float m_fApplicationPauseTime;
        /// <summary>
        /// Null until the first Awake runs; a later instance sees it set and destroys itself.
        /// </summary>
        private static GamePlaza_MainLogic s_pcInstance = null;

        //存储的实名认证任务ID
        private uint m_pcRealNameTaskID;
        private TreasureInfo m_pcTreasureInfo;
        public uint RealNameTaskID
        {
            get { return m_pcRealNameTaskID; }
            set { m_pcRealNameTaskID = value; }
        }
        public TreasureInfo pcTreasureInfo
        {
            get { return m_pcTreasureInfo; }
            set { m_pcTreasureInfo = value; }
        }
        //当前金币房kinid
        private GoldRoomType m_pcCurGoldRoom;
        /// <summary>
        /// Stored for other code to read; nothing in this class changes it beyond the setter.
        /// </summary>
        public GoldRoomType CurGoldRoom
        {
            get => m_pcCurGoldRoom;
            set => m_pcCurGoldRoom = value;
        }
        //分享信息相关
        LitJson.JsonData m_pcJsonData;
        /// <summary>
        /// Filled by OnGameEvent_GetShareInfo; null until that event arrives.
        /// </summary>
        public LitJson.JsonData pcJsonData { get { return m_pcJsonData; } }
        //是否刚进游戏进行唤醒解析
        private bool m_bIfAnalysisWakeupString;
        public bool IfAnalysisWakeupString { get => m_bIfAnalysisWakeupString; set => m_bIfAnalysisWakeupString = value; }

        //是否可以显示签到界面
        bool m_IfCanShowSignPanel;
        public bool IfCanShowSignPanel { get => m_IfCanShowSignPanel; set => m_IfCanShowSignPanel = value; }

        //是否可以弹出转轮盘界面
        bool m_IfCanShowWheelOfFortunePanel;
        public bool IfCanShowWheelOfFortunePanel { get => m_IfCanShowWheelOfFortunePanel; set => m_IfCanShowWheelOfFortunePanel = value; }
        //金币房信息
        Dictionary<uint, CGoldRoomKindInfo> m_pcGoldRoomKindInfoDic;

        private bool isConnected;
        /// <summary>
        /// Escape double-press state. m_bIsTiming is true while a first press waits for a second
        /// one.
        /// </summary>
        private bool m_bIsTiming;
        /// <summary>
        /// Holds the Time.time of the first Escape press, with 0 meaning no press is pending.
        /// </summary>
        private float m_CountDown;
        /// <summary>
        /// Last sign-out state seen. DetectionSignOutState compares it with the inherited
        /// GameSignOutState and acts only on a change.
        /// </summary>
        private EGameSignOutState m_eGameSignOutState;

        public Dictionary<uint, CGoldRoomKindInfo> GetGoldRoomKindInfoDic()
        {
            return m_pcGoldRoomKindInfoDic;
        }
        public static GamePlaza_MainLogic Instance
        {
            get
            {
                return s_pcInstance;
            }
        }

        //初始化游戏广场内部相关内容
        public static int InitMainLogic(ILRuntime.Runtime.Enviorment.AppDomain pcAppDomain)
        {
            // AddComponent runs the component's Awake at once, so Instance is set by the time this
            // returns 0.
            GameObject pcGO = new GameObject();
            pcGO.name = "GamePlaza_MainLogic";
            pcGO.AddComponent<GamePlaza_MainLogic>();

            return 0;
        }

        /// <summary>
        /// Returns the input plus 4, e.g. 5 gives 9.
        /// </summary>
        static int TestAdd(int n32BaseInt)
        {
            n32BaseInt += 1;
            n32BaseInt += 2;
            return (n32BaseInt + 1);
        }


        protected void Awake()
        {
            // A second instance removes its own GameObject and returns before base.Awake, leaving
            // the existing singleton untouched.
            if (null != Instance)
            {
                UnityEngine.Object.Destroy(gameObject);
                return;
            }

            s_pcInstance = this;
            base.Awake();
            // The WeChat app-ID request is sent only when WeChat is reported installed.
            if (GameFramework_ECCMgr.IfWeiXinInstalled())
            {
                PostToHttp_GetWxAppIDAndReg();
            }
            m_bIsTiming = false;
            m_CountDown = 0f;
            // 金币房信息列表
            m_pcGoldRoomKindInfoDic = new Dictionary<uint, CGoldRoomKindInfo>();


            // The object survives scene loads, so the subscriptions made in Start last for the
            // whole session.
            DontDestroyOnLoad(gameObject);
             StartHeartBeat();
	        //初始化渠道服代码
            if (Framework_Entry.Instance.m_bIfOpenChannel)
            {
                // Get-or-add keeps one QuickSDK manager and one QuickSDKEventHandle on this
                // object. Adding the manager runs its Awake, which sets
                // GamePlaza_QuickSdkMgr.Instance for the payment handler.
                GamePlaza_QuickSdkMgr pcQuicksdkMgr = gameObject.GetComponent<GamePlaza_QuickSdkMgr>();
                if (Framework_Entry.Instance.m_bIfOpenChannel && pcQuicksdkMgr == null)
                    pcQuicksdkMgr = gameObject.AddComponent<GamePlaza_QuickSdkMgr>();
                if (GetComponent<QuickSDKEventHandle>() == null)
                    gameObject.AddComponent<QuickSDKEventHandle>();
            }
        }

        protected void Start()
        {
            m_fUpdateInterval = 0;
            base.Start();
            // Added if missing, because CheckHandleIOEvent queries Common_EventBlockerMgr.Instance
            // every frame.
            if (null == gameObject.GetComponent<Common_EventBlockerMgr>())
            {
                gameObject.AddComponent<Common_EventBlockerMgr>();
            }


            // Subscriptions happen in Start and are undone in OnDestroy.
            AddEventListener();
        }
        
        private void OnGameEvent_GetShareInfo(CGameEventDataBase cData)
        {
            // The cast expects the share event to carry JsonData; any other payload type throws
            // here.
            CGameEventData<JsonData> Data = (CGameEventData<JsonData>)cData;
            m_pcJsonData = Data.value;
        }

        
        private void OnGameEvent_HttpReturnPayID(CGameEventDataBase cData)
        {

            // The "Quick" channel pays through the Quick SDK manager using the record pay ID as
            // the order ID. Any other channel passes only the required amount and that ID.
            CGameEventData_PayIDShopItem Data = (CGameEventData_PayIDShopItem)cData;
            //支付参数增加渠道证号
            if (Data.Qudao == "Quick")
                GamePlaza_QuickSdkMgr.Instance.PayQuickSDK(Data.ShopItemInfo, SelfUser, Data.RecordPayID.ToString());
            else
                GameFramework_ECCMgr.OtherQudaoPay(Data.ShopItemInfo.n32MoneyRequire, Data.RecordPayID.ToString());

        }
        public override EGameKindID GetModelGameKindID()
        {
            return s_eThisGameType;
        }

        /// <summary>
        /// Listeners are removed after the base teardown.
        /// </summary>
        void OnDestroy()
        {
            base.OnDestroy();
            RemoveEventListener();
        }

        /// <summary>
        /// Six subscriptions. Each has a matching removal in RemoveEventListener, so the two lists
        /// must stay in step or a destroyed instance keeps receiving events.
        /// </summary>
        void AddEventListener()
        {
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_GetShareInfo, OnGameEvent_GetShareInfo);
            CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_WX_LOGIN_RET, OnGameFrameworkEvent_OnWXLoginRet);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_HttpReturnPayID, OnGameEvent_HttpReturnPayID);
            CGameEvent.AddListener<float, float>((int)ECommonEvent.eCommonEvent_GameClientLocationInfo, OnGameEvent_LocationInfo);
            Framework.Framework_Event.AddListener(EFrameworkEventDefine.Framework_EventDefine_ApplicationPause, OnFrameworkEvent_ApplicationPause);
            CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_WX_SHARE_RET, OnGameFrameworkEvent_OnWXShareRet);
        }

        void RemoveEventListener()
        {
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_GetShareInfo, OnGameEvent_GetShareInfo);
            CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_WX_LOGIN_RET, OnGameFrameworkEvent_OnWXLoginRet);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_HttpReturnPayID, OnGameEvent_HttpReturnPayID);
            CGameEvent.RemoveListener<float, float>((int)ECommonEvent.eCommonEvent_GameClientLocationInfo, OnGameEvent_LocationInfo);
            Framework.Framework_Event.RemoveListener(EFrameworkEventDefine.Framework_EventDefine_ApplicationPause, OnFrameworkEvent_ApplicationPause);
            CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_WX_SHARE_RET, OnGameFrameworkEvent_OnWXShareRet);
        }

        //上报定位坐标
        private void OnGameEvent_LocationInfo(float fLongitude, float fLatitude)
        {
            Debug.Log("上报定位坐标->fLongitude:" + fLongitude + "fLatitude:" + fLatitude);
            // Nothing is reported before a self user exists.
            if (SelfUser == null)
                return;
            // The position is reported whenever a user exists, but it is stored on the user only
            // after the login-info state.
            OnUIAsk_ReportGCPosition(fLongitude, fLatitude);
            if (SelfUser.GameUserState > EUserState.eUserState_Login_GetInfo)
            {
                SelfUser.Longitude = fLongitude;
                SelfUser.Latitude = fLatitude;
            }
        }

        void OnGameFrameworkEvent_OnWXLoginRet(string pszMsg)
        {
            Debug.Log("OnGameFrameworkEvent_OnWXLoginRet() msg:" + pszMsg);
            // The payload must be JSON with a "code" field. That code is used to log in now and is
            // saved under "WeiXinCode" so the reconnect path in CheckHandleIOEvent can log in
            // again with it.
            JsonData jd = JsonMapper.ToObject(pszMsg);
            string weixinCode = ((JsonData)jd["code"]).ToString();
            OnUIAsk_AskThirdLogin_WeiXin(weixinCode);
            Framework.Framework_CUtils.SavePlayerPrefs("WeiXinCode", weixinCode);
        }
        private void OnFrameworkEvent_ApplicationPause(CFrameworkEventDataBase cRawData)
        {
            CFrameworkBoolData boolData = (CFrameworkBoolData)cRawData;
            EGameKindID eGameKindID = GetModelGameKindID();
            if (eGameKindID != EGameKindID.eGameKindID_GamePlaza)
                return;
            // Runs only when the pause flag is false. It reconnects only if the socket is down and
            // the user has reached the login-info state, and it resets the attempt count first.
            if (boolData.data == false)
            {
                if (IfSocketConnected() || SelfUser.m_eGameUserState < EUserState.eUserState_Login_GetInfo)
                    return;
                // 断线重连
                ResetConnectioTimes();
                TryReconnect();
            }
        }
        void Update()
        {
            
            // Order matters: key input in EixtDetection sets GameSignOutState before
            // DetectionSignOutState reads it, so a press is broadcast in the same frame.
            base.Update();
	        //检测事件处理队列是否有消息待处理	        
            CheckHandleIOEvent();
            
            //退出游戏
            EixtDetection();
            DetectionSignOutState();
        }

        /// <summary>
        /// 判断游戏应该进入的状态
        /// </summary>
        private void DetectionSignOutState()
        {
            // Both the waiting and exit states broadcast once, with false and true, then reset
            // both fields to running, so the next press is seen as a new change.
            if (GameSignOutState == m_eGameSignOutState)
                return;
            m_eGameSignOutState = GameSignOutState;

            switch (m_eGameSignOutState)
            {
                case EGameSignOutState.eGameSignOutState_WaitForExitState:
                    CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape,false);
                    m_eGameSignOutState = EGameSignOutState.eGameSignOutState_RunningState;
                    GameSignOutState = EGameSignOutState.eGameSignOutState_RunningState;
                    break;
                case EGameSignOutState.eGameSignOutState_ExitState:
                    Debug.Log("quit Game from GamePlaza_MainLogic  --> 363.");
                    CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, true);
                    GameSignOutState = EGameSignOutState.eGameSignOutState_RunningState;
                    m_eGameSignOutState = EGameSignOutState.eGameSignOutState_RunningState;
                    break;
                case EGameSignOutState.eGameSignOutState_RunningState:
                    break;
            }
        }
        /// <summary>
        /// 关闭游戏的检测
        /// 第一次按下退出键后1.5秒内再次按下则退出游戏
        /// </summary>
        private void EixtDetection()
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                Debug.Log(" EixtDetection        Escape ->   ssssssssssssssss");
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Debug.Log("GameFrameworkEntry  -> EixtDetection() ->按下退出键");
                // The first press records the time and enters the waiting state. Any press while
                // m_CountDown is nonzero requests exit.
                if (m_CountDown == 0)
                {
                    m_CountDown = Time.time;
                    m_bIsTiming = true;
                    GameSignOutState = EGameSignOutState.eGameSignOutState_WaitForExitState;
                    Debug.Log("GameFrameworkEntry  -> EixtDetection() ->第一次按下退出键");
                }
                else
                {
                    GameSignOutState = EGameSignOutState.eGameSignOutState_ExitState;
                    Debug.Log("GameFrameworkEntry  -> EixtDetection() ->  退出游戏了哟");
                }
            }

            // The window closes after 1.5 s. A first press at 10.0 and a second at 11.2 exits; a
            // second at 11.6 counts as a new first press, because the window was cleared on the
            // first frame after 11.5.
            if (m_bIsTiming && (Time.time - m_CountDown) > 1.5f)
            {
                //进行倒计时
                m_CountDown = 0;
                m_bIsTiming = false;
            }
        }
        
        /// <summary>
        /// // 处理事件队列
        /// </summary>
        void CheckHandleIOEvent(bool bIfHandleAllEvent = false)
        {
            // Only the plaza kind drains the queue here.
            EGameKindID eGameKindID = GetModelGameKindID();
            if (eGameKindID != EGameKindID.eGameKindID_GamePlaza)
                return;

            if (null == WebSocketEventQueue || 0 >= WebSocketEventQueue.Count)
                return;

            // Pending event blockers hold the whole queue until they clear.
            if (0 < Common_EventBlockerMgr.Instance.GetEventBlockerNum())
                return;
            Common.Logic.CWebSocketEvent pEvent = null;
            if (0 < Common_EventBlockerMgr.Instance.GetEventBlockerNum())
                return;
            bool bIfDequeue = false;
            
            bIfDequeue = WebSocketEventQueue.TryDequeue(out pEvent);

            // While disconnected the loop drains every queued event this frame. Otherwise it stops
            // after the fourth event: the counter reaches 4 and the 3 >= n32HandleNum test fails.
            if (false == IfSocketConnected())
                bIfHandleAllEvent = true;

            int n32HandleNum = 0;
            while (bIfDequeue)
            {
                // Each handled event is counted on the connector when one exists.
                if (null != SocketConnector)
                    SocketConnector.AddHandleEventNum();
                if (pEvent.eEventId == EWebSocketEventId.eWebSocketEventId_Open)
                {
                    // A successful open closes the network tips and message boxes shown while the
                    // connection was down.
                    Common_TipsMgr.Instance.CloseStaticTips();
                    Common_TipsMgr.Instance.CloseMsgBoxByType(MsgBoxType.NetWorkMsg);
                    // A successful open clears the retry counter and reconnection timer. If login
                    // data is cached it is re-sent; otherwise the user logs in again by platform,
                    // and users not yet logged in fall through to the out-of-flow broadcast.
                    Common_MainLogic.m_bConnectTimes = 0;
                    Common_TimerMgr.Instance.StopTimerEventFromEventType(ETimerType.eTimerType_SocketConnection);
                    if (null != Common_MainLogic.m_cLoginData)
                    {
                        PostMsgToServer(Common_MainLogic.m_cLoginData);
                    }
                    else if (SelfUser.GameUserState >= EUserState.eUserState_Login_GetInfo)
                    {
                        // Username and guest logins resend only with a non-empty name and
                        // password, together with the merchant ID stored in PlayerPrefs.
                        if ((EGameUserLoginPlatform.eGameUserLoginPlatform_UserName == SelfUser.GameUserLoginPlatform || EGameUserLoginPlatform.eGameUserLoginPlatform_Guest == SelfUser.GameUserLoginPlatform) && SelfUser.GameUserName.Length > 0 && SelfUser.GameUserPwd.Length > 0)
                        {
                            PostMsgToCS_AskLogin(SelfUser.GameUserName, SelfUser.GameUserPwd, PlayerPrefs.GetInt("MerchantID"), (int)Framework_Entry.ProductID);
                        }
                        else if (EGameUserLoginPlatform.eGameUserLoginPlatform_WeiXin == SelfUser.GameUserLoginPlatform && SelfUser.WeiXinID!="" && SelfUser.VerifyCode!=0)
                        {
                            Debug.LogError("断线重连微信登录 ");
                            string weixinCode = Framework_CUtils.ReadPlayerPrefs("WeiXinCode", "");
                            if (weixinCode.Length > 0)
                            {
                                OnUIAsk_AskThirdLogin_WeiXin(weixinCode);
                            }

                        }

                    }
                    else
                    {
                        // 重连
                        Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_OpenSocketConnectedOutNormalFlow, null);
                    }
                }
                else if (EWebSocketEventId.eWebSocketEventId_Msg == pEvent.eEventId)
                {
                    SocketHandler_Msg(pEvent);
                }
                else if (EWebSocketEventId.eWebSocketEventId_Close == pEvent.eEventId)
                {
                    // Only users past the waiting-for-login state get the disconnect box.
                    // Confirming it clears the UI, resets the switch-account flag and returns the
                    // user to waiting-for-login.
                    if (SelfUser.GameUserState> EUserState.eUserState_WaitingForLogin )
                    {
                        Common_TipsMgr.Instance.ShowMsgBox("提示", "服务器已断开连接，请重新登录", EMsgBoxStyle.eMsgBoxStyle_OneBtn, (isTrue) => {
                            Common_UIMgr.Instance.Clear();
                            Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
                            Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
                        }, "确 定");
                        
                    }

                }
                else if (EWebSocketEventId.eWebSocketEventId_Error == pEvent.eEventId)
                {
                    // Errors start a reconnect; plain closes do not.
                    TryReconnect();
                }
                n32HandleNum++;
                // 点击ui引起的网络请求，需要断开网络连接，切换场景（eventblocker会跨场景，阻碍了ui操作），此处跳出循环，保证进入下一个场景前一次响应，不错过相应结果
                if (0 < Common_EventBlockerMgr.Instance.GetEventBlockerNum())
                {
                    bIfDequeue = false;
                }
                else if (bIfHandleAllEvent)
                {
                    bIfDequeue = WebSocketEventQueue.TryDequeue(out pEvent);
                }
                else if (3 >= n32HandleNum)
                {
                    bIfDequeue = WebSocketEventQueue.TryDequeue(out pEvent);
                }
                else
                {
                    bIfDequeue =false;
                }
            }
        }

        private void OnGameFrameworkEvent_OnWXShareRet(string pszMsg)
        {
            Debug.Log("OnGameFrameworkEvent_OnWXShareRet() msg:" + pszMsg);
            GotShareAward();
        }

        /// <summary>
        /// The award goes out only when "sharetime" exists and is at least 4 behind the current
        /// CTools.GetClientLocalSec value, and the stored "lastsharetime" day of month differs from
        /// today or is absent. With a last share on day 14, another share on day 14 sends nothing
        /// and one on day 15 sends.
        /// </summary>
        public void GotShareAward()
        {
            int _int = (int)CTools.GetClientLocalSec();
            DateTime dateTime = System.DateTime.Today;
            bool IfSend = false;
            if (PlayerPrefs.HasKey("sharetime") && _int - PlayerPrefs.GetInt("sharetime") >= 4)
            {
                if (PlayerPrefs.HasKey("lastsharetime"))
                {
                    if (dateTime.Day != PlayerPrefs.GetInt("lastsharetime"))
                    {
                        PlayerPrefs.DeleteKey("lastsharetime");
                        IfSend = true;
                    }
                }
                else
                {
                    IfSend = true;
                }
            }
            if (IfSend)
            {
                OnUIAsk_AskShareGame();
                OnUIAsk_AskGotTaskAward(10009001u);
                // Deleting "sharetime" stops a repeated callback from paying out again, and
                // storing today's day blocks further awards until the day of month changes.
                PlayerPrefs.DeleteKey("sharetime");
                PlayerPrefs.SetInt("lastsharetime", dateTime.Day);
                Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_SharePanel);
            }
        }

        private void ShowErrorInfo(string szContent)
        {
            // One-button box with no callback.
            Common_TipsMgr.Instance.ShowMsgBox("提示",szContent,EMsgBoxStyle.eMsgBoxStyle_OneBtn,null, "确 定");
        }

        //绑定系统消息监听回调

        public override void AddHandlerMsgListener()
        {
        }


        public override void RemoveHandlerMsgListener()
        {
        }

        /// <summary>
        /// Message layout is a count, then for each notice an int32 length and title followed by an
        /// int32 length and text. The stored list is cleared first so it mirrors this message only,
        /// and the list event is broadcast even when the count is 0.
        /// </summary>
        void BroadcastNotices(CMsg msg)
        {
            uint cnt = msg.GetUInt32();
            GamePlaza_NoticeInfo.ClearData();
            for (int i = 0; i < cnt; ++i)
            {
                GamePlaza_NoticeInfo info = new GamePlaza_NoticeInfo();
                uint titleLen = (uint)msg.GetInt32();
                info.Title = msg.GetString(titleLen);

                uint infoLen = (uint)msg.GetInt32();
                info.Info = msg.GetString(infoLen);

                GamePlaza_NoticeInfo.AddNoticeInfo(info);
            }
            Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_NoticeList, null);

        }

        void BroadcastNoticeHorse(CMsg msg)
        {
            // Layout is a news type, then an int32 length and the content; both are passed on in
            // one BroadCasterData.
            EnumNewsType typeID = (EnumNewsType)msg.GetInt32();
      
            uint contentLen = (uint)msg.GetInt32();
            string str = msg.GetString(contentLen);
            Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_NoticeHorse, new BroadCasterData(typeID, str));
        }

    }
}
