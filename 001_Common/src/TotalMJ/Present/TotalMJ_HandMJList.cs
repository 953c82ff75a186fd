/*
 * Drives the local player's hand tiles. Each frame, CheckTouch raycasts from the cached UI camera
 * on a mouse press and remembers the tile that was hit. It also records the press position. On
 * release it assigns null to CurTouchedMJPai, whose setter then exchanges, discards or selects the
 * tile. Select events from the logic raise or lower the matching child tile and mark tiles with
 * the same card ID in the shown and discarded lists of seats 1 to 4. The static selectMjRealID and
 * m_IfMjOut carry that state between calls. Listeners are added once in Start and removed in
 * OnDestroy, guarded by a flag.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using TotalMJ.Logic;
using GamePlaza.Logic;
using GamePlaza.Present;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    /// <summary>
    /// 手牌麻将列表类
    /// </summary>
    public class TotalMJ_HandMJList : MonoBehaviour
    {
        /// <summary>
        /// Tile held during the current press. It stays set until the button is released, and then
        /// the setter runs the release logic.
        /// </summary>
        private TotalMJ_MJPai m_pcCurTouchedMJPai;

        //选中的麻将牌位置
        private Vector3 m_sSelectedMousePos;
        private Vector3 m_sTmpeMousePos;
        private Vector3 m_sTmpeMousePos_1;
        //移动的麻将牌位置
        private Vector3 m_sMJMovePos;

        //当前选中的麻将牌ID
        public static int selectMjRealID;

        /// <summary>
        /// While true, the next select event leaves the tile's height and the markers unchanged.
        /// OnMJEvent_SelectMJPai clears it after every event, so the suppression lasts for one
        /// event only. It is static, so it is shared by all instances.
        /// </summary>
        public static bool m_IfMjOut = false;

        /// <summary>
        /// Guard so that Add and Remove run their listener changes once each, no matter how often
        /// they are called.
        /// </summary>
        private bool m_bGameEventListenerAdded;

        private float m_fUpYPos = 4.155737f;
        private float m_fStandYPos = 2.856699f;

        void Awake()
        {
            m_bGameEventListenerAdded = false;
            m_sSelectedMousePos = Vector3.zero;
            m_sMJMovePos = Vector3.zero;
            m_sTmpeMousePos = Vector3.zero;
            m_sTmpeMousePos_1 = Vector3.zero;
            m_pcAudioSource = transform.GetComponent<AudioSource>();
            // Raycasts use the last entry of the cached camera array as the UI camera. Because the
            // array is cached on first read, cameras enabled later are never considered.
            UICamera = SceneAllCameras[SceneAllCameras.Length - 1];
        }

        TotalMJ_GameSeat SelfGameSeat
        {
            get
            {
                // Looked up again on every read when both room and user exist. Otherwise the last
                // cached seat is returned, which may be null.
                if (CurGameRoom != null && SelfGameUser != null)
                {
                    pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                }
                return pcSelfGameSeat;
            }
        }

        // Use this for initialization
        void Start()
        {
            // Registers listeners first and then applies the exchange tip in case the room is
            // already in the exchange phase. The click-to-discard preference defaults to false.
            CheckAddGameEventListener();
            CheckHuanShanZhangTips();
            m_bIfClickOutCard = Framework_CUtils.ReadPlayerPrefs("OutCardEnabled",false);

        }


        /// <summary>
        /// 获取当前场景所有相机
        /// </summary>
        Camera[] SceneAllCameras
        {
            get 
            {
                if (m_pcSceneAllCameras == null)
                {
                    // Camera.allCameras lists the enabled cameras at the moment of this first
                    // read.
                    m_pcSceneAllCameras = UnityEngine.Camera.allCameras;
                }
                return m_pcSceneAllCameras;
            }
        }
        Camera[] m_pcSceneAllCameras;

        // Update is called once per frame
        void Update()
        {
            //触屏监听
            CheckTouch();
        }

        void FixedUpdate()
        {

        }

        void OnDestroy()
        {
            // Removes the listeners so the event system keeps no delegates that point at a
            // destroyed component.
            CheckRemoveGameEventListener();
        }
        void CheckAddGameEventListener()
        {
            if (m_bGameEventListenerAdded)
            {
                return;
            }
            //选择麻将事件
            CGameEvent.AddListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_SelectMJPai, OnMJEvent_SelectMJPai);
            //提醒换三张事件
            CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_HuanShanZhangTips, OnMJEvent_HuanShanZhangTips);
            //通知玩家显示听牌标志事件
            CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_TingPaiList, OnMJEvent_TingPaiFlag);
            // This event has no payload; it only triggers a reload of the click-to-discard
            // preference.
            CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_OutClickOutCard, OnMJEvent_OutClickOutCard);
            m_bGameEventListenerAdded = true;
        }

        void CheckRemoveGameEventListener()
        {
            if (!m_bGameEventListenerAdded)
            {
                return;
            }
            //通知玩家显示听牌标志事件
            CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_TingPaiList, OnMJEvent_TingPaiFlag);
            //提醒换三张事件
            CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_HuanShanZhangTips, OnMJEvent_HuanShanZhangTips);
            //选择麻将事件
            CGameEvent.RemoveListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_SelectMJPai, OnMJEvent_SelectMJPai);
            CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_OutClickOutCard, OnMJEvent_OutClickOutCard);
            m_bGameEventListenerAdded = false;
        }

        bool m_bIfClickOutCard;
        /// <summary>
        /// 点击开关出牌
        /// </summary>
        void OnMJEvent_OutClickOutCard()
        {
            // Reads the same preference key as Start, so a change to the setting takes effect
            // without recreating the hand list.
            m_bIfClickOutCard = Framework_CUtils.ReadPlayerPrefs("OutCardEnabled", false);
        }

        /// <summary>
        /// 通知玩家显示听牌标志
        /// </summary>
        /// <param name="pcTingPaiGameSeat"></param>
        void OnMJEvent_TingPaiFlag(TotalMJ_GameSeat pcTingPaiGameSeat)
        {
            // Only the local player's seat is handled; events for any other seat are ignored.
            if (SelfGameSeat == null || SelfGameSeat != pcTingPaiGameSeat)
            {
                return;
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                TotalMJ_MJPai pcMjPai = transform.GetChild(i).GetComponent<TotalMJ_MJPai>();
                if (pcMjPai != null)
                {
                    //停止定时结束听牌状态不显示
                    if (SelfGameSeat.IfTingPai)
                    {
                        // When the seat is already ting, each tile's IfCouldTingPai is cleared
                        // before CheckShowTingPaiFlag runs.
                        pcMjPai.MJPaiInfo.IfCouldTingPai = false;
                    }
                    //听牌状态结束后不显示（此状态代表做小字，暗杠，胡，点杠）
                    if (SelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                    {
                        // Any seat state other than waiting for the user's operation also clears
                        // the flag.
                        pcMjPai.MJPaiInfo.IfCouldTingPai = false;
                    }
                    // The call runs for every tile child, whether or not its flag was cleared
                    // above.
                    pcMjPai.CheckShowTingPaiFlag(pcTingPaiGameSeat);
                }
            }
        }

        /// <summary>
        /// 提醒换三张事件
        /// </summary>
        /// <param name="pcGameSeat"></param>
        void OnMJEvent_HuanShanZhangTips(TotalMJ_GameSeat pcGameSeat)
        {
            CheckHuanShanZhangTips();
        }

        void CheckHuanShanZhangTips()
        {
            // Does nothing without a user or a room, or outside the exchange phase.
            if (SelfGameUser == null)
            {
                return;
            }
            if (CurGameRoom == null)
            {
                return;
            }
            //状态必须换三张阶段
            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {
                return;
            }

            // Each hand tile whose number matches one of the first three tip numbers is marked
            // selected and passed through the select handler. That handler raises the tile by 2
            // unless m_IfMjOut is set. The tip array must hold at least three entries.
            for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
            {
                if (SelfGameSeat.EnableMJList[i].bMJNO == SelfGameSeat.HuanShanZhangTipMJNO[0] ||
                    SelfGameSeat.EnableMJList[i].bMJNO == SelfGameSeat.HuanShanZhangTipMJNO[1] ||
                    SelfGameSeat.EnableMJList[i].bMJNO == SelfGameSeat.HuanShanZhangTipMJNO[2])
                {
                    SelfGameSeat.EnableMJList[i].IfSelected = true;
                    OnMJEvent_SelectMJPai(SelfGameSeat.EnableMJList[i]);
                }
            }
        }

        Common_User SelfGameUser
        {
            get
            {
                // Checks the plaza logic instance, but takes the user from Common_MainLogic.
                if (null != GamePlaza_MainLogic.Instance)
                {
                    return Common_MainLogic.SelfUser;
                }
                return null;
            }
        }
        TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                // Null when the mahjong logic instance does not exist, which makes the callers
                // above return early.
                if (null != TotalMJ_MainLogic.Instance)
                {
                    return TotalMJ_MainLogic.Instance.CurGameRoom;
                }
                return null;
            }
        }
        /// <summary>
        /// 选取麻将牌事件
        /// </summary>
        /// <param name="pcThisMJInfo"></param>
        void OnMJEvent_SelectMJPai(MJInfo_TotalMJ pcThisMJInfo)
        {
            //遍历手牌麻将牌列表，对应麻将牌编号
            GameObject pcMJObj = null;
            // Scans the children for the first tile whose number matches, so duplicate numbers
            // resolve to the earliest child.
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform pcChildTransform = transform.GetChild(i);
                TotalMJ_MJPai pcChildMJPai = pcChildTransform.GetComponent<TotalMJ_MJPai>();
                if (null != pcChildMJPai && pcChildMJPai.MJPaiInfo != null && pcChildMJPai.MJPaiInfo.bMJNO == pcThisMJInfo.bMJNO)
                {
                    pcMJObj = pcChildTransform.gameObject;
                    break;
                }
            }
            // If no child matches, the handler logs a warning and leaves every position and marker
            // unchanged.
            if (null == pcMJObj)
            {
                Debug.LogWarning("MJ_HandMJList.OnMJEvent_SelectMJPai() can not find mj pai:" + pcThisMJInfo.bMJNO);
                return;
            }
            //提升麻将牌浮层
            Vector3 sPos = pcMJObj.transform.localPosition;

            // IfSelected holds the new state. False lowers the tile by 2 and true raises it by 2,
            // in local units. For example, a tile at y 0 goes to 2 when selected and back to 0
            // when deselected.
            if (!pcThisMJInfo.IfSelected)
            {

                if (!m_IfMjOut)
                {
                    sPos.y -= 2;

                   //判断重置
                    if(selectMjRealID!=0)
                    {
                        for (uint i = 1; i <= 4; i++)
                        {

                            // Seat IDs 1 to 4 are used directly, and GetGameSeatByID must return a
                            // seat for each of them.
                            TotalMJ_GameSeat tempGameSeat = CurGameRoom.GetGameSeatByID(i);
                            for (int j = 0; j < tempGameSeat.DisableMJList.Count; j++)
                            {
                                TotalMJ_MJPai Info = tempGameSeat.DisableMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                                if (pcThisMJInfo.bRealCardID == selectMjRealID)
                                {
                                    Info.ShowMJLaiZiPiZiPaiInfo(false, Info, null);
                                }
                            }
                            for (int j = 0; j < tempGameSeat.OutMJList.Count; j++)
                            {
                                TotalMJ_MJPai Info = tempGameSeat.OutMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                                if (pcThisMJInfo.bRealCardID == selectMjRealID)
                                {
                                    Info.ShowMJLaiZiPiZiPaiInfo(false, Info, null);
                                }
                            }
                        }
                        selectMjRealID = 0;
                    }
                }
            }
            else
            {
                if (!m_IfMjOut)
                {
                    sPos.y += 2;
                    // On select, every shown and discarded tile of seats 1 to 4 has its marker
                    // switched. It is turned on with Num_1 when its card ID matches and the local
                    // seat is not on auto-play (IfTuoGuan), and off otherwise, so earlier markers
                    // are replaced. For example, selecting card ID 5 with two matching discards
                    // marks those two and records 5. With no match, selectMjRealID keeps its
                    // previous value.
                    for (uint i = 1; i <= 4; i++)
                    {
                        TotalMJ_GameSeat tempGameSeat = CurGameRoom.GetGameSeatByID(i);
                        //其他玩家展示的
                        for (int j = 0; j < tempGameSeat.DisableMJList.Count; j++)
                        {
                            TotalMJ_MJPai Info = tempGameSeat.DisableMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                            if (tempGameSeat.DisableMJList[j].bRealCardID == pcThisMJInfo.bRealCardID && !SelfGameSeat.IfTuoGuan)
                            {
                                selectMjRealID = pcThisMJInfo.bRealCardID;
                                Info.ShowMJLaiZiPiZiPaiInfo(true, Info, "Num_1");
                            }
                            else
                            {
                                Info.ShowMJLaiZiPiZiPaiInfo(false, Info, null);
                            }

                        }
                        //出牌堆里
                        for (int j = 0; j < tempGameSeat.OutMJList.Count; j++)
                        {
                            TotalMJ_MJPai Info = tempGameSeat.OutMJList[j].pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                            if (tempGameSeat.OutMJList[j].bRealCardID == pcThisMJInfo.bRealCardID && !SelfGameSeat.IfTuoGuan)
                            {
                                selectMjRealID = pcThisMJInfo.bRealCardID;
                                Info.ShowMJLaiZiPiZiPaiInfo(true, Info, "Num_1");
                            }
                            else
                            {
                                Info.ShowMJLaiZiPiZiPaiInfo(false, Info, null);
                            }

                        }


                    }
                }
                
            }
            // The position is written back even when unchanged, and m_IfMjOut is reset after every
            // event.
            pcMJObj.transform.localPosition = sPos;
            m_IfMjOut = false;

        }


        /// <summary>
        /// Seat cache returned by SelfGameSeat when room or user is missing.
        /// </summary>
        TotalMJ_GameSeat pcSelfGameSeat;
        /// <summary>
        /// 触摸监听
        /// </summary>
        Camera UICamera;
        Ray ray;
        RaycastHit hitInfo;
        GameObject gameObj;
        TotalMJ_MJPai pcMJPai;
        AudioSource m_pcAudioSource;
        /// <summary>
        /// Works in two states. With no tile held, it waits for a press on a tile. With a tile
        /// held, it waits for the release and then assigns null, which runs the setter's release
        /// logic.
        /// </summary>
        void CheckTouch()
        {
            if (null == CurTouchedMJPai)
            {
                if (CurGameRoom == null)
                {
                    return;
                }
                if (Input.GetMouseButtonDown(0))
                {
                    ray = UICamera.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(ray, out hitInfo))
                    {
                        gameObj = hitInfo.collider.gameObject;
                        // A hit named GameRole opens the user info panel with its second child's
                        // name parsed as a uint; uint.Parse throws if that name is not numeric.
                        if (gameObj.name == "GameRole")
                        {
                            GamePlaza_Function.OpenUserInfoPanel(uint.Parse(gameObj.transform.GetChild(1).name));
                        }
                        // Processing continues only for hits on objects that carry a TotalMJ_MJPai
                        // component.
                        pcMJPai = gameObj.GetComponent<TotalMJ_MJPai>();
                        if(null == pcMJPai)
                        {
                            return;
                        }
                        CurTouchedMJPai = pcMJPai;
                        // In click-to-discard mode a press discards at once when the seat waits
                        // for the user's operation, except during the exchange phase. Otherwise
                        // the press position is stored for the drag test on release. The tile
                        // stays held either way, so the setter still runs on release.
                        if (m_bIfClickOutCard)
                        {
                            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
                            {
                                m_sSelectedMousePos = Input.mousePosition;
                                m_sTmpeMousePos_1 = m_sSelectedMousePos;
                                return;
                            }
                            //出牌
                            if (SelfGameSeat.GameSeatState == EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                            {
                                TotalMJ_MainLogic.Instance.OnObjAsk_OutMJPai(pcMJPai.MJPaiInfo);

                            }

                            else
                            {
                                m_sSelectedMousePos = Input.mousePosition;
                                m_sTmpeMousePos_1 = m_sSelectedMousePos;
                            }

                        }
                        else
                        {
                            m_sSelectedMousePos = Input.mousePosition;
                            m_sTmpeMousePos_1 = m_sSelectedMousePos;
                        }
                        
                    }
                }
            }
            else
            {
                // Polls the button each frame; the first frame it is up counts as the release.
                if (!Input.GetMouseButton(0))
                {
                    CurTouchedMJPai = null;
                }
            }
        }

        /// <summary>
        /// 当前触摸的麻将牌
        /// </summary>
        public TotalMJ_MJPai CurTouchedMJPai
        {
            get { return m_pcCurTouchedMJPai; }
            set 
            {
                // Without the logic instance the assignment is dropped, and the held tile keeps
                // its old value.
                if(null == TotalMJ_MainLogic.Instance)
                {
                    return;
                }
                //鼠标点击抬起时
                if (null == value &&  null !=  m_pcCurTouchedMJPai)
                {
                    //换三张
                    if (TotalMJ_MainLogic.Instance.ExchangeMJPaiFlag)
                    {
                        TotalMJ_MainLogic.Instance.RequetExchangeMJNO = m_pcCurTouchedMJPai.MJPaiInfo.bMJNO;
                        CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_UpdateHuanSanZhangMJ, m_pcCurTouchedMJPai.MJPaiInfo.bMJNO);
                        m_pcCurTouchedMJPai = value;
                        return;
                    }
                    //出牌操作
                    if (Input.mousePosition.y > m_sSelectedMousePos.y && (Input.mousePosition.y-m_sSelectedMousePos.y) > 100)
                    {
                        // Blocked only when the seat is on auto-play; a missing seat does not
                        // prevent the request.
                        if (SelfGameSeat == null || !SelfGameSeat.IfTuoGuan)
                            TotalMJ_MainLogic.Instance.OnObjAsk_OutMJPai(m_pcCurTouchedMJPai.MJPaiInfo);
                    }

                    //选择麻将
                    else
                    {
                        if (SelfGameSeat == null || !SelfGameSeat.IfTuoGuan)
                            if (m_pcCurTouchedMJPai.MJPaiInfo != null)
                                TotalMJ_MainLogic.Instance.OnObjAsk_SelectMJPai(m_pcCurTouchedMJPai.MJPaiInfo);
                    }
                }
                // Clearing the tile returns CheckTouch to waiting for the next press.
                m_pcCurTouchedMJPai = value;
            }
        }
    }
}
