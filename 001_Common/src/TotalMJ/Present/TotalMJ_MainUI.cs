/*
 * Root UI controller for the mahjong scene. Awake finds the child camera. Start registers
 * listeners, and OnDestroy removes them. The play panel is created at most once: at start, when
 * the user is in the plaza, competing or reviewing, or later when a state change puts the user
 * into competing with a current room. Ask-failure events become toast events. Toasts from both the
 * mahjong and the common channel spawn a prefab under the camera that drifts upward and is
 * destroyed after 3.5 seconds.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using TotalMJ.Logic;
using GamePlaza.Logic;
using GamePlaza.Present;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    /// <summary>
    /// 游戏UI界面
    /// </summary>
    public class TotalMJ_MainUI : MonoBehaviour
    {
        /* ************************属性************************ */

        // 相机
        private Camera m_pcMainUICamera;

        // 临时记录
        private Rect m_sTempRect;

        // 消息监听是否添加
        private bool m_bIfListenerAdd;

        // 玩法界面
        private TotalMJ_PlayPanel m_pcPlayPanel;

        /* ************************function************************ */
        void Awake()
        {
            // Requires a child named UICamera that carries a Camera, because Find returns null
            // otherwise. Panels and toasts are parented to this camera.
            m_pcMainUICamera = transform.Find("UICamera").GetComponent<Camera>();
            m_pcPlayPanel = null;
            m_bIfListenerAdd = false;
        }

        void Start()
        {
            CheckAddGameEventListener();
            // Plaza, competing and competition review states all show the play panel. Any other
            // state shows nothing until a state change event arrives.
            if (SelfGameUser != null)
            {
                if (EUserState.eUserState_GamePlaza == SelfGameUser.GameUserState)
                {
                    CheckShowPlayPanel();
                }
                else if (EUserState.eUserState_Competiting == SelfGameUser.GameUserState || EUserState.eUserState_CompetitionReview == SelfGameUser.GameUserState)
                {
                    CheckShowPlayPanel();
                }
            }
        }

        // Update is called once per frame
        void Update()
        {
        
        }

        void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }
        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);

            CGameEvent.AddListener<ulong>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnMJGameEvent_GameRoomStateChange);

            //增加提示框消息
            CGameEvent.AddListener<int, int, string>((int)EMJEvent_CQMJ.eMJEvent_GCAskFail, OnMJGameEvent_GCAskFail);
            // The mahjong and common toast events share one handler, so either channel produces
            // the same toast.
            CGameEvent.AddListener<int, string>((int)EMJEvent_CQMJ.eMJEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            CGameEvent.AddListener<int, string>((int)ECommonEvent.eCommonEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            m_bIfListenerAdd = true;
        }

       
        
        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<ulong>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnMJGameEvent_GameRoomStateChange);
            CGameEvent.RemoveListener<int, string>((int)EMJEvent_CQMJ.eMJEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);
            CGameEvent.RemoveListener<int, string>((int)ECommonEvent.eCommonEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            CGameEvent.RemoveListener<int, int, string>((int)EMJEvent_CQMJ.eMJEvent_GCAskFail, OnMJGameEvent_GCAskFail);
            m_bIfListenerAdd = false;
        }

        public Common_GameHall CurGameHall
        {
            get
            {
                return Common_MainLogic.CurGameHall;
            }
        }

        public Common_GameRoom CurGameRoom
        {
            get
            {
                return Common_MainLogic.CurGameRoom;
            }
        }
        public Common_User SelfGameUser
        {
            get
            {
                return Common_MainLogic.SelfUser;
            }
        }

        #region MJ游戏处理

        private void OnMJGameEvent_GCAskFail(int n32AskProtocolID, int n32ErrorCode, string pszErrorMsg)
        {
            // Drops the protocol ID and forwards only the code and message to the mahjong toast
            // event. This object handles that event itself.
            CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_ShowToastPanel, n32ErrorCode, pszErrorMsg);
        }


        /// <summary>
        /// 监听房间状态改变
        /// </summary>
        /// <param name="un64GameRoomID"></param>
        void OnMJGameEvent_GameRoomStateChange(ulong un64GameRoomID)
        {

        }

        void OnMJGameEvent_GameUserDiscardMJPai(TotalMJ_GameSeat pcGameSeat, MJInfo_TotalMJ pcMJInfo)
        {
        }

        /// <summary>
        /// 检查显示玩法界面
        /// </summary>
        void CheckShowPlayPanel()
        {
            // At most one play panel is created per MainUI; once it is stored, later calls return
            // at once.
            if (null != m_pcPlayPanel)
            {
                return;
            }
            GameObject pcGameHallPanelPrefabObj = null;
            // The prefab is chosen by product ID. A product without a matching case leaves it
            // null, which leads to the warning below.
            if (Framework_Entry.ProductID == EProductID.eProductID_Common)
            {
                pcGameHallPanelPrefabObj = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_PlayPanel") as GameObject;
            }
            if (Framework_Entry.ProductID == EProductID.eProductID_CQMJ)
            {
                pcGameHallPanelPrefabObj = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_PlayPanel_CQMJ") as GameObject;
            }
            if (Framework_Entry.ProductID == EProductID.eProductID_HBMJ)
            {
                pcGameHallPanelPrefabObj = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_PlayPanel_HBMJ") as GameObject;
            }
            if (null == pcGameHallPanelPrefabObj)
            {
                Debug.LogWarning("MJ_MainUI.CheckShowGameHallPanel() can not find MJ_GameHallPanel.");
                return;
            }
            // Instantiated under the UI camera and then stretched. Zero offsets put the
            // RectTransform's edges on its anchors, with unit scale and zero rotation.
            GameObject pcPlayPanelPrefabObj = GameObject.Instantiate<GameObject>(pcGameHallPanelPrefabObj, m_pcMainUICamera.transform);
            pcPlayPanelPrefabObj.transform.localScale = Vector3.one;
            pcPlayPanelPrefabObj.transform.localPosition = GamePlaza_ConstDefine.s_DefaultUIPanelPos;
            RectTransform pcPlayPanelPrefabRectTransform = pcPlayPanelPrefabObj.GetComponent<RectTransform>();
            pcPlayPanelPrefabRectTransform.offsetMax = new Vector2(0.0f, 0.0f);
            pcPlayPanelPrefabRectTransform.offsetMin = new Vector2(0.0f, 0.0f);
            pcPlayPanelPrefabRectTransform.transform.localRotation = Quaternion.Euler(Vector3.zero);
            // Storing the component is what makes later calls return early.
            m_pcPlayPanel = pcPlayPanelPrefabObj.AddComponent<TotalMJ_PlayPanel>();
        }

        #endregion

        /// <summary>
        ///  监听游戏玩家状态改变
        /// </summary>
        void OnGameEvent_GameUserStateChange()
        {

            if (SelfGameUser == null)
            {
                return;
            }

            // Here only the competing state with a current room opens the panel. A change back to
            // the plaza does nothing.
            if (EUserState.eUserState_GamePlaza != SelfGameUser.GameUserState)
            {
                if(Common_MainLogic.CurGameRoom != null)
                if (EUserState.eUserState_Competiting == SelfGameUser.GameUserState)
                {
                    CheckShowPlayPanel();
                }
            }
        }

        void OnGameEvent_ShowToastPanel(int n32ErrorCode, string pszMsg)
        {
            // Without the camera there is no parent, so the toast is skipped.
            if (null == m_pcMainUICamera)
            {
                return;
            }
            GameObject pcToastPanelPrefabObj = GameObject.Instantiate<GameObject>(Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_ToastPanel") as GameObject);
            // A null message keeps the prefab's own Content text. The error code is never shown.
            if (null != pszMsg)
            {
                pcToastPanelPrefabObj.transform.Find("Content").GetComponent<Text>().text = pszMsg;
            }
            pcToastPanelPrefabObj.transform.SetParent(m_pcMainUICamera.transform);
            Vector3 sZoom = Vector3.zero;
            sZoom.z = 1000;
            pcToastPanelPrefabObj.transform.localPosition = sZoom;
            pcToastPanelPrefabObj.transform.localScale = Vector3.one;
            pcToastPanelPrefabObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            // As the last sibling it is drawn after its earlier siblings under the camera.
            pcToastPanelPrefabObj.transform.SetAsLastSibling();
            // After a 0.5 second delay the toast moves up 1000 local units over 3 seconds. Destroy
            // at 3.5 seconds coincides with the end of that tween.
            pcToastPanelPrefabObj.transform.DOLocalMoveY(pcToastPanelPrefabObj.transform.localPosition.y + 1000, 3).SetDelay(0.5f);

            GameObject.Destroy(pcToastPanelPrefabObj, 3.5f);
         

        }

    }
}
