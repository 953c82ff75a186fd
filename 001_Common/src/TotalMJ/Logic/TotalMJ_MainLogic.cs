namespace TotalMJ.Logic
{
    using System.Collections.Generic;
    using Framework;
    using Common.Logic;
    using GamePlaza.Present;
    using Common.Present;
    using GamePlaza.Logic;
    using System;
    using System.Text;
    using DG.Tweening;
    using UnityEngine;
    using TotalMJ.Present;
    using System.Collections;
    using UnityEngine.UI;
    /// <summary>
    /// Singleton MonoBehaviour that holds the TotalMJ-specific client state on top of
    /// Common_MainLogic. Only the first instance created registers itself in s_pcInstance; any
    /// later copy destroys its own GameObject in Awake. Event listeners are added in Start and
    /// removed in OnDestroy, so the component must live through both callbacks for subscriptions to
    /// stay balanced.
    /// </summary>
    public class TotalMJ_MainLogic : Common_MainLogic
    {
        /// <summary>
        /// Static handle to the live instance. It is set only by the first Awake and is never
        /// cleared in this class, so after the object is destroyed it still holds the destroyed
        /// component.
        /// </summary>
        public static TotalMJ_MainLogic s_pcInstance = null;
        public static TotalMJ_MainLogic Instance
        {
            get { return s_pcInstance; }
        }
        /// <summary>
        /// Creates a fresh GameObject named after the class and attaches this component to it.
        /// Unity runs Awake during AddComponent, which registers the singleton, so callers reach
        /// the new logic through Instance afterward. It always returns 0, even when an instance
        /// already existed and the new copy destroys itself.
        /// </summary>
        public static int InitMainLogic()
        {
            GameObject pcGameObject = new GameObject() { name = "TotalMJ_MainLogic" };
            TotalMJ_MainLogic pcMainLogic = pcGameObject.AddComponent<TotalMJ_MainLogic>();
            return 0;
        }
        /// <summary>
        /// Reports the TotalMJ game kind to the shared base logic. The base class uses this
        /// override to tell which game model this logic object serves.
        /// </summary>
        public override EGameKindID GetModelGameKindID()
        {
            return Common.Logic.EGameKindID.eGameKindID_TotalMJ;
        }

        private string m_pszGameModelName = "TotalMJ";
        private const int c_n32GameKindID = 36;
        /// <summary>
        /// Robot mode chosen at startup. Awake sets it to None; only the SimulateServer value
        /// changes behaviour, by making HandleDiscardMJPai remove the tile locally instead of
        /// posting a discard to the server.
        /// </summary>
        public ELocalRobotMode m_eLocalRobotMode;
        /// <summary>
        /// Seconds since the last heartbeat. Update adds Time.deltaTime each frame and resets the
        /// value to zero after sending.
        /// </summary>
        float m_fHeartBeatTimer = 0;

        private uint m_un32CurFocusGameSeatID = 0;
        /// <summary>
        /// Last tile discarded through the local simulate-server path of HandleDiscardMJPai. Start
        /// clears it; no other code shown here reads it.
        /// </summary>
        private MJInfo_TotalMJ m_pcCurFocusMJInfo = null;
        TotalMJ_MainUI m_pcMainUI = null;
        Camera m_pcUICamera;

        /// <summary>
        /// Toggled only by OnUIAsk_ExchangeMJPaiFlag and exposed through ExchangeMJPaiFlag for
        /// other classes to read.
        /// </summary>
        private bool m_bExchangeMJPaiFlag = false;

        private byte m_bRequetExchangeMJNO = 0;

        /// <summary>
        /// Set to Time.realtimeSinceStartup when hall base info arrives with no room to re-enter;
        /// Start resets it to zero.
        /// </summary>
        private float m_fLastPingGSSec = 0.0F;
        private bool m_bIsAdoptInfo = true;

        /// <summary>
        /// MJNO of the tile most recently sent in a discard request. HandleDiscardMJPai refuses to
        /// send the same MJNO twice in a row, so repeated clicks on one tile do not produce
        /// duplicate discard messages. This class resets it only in Start; other code can change it
        /// through LastTimeTryOutTheCardNo.
        /// </summary>
        private byte m_bLastTimeTryOutTheCardNo = 0;

        public byte LastTimeTryOutTheCardNo
        {
            get { return m_bLastTimeTryOutTheCardNo; }
            set { m_bLastTimeTryOutTheCardNo = value; }
        }
        public uint CurFocusGameSeatID
        {
            get { return m_un32CurFocusGameSeatID; }
            set { m_un32CurFocusGameSeatID = value; }
        }
        public bool IsAdopt
        {
            get { return m_bIsAdoptInfo; }
            set { m_bIsAdoptInfo = value; }
        }
        public bool ExchangeMJPaiFlag
        {
            get { return m_bExchangeMJPaiFlag; }
            set { m_bExchangeMJPaiFlag = value; }
        }

        public byte RequetExchangeMJNO
        {
            get { return m_bRequetExchangeMJNO; }
            set { m_bRequetExchangeMJNO = value; }
        }


        /// <summary>
        /// Casts the shared base room to the TotalMJ room type. OnMsg_NotifyGameRoomDetailInfo puts
        /// a TotalMJ_GameRoom there, and casting null yields null, so the property is null before
        /// any room detail arrives. A room of another type would make the cast throw
        /// InvalidCastException.
        /// </summary>
        public TotalMJ_GameRoom CurGameRoom
        {
            get { return (TotalMJ_GameRoom)Common_MainLogic.CurGameRoom; }
        }

        public Common_User SelfGameUser
        {
            get { return SelfUser; }
        }

        /// <summary>
        /// Looks up the self seat by the seat ID stored in the self user's current position, and
        /// does so again on every access. It returns null when there is no room or no self user.
        /// Methods that read it many times repeat the lookup each time, so a seat change during a
        /// method call would be seen midway.
        /// </summary>
        public TotalMJ_GameSeat SelfGameSeat
        {
            get
            {
                if ((CurGameRoom != null) && (SelfGameUser != null))
                {
                    return CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                }
                return null;
            }
        }

        void SetSelfGameUserState(Common.Logic.EUserState eGameUserState)
        {
            SetSelfUserState(eGameUserState);
        }

        /// <summary>
        /// Destroys this GameObject after a one-second delay. OnDestroy then removes the event
        /// listeners that Start added.
        /// </summary>
        public void ShutDownGameModel()
        {
            GameObject.Destroy(gameObject, 1.0F);
        }

        /// <summary>
        /// Registers the singleton and caches the camera on the scene object named "UICamera".
        /// GameObject.Find returns null when no such object exists, and GetComponent on null
        /// throws, so the scene must contain that object before this component is created.
        /// </summary>
        private void Awake()
        {
            if (null == s_pcInstance)
            {
                s_pcInstance = this;

                m_pcUICamera = GameObject.Find("UICamera").GetComponent<Camera>();
                m_eLocalRobotMode = ELocalRobotMode.eLocalRobotMode_None;

            }
            else
            {
                // A second instance removes itself right away, which keeps s_pcInstance pointing
                // at the first one.
                GameObject.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Resets per-session fields and subscribes to two events. Unhandled plaza messages are
        /// routed to HandleMsg, and a successful game entry triggers login. Each AddListener here
        /// has a matching RemoveListener in OnDestroy.
        /// </summary>
        private void Start()
        {
            m_fHeartBeatTimer = 0;
            m_un32CurFocusGameSeatID = 0;
            this.m_bLastTimeTryOutTheCardNo = 0;
            m_pcCurFocusMJInfo = null;
            m_fLastPingGSSec = 0.0F;
            m_bIsAdoptInfo = true;
            CGameEvent.AddListener<CMsg>((int)Common.Logic.EGameEvent.eGameEvent_AppUnhandledMsg, OnGameEvent_GamePlazaUnhandledMsg);
            Common.Logic.CGameEvent.AddListener((int)Common.Logic.EGameEvent.eGameEvent_EnterGameSuccess, OnGameEvent_EnterGameSuccess);
        }

        /// <summary>
        /// Runs every frame. It completes the login handshake once the user is in Loading state,
        /// and keeps the server connection alive with a heartbeat every ten seconds.
        /// </summary>
        void Update()
        {
            // Setting the state to Competiting right after posting the login keeps the next frame
            // from posting it again. The order matters: without the state change, a login would go
            // out every frame. SelfGameUser must be non-null here.
            if (EUserState.eUserState_Loading == SelfGameUser.GameUserState)
            {
                PostMsgToGS_AskLogin();
                SetSelfGameUserState(EUserState.eUserState_Competiting);
            }

            // The timer is reset to zero rather than reduced by ten, so leftover time is dropped.
            // For example, a frame that brings the timer to 10.03 sends a heartbeat and restarts
            // from 0, which makes each interval slightly longer than ten seconds.
            m_fHeartBeatTimer += Time.deltaTime;
            if (m_fHeartBeatTimer >= 10.0F)
            {
                PostMsgToGS_AskHeartBeat();
                m_fHeartBeatTimer = 0;
            }
         
        }
        
        void LateUpdate()
        {
        }

        /// <summary>
        /// Removes the two listeners added in Start so the event system holds no delegate to this
        /// destroyed component.
        /// </summary>
        void OnDestroy()
        {
            CGameEvent.RemoveListener<CMsg>((int)EGameEvent.eGameEvent_AppUnhandledMsg, OnGameEvent_GamePlazaUnhandledMsg);
            Common.Logic.CGameEvent.RemoveListener((int)Common.Logic.EGameEvent.eGameEvent_EnterGameSuccess, OnGameEvent_EnterGameSuccess);
        }

        /// <summary>
        /// Asks the server to declare the hand without checking the room or seat state first. It
        /// always returns 0.
        /// </summary>
        public int OnUIAask_BaoJiao()
        {
            PostMsgToGS_AskBaoJiao();
            return 0;
        }

        /// <summary>
        /// Handles a click on one of the player's own tiles. During the three-tile swap phase the
        /// click toggles the tile's selection, and at most three tiles can be selected. At other
        /// times, the first click selects the tile alone and can request ready-hand details; a
        /// second click on the already selected tile discards it while the room is Playing. Each
        /// selection change is broadcast as UpdateMJPaiActiveState so the view can raise or lower
        /// the tile.
        /// </summary>
        public int OnObjAsk_SelectMJPai(MJInfo_TotalMJ pcSelectedMJInfo)
        {
            if ((CurGameRoom == null) || (SelfGameUser == null))
            {
                return (int)EErrorCode.eErrorCode_PreconditionFail;
            }
            if (SelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }

            // The seat's own copy of the tile, found by MJNO, is used only to check that the tile
            // exists and is standing or newly drawn. The selection flags below are changed on the
            // object passed in.
            MJInfo_TotalMJ pcClickedMJInfo = SelfGameSeat.GetMJInfoByNO(pcSelectedMJInfo.bMJNO);
            if (pcClickedMJInfo == null)
            {
                return (int)EErrorCode.eErrorCode_MJPaiNotFind;
            }

            if ((EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand != pcClickedMJInfo.eMJState) &&
                (EMJState_TotalMJ.eMJPaiState_TotalMJ_Got != pcClickedMJInfo.eMJState))
            {
                return (int)EErrorCode.eErrorCode_ThisMJPaiCanNotDiscard;
            }

            // Swap-three phase: the clicked tile counts as one. Each other selected tile in
            // EnableMJList order raises the count, and any tile that takes it past three is
            // deselected. For example, if three other tiles are already selected, the counts reach
            // 2, 3 and 4, so the third of them in list order is deselected and exactly three stay
            // selected.
            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {

                if (!pcSelectedMJInfo.IfSelected)
                {
                    pcSelectedMJInfo.IfSelected = true;

                    if (this.SelfGameSeat != null)
                    {
                        int n32Num = 1;
                        for (int i = 0; i < this.SelfGameSeat.EnableMJList.Count; i++)
                        {
                            MJInfo_TotalMJ pcDescMJInfo = this.SelfGameSeat.EnableMJList[i];
                            if (pcDescMJInfo.bMJNO != pcSelectedMJInfo.bMJNO && pcDescMJInfo.IfSelected)
                            {
                                n32Num++;
                                if (n32Num > 3)
                                {
                                    this.SelfGameSeat.EnableMJList[i].IfSelected = false;
                                    MJInfo_TotalMJ pcSelectMJInfo = this.SelfGameSeat.EnableMJList[i];
                                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcSelectMJInfo);
                                }
                            }

                        }
                    }

                }
                else
                {
                    // Clicking an already selected tile during the swap phase only deselects it;
                    // the cap does not apply to removals.
                    pcSelectedMJInfo.IfSelected = false;
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcSelectedMJInfo);
            }
            else
            {
                // Outside the swap phase at most one tile is selected. Every other selected tile
                // is cleared and rebroadcast before this tile is marked, so the view never shows
                // two raised tiles at once.
                if (pcSelectedMJInfo.IfSelected == false)
                {
                    if (this.SelfGameSeat != null)
                    {
                        for (int i = 0; i < this.SelfGameSeat.EnableMJList.Count; i++)
                        {
                            MJInfo_TotalMJ pcDescMJInfo = this.SelfGameSeat.EnableMJList[i];
                            if (pcDescMJInfo.bMJNO != pcSelectedMJInfo.bMJNO && pcDescMJInfo.IfSelected)
                            {
                                this.SelfGameSeat.EnableMJList[i].IfSelected = false;
                                MJInfo_TotalMJ pcSelectMJInfo = this.SelfGameSeat.EnableMJList[i];
                                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcSelectMJInfo);
                            }

                        }
                    }

                    pcSelectedMJInfo.IfSelected = true;

                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcSelectedMJInfo);

                    // Ready-hand details are cached per real card ID in CurTingPaiDetaiLinfo. A
                    // cache hit is broadcast at once. A miss sends a request carrying the tile's
                    // MJNO and the concealed-triplet tiles, and OnMsg_TingPaiDetailInfo later
                    // fills the cache and broadcasts the same event.
                    if (pcSelectedMJInfo.IfCouldTingPai)
                    {
                        Dictionary<byte, List<SMJHuPaiInfo_TotalMJ>> dic = SelfGameSeat.CurTingPaiDetaiLinfo;
                        if (dic.ContainsKey(pcSelectedMJInfo.bRealCardID))
                        {

                            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, pcSelectedMJInfo.bRealCardID, dic[pcSelectedMJInfo.bRealCardID]);
                        }
                        else
                        {
                            PostMsgToGS_AskTingPaiDetailInfo(pcSelectedMJInfo.bMJNO, SelfGameSeat.AnKeMJInfoList);
                        }
                    }
                }
                else
                {
                    // A second click on the selected tile discards it, but only while the room is
                    // Playing; in other states nothing happens. A failure code from
                    // HandleDiscardMJPai flips the selection back and rebroadcasts it. Most
                    // refusals inside HandleDiscardMJPai return Success and leave the tile raised.
                    if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                    {
                        int n32Ret = HandleDiscardMJPai(SelfGameSeat, pcSelectedMJInfo);
                        if (n32Ret != (int)EErrorCode.eErrorCode_Success)
                        {
                            pcSelectedMJInfo.IfSelected = !pcSelectedMJInfo.IfSelected;
                            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcSelectedMJInfo);
                        }
                    }

                }
            }

            // Returns Success whenever the precondition checks passed, whether or not a discard
            // was sent.
            return (int)EErrorCode.eErrorCode_Success;

        }

        /// <summary>
        /// Discards or toggles a tile in one step, with the same precondition checks as
        /// OnObjAsk_SelectMJPai. During the swap phase it flips the selection with no three-tile
        /// cap. In Playing state it discards on the first call without a prior selection click.
        /// </summary>
        public int OnObjAsk_OutMJPai(MJInfo_TotalMJ pcMJInfo)
        {
            // A missing room returns 0 before the checks below, which report PreconditionFail only
            // when the room exists but the self user does not.
            if (CurGameRoom == null)
            {
                return 0;
            }

            if ((CurGameRoom == null) || (SelfGameUser == null))
            {
                return (int)EErrorCode.eErrorCode_PreconditionFail;
            }
            if (SelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }

            MJInfo_TotalMJ pcClickedMJInfo = SelfGameSeat.GetMJInfoByNO(pcMJInfo.bMJNO);
            if (pcClickedMJInfo == null)
            {
                return (int)EErrorCode.eErrorCode_MJPaiNotFind;
            }

            if ((EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand != pcClickedMJInfo.eMJState) &&
                (EMJState_TotalMJ.eMJPaiState_TotalMJ_Got != pcClickedMJInfo.eMJState))
            {
                return (int)EErrorCode.eErrorCode_ThisMJPaiCanNotDiscard;
            }

            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {

                if (!pcMJInfo.IfSelected)
                {
                    pcMJInfo.IfSelected = true;
                }
                else
                {
                    pcMJInfo.IfSelected = false;
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcMJInfo);
            }
            else
            {
                if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                {
                    int n32Ret = HandleDiscardMJPai(SelfGameSeat, pcMJInfo);
                    if (n32Ret != (int)EErrorCode.eErrorCode_Success)
                    {
                        // When HandleDiscardMJPai reports failure, the selection is flipped back
                        // and rebroadcast so the view matches the tile's flag again.
                        pcMJInfo.IfSelected = !pcMJInfo.IfSelected;
                        CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcMJInfo);
                    }
                }

            }

            return (int)EErrorCode.eErrorCode_Success;

        }


        /// <summary>
        /// Confirms the three tiles chosen for the swap. The request is sent only during the swap
        /// phase and only when exactly three MJNOs are given; any other length is ignored without
        /// notice. CurGameRoom must be non-null here.
        /// </summary>
        public void OnUIAask_HuanPaiConfirmBtn(byte[] pabSelectMJNOList)
        {
            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {
                return;
            }

            if (3 != pabSelectMJNOList.Length)
            {
                return;
            }

            PostMsgToGS_AskHuanSanZhang(pabSelectMJNOList);
        }

        /// <summary>
        /// Same gate as the swap confirm: the room must be in the swap phase and exactly three
        /// MJNOs must be given. It then sends the AskBuyHuanSanZhang request instead of the swap
        /// request.
        /// </summary>
        public void OnUIAask_BuyPaiConfirmBtn(byte[] pabSelectMJNOList)
        {
            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
            {
                return;
            }

            if (3 != pabSelectMJNOList.Length)
            {
                return;
            }

            PostMsgToGS_AskBuyMJPai(pabSelectMJNOList);
        }

        /// <summary>
        /// Sends the chosen missing suit only while the room is in the DingQue phase; calls in any
        /// other state are dropped.
        /// </summary>
        public void OnUIAask_DingQueBtn(EMJCate_TotalMJ eMJCate)
        {
            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_DingQue)
            {
                return;
            }

            PostMsgToGS_AskDingQue(eMJCate);
        }

        /// <summary>
        /// Leaves the game completely. If there is no room, it cancels a pending quick-begin wait
        /// in the plaza. In every case it then posts leave and logout, returns the self user to
        /// plaza state, clears both position records and closes the main panel.
        /// </summary>
        public void OnUIAsk_Exit()
        {
            if (Common.Logic.Common_MainLogic.CurGameRoom == null)
            {
                GamePlaza_MainLogic.Instance.OnUIAsk_AskCancelWaitQuickBeginGame();
            }
            else
            {
                // A private room the user has in EstablishGameRoomDic is removed from that
                // dictionary when four things hold: the room state lies outside the span from
                // WaitingForGameUserReady to RunningRoundAccount, no round has been counted, and
                // the user is not the owner. The span test depends on the numeric order of the
                // room-state enum values.
                if (Common.Logic.Common_MainLogic.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Private &&
                    Common.Logic.Common_MainLogic.SelfUser.EstablishGameRoomDic.Count > 0)
                {
                    if (Instance.CurGameRoom.CurGameRoomState < EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady
                        || Instance.CurGameRoom.CurGameRoomState > EGameRoomState_TotalMJ.eGameRoomState_RunningRoundAccount)
                    {
                        if (Instance.CurGameRoom.un32GameRoundNum < 1
                            && Common.Logic.Common_MainLogic.CurGameRoom.OwnerUserID != SelfGameUser.GameUserID)
                        {
                            Common.Logic.Common_MainLogic.SelfUser.EstablishGameRoomDic.Remove(Common.Logic.Common_MainLogic.CurGameRoom.m_un64GameRoomID);
                        }
                    }
                }
            }

            // LastPosInfo is cleared after the leave request is built, and CurPosInfo only after
            // the state change. So a leave never carries the previous kind or template, and
            // nothing is left for OnUIAsk_ChangeTable to rejoin.
            PostMsgToGS_AskLeaveGameRoom(EGameKindID.eGameKindID_None, 0);
            SelfGameUser.LastPosInfo.Clean();

            PostMsgToGS_AskLogout();


            SetSelfGameUserState(Common.Logic.EUserState.eUserState_GamePlaza);
            SelfGameUser.CurPosInfo.Clean();

            SelfGameUser.bIfIntoRoom = false;
            SelfGameUser.un32GameRoomNO = 0;
            string rankResult = PlayerPrefs.GetString("rankResultNum");
            Common_UIMgr.Instance.CloseWindow(EWindowType.ETotalMJ_TotalMJ_MainPanel);

        }

        /// <summary>
        /// Asks the plaza to move the user to another room, then broadcasts ResetPaoMaDengGameSeat
        /// so the view can reset its seat display.
        /// </summary>
        public void OnUIAsk_HuanZuo()
        {
            bool bIfLeaveGameRoom = this.SelfGameUser.IfLeaveGameRoom;
            GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCS_AskExchangeGameRoom();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_ResetPaoMaDengGameSeat);
        }

        /// <summary>
        /// Switches to another table of the same kind. If the user is still in the room, it first
        /// posts a leave, naming the last kind and template when known or None and 0 otherwise. It
        /// then drops CurGameRoom and broadcasts the self seat's leave. Finally, when a last
        /// position is known, it starts a quick begin with that kind and template.
        /// </summary>
        public void OnUIAsk_ChangeTable()
        {
            Common_MainLogic.SelfUser.bIfIntoRoom = true;
            if (SelfGameUser.IfLeaveGameRoom == false)
            {
                if (SelfGameUser.LastPosInfo.eGameKindID == EGameKindID.eGameKindID_None && SelfGameUser.LastPosInfo.un32GameRoomTempID == 0)
                {
                    PostMsgToGS_AskLeaveGameRoom(EGameKindID.eGameKindID_None, 0);
                }
                else
                {
                    PostMsgToGS_AskLeaveGameRoom(SelfGameUser.LastPosInfo.eGameKindID, SelfGameUser.LastPosInfo.un32GameRoomTempID);
                }
                // The room is cleared before the leave broadcast, so listeners handling
                // UserLeaveGameRoom already see no current room.
                Common_MainLogic.CurGameRoom = null;

                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UserLeaveGameRoom, Common_MainLogic.SelfUser.CurPosInfo.un32GameSeatID);
            }


            // Both the kind and the template ID must be set; a half-filled LastPosInfo leaves the
            // user outside any room with no new game requested.
            if (SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.eGameKindID_None && SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
            {
                GamePlaza_MainLogic.Instance.OnUIAsk_AskQuickBeginGame(SelfGameUser.LastPosInfo.eGameKindID, SelfGameUser.LastPosInfo.un32GameRoomTempID, false);
            }
        }

        /// <summary>
        /// Sends ready only while there is a room waiting for players to get ready; it is silently
        /// dropped in every other state.
        /// </summary>
        public void OnUIAsk_ReadyForPlay()
        {
            if (
                (CurGameRoom == null) ||
              (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady)
               )
            {
                return;
            }
            PostMsgToGS_AskReadyForPlaay();
        }

        /// <summary>
        /// Decides whether and how to send a discard. It returns a failure code only for a null
        /// seat, a tile missing in simulate mode, or a room, seat or operation state that forbids
        /// acting. Product-specific alternatives and blocked tiles return Success on purpose, so
        /// callers do not flip the tile's selection back. When the request itself fails to post,
        /// this method flips the selection itself.
        /// </summary>
        private int HandleDiscardMJPai(TotalMJ_GameSeat pcDiscardMJPaiGameSeat, MJInfo_TotalMJ pcMJInfo)
        {
            if (pcDiscardMJPaiGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_InvalidParam;
            }
            // In simulate-server mode the tile is removed from the seat's list directly and
            // remembered as the focus tile. No message goes out, and none of the state or rule
            // checks below run.
            if (ELocalRobotMode.eLocalRobotMode_SimulateServer == m_eLocalRobotMode)
            {
                MJInfo_TotalMJ pMJInfo = null;
                for (int i = 0; i < pcDiscardMJPaiGameSeat.EnableMJList.Count; i++)
                {
                    MJInfo_TotalMJ tempMJInfo = pcDiscardMJPaiGameSeat.EnableMJList[i];
                    if (tempMJInfo.bMJNO == pcMJInfo.bMJNO)
                    {
                        pMJInfo = tempMJInfo;
                        pcDiscardMJPaiGameSeat.EnableMJList.Remove(tempMJInfo);
                        break;
                    }
                }
                if (pMJInfo == null)
                {
                    return (int)EErrorCode.eErrorCode_InvalidParam;
                }

                this.m_pcCurFocusMJInfo = pcMJInfo;

            }
            else
            {
                if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
                {
                    return (int)EErrorCode.eErrorCode_OperationNotAllowed;
                }
                if (SelfGameSeat == null)
                {
                    return (int)EErrorCode.eErrorCode_GameSeatNotFound;
                }
                // The server must have put the self seat into the waiting-for-operation state;
                // otherwise GameSeatNotInOPState is returned and OnObjAsk_* callers flip the
                // selection back.
                if (SelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                {

                    return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
                }


                // When the granted operations are anything other than Discard alone, a discard is
                // allowed only if Kong is among them. In that case KongResultCancel is broadcast
                // first so the view drops the kong offer, then the discard proceeds. For example,
                // Discard plus Kong cancels the offer and discards, while Discard plus Peng
                // returns Success and sends nothing.
                if (EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Discard != SelfGameSeat.CurOperationCateTip)
                {
                    if ((SelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang) == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang)
                    {
                        CGameEvent.Broadcast((int)EGameEvent.eGameEvent_KongResultCancel);
                    }
                    else
                    {
                        return (int)EErrorCode.eErrorCode_Success;
                    }

                }


                // For the Dye product, the first discard made while ready-hand candidates exist,
                // before the seat is ready and before the ready button has been pressed, is sent
                // as a TingPai request carrying this tile instead of a plain discard. The
                // ready-hand panel is then cleared.
                if (SelfGameSeat.IfTingPai == false && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn && Framework.Framework_Entry.ProductID == EProductID.eProductID_TotalMJ_Dye)
                {
                    this.OnUIAask_TingPai(pcMJInfo.bMJNO, 0, 0, 0, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_None);
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
                    return (int)EErrorCode.eErrorCode_Success;
                }
                else if (!SelfGameSeat.IfShowHandMJPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn && Framework.Framework_Entry.ProductID == EProductID.eProductID_TotalMJ_EnShi)
                {
                    this.OnUIAsk_ShowHandMJPai(pcMJInfo.bMJNO, SelfGameSeat.AnKeMJInfoList);
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
                    return (int)EErrorCode.eErrorCode_Success;
                }

                // Play-way-specific tiles are refused with an on-screen message instead of a
                // request. Play way 8 blocks a disabled tile while the hand is hidden, and play
                // ways 10 and 3 each block one fixed real card ID. All three return Success, so
                // the caller keeps the tile selected.
                if (this.CurGameRoom.GamePlayWayID == 8 && SelfGameSeat.IfShowHandMJPai == false && pcMJInfo.IfDisabled)
                {
                    this.ShowErrorInfo(0, "当前这张牌不能打出");
                    return (int)EErrorCode.eErrorCode_Success;
                }
                if (this.CurGameRoom.GamePlayWayID == 10 && pcMJInfo.bRealCardID == 41)
                {
                    this.ShowErrorInfo(0, "当前这张牌不能打出");
                    return (int)EErrorCode.eErrorCode_Success;
                }
                if (this.CurGameRoom.GamePlayWayID == 3 && pcMJInfo.bRealCardID == 31)
                {
                    this.ShowErrorInfo(0, "当前这张牌不能打出");
                    return (int)EErrorCode.eErrorCode_Success;
                }

                int n32RetCode = (int)EErrorCode.eErrorCode_Success;
                // The try-discard event goes out before the request so the view can start its
                // animation. The MJNO is stored before posting, which means a repeat click on the
                // same tile skips both the event and the request. The ready-hand panel is still
                // cleared below.
                if (LastTimeTryOutTheCardNo != pcMJInfo.bMJNO)
                {
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TryDiscardCard, pcDiscardMJPaiGameSeat.GameSeatID, pcMJInfo.bMJNO);
                    LastTimeTryOutTheCardNo = pcMJInfo.bMJNO;
                    n32RetCode = PostMsgToGS_DiscardMJPai(pcMJInfo.bMJNO);
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
                // Only a failed post flips the selection back here. Because this path then returns
                // Success, the caller does not flip it a second time.
                if (n32RetCode != (int)EErrorCode.eErrorCode_Success)
                {
                    pcMJInfo.IfSelected = !pcMJInfo.IfSelected;
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UpdateMJPaiActiveState, pcMJInfo);
                }
            }


            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Requests a Peng on the given tile. Every operation request below uses the same guard
        /// chain: a room exists and is Playing, the self seat exists, the seat waits for the
        /// player, and CurOperationCateTip has the needed bit. For example, a tip of Peng plus Hu
        /// masked with Peng gives Peng and is allowed; a tip of Discard alone masked with Peng
        /// gives None and returns OperationNotAllowed.
        /// </summary>
        public int OnUIAsk_PengPai(byte bMJNO)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }
            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }
            // Only the Peng bit is kept, so other granted operations do not make a Peng request
            // pass.
            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Peng;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskPengPai(bMJNO);
        }

        /// <summary>
        /// Peng request that also names the two hand tiles forming the set. The guards are the same
        /// as the single-tile form; only the message gains the two extra MJNOs.
        /// </summary>
        public int OnUIAsk_PengPai(byte bMJNO, byte PengPai1MJNo, byte PengPai2MJNo)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }
            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }
            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Peng;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskPengPai(bMJNO, PengPai1MJNo, PengPai2MJNo);
        }

        /// <summary>
        /// Requests a Kong on one tile once the Kong bit has been granted; the server chooses the
        /// other tiles.
        /// </summary>
        public int OnUIAsk_GangPai(byte bMJNO)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }
            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }
            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskGangPai(bMJNO);
        }

        /// <summary>
        /// Kong request that names all four tiles and the kong category explicitly, behind the same
        /// Kong-bit guard.
        /// </summary>
        public int OnUIAsk_GangPai(byte MJNo1, byte MJNo2, byte MJNo3, byte MJNo4, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }
            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }
            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskGangPai(MJNo1, MJNo2, MJNo3, MJNo4, eGangPaiCate_TotalMJ);
        }

        /// <summary>
        /// Requests a win on the given tile; allowed only when the Hu bit is granted in
        /// CurOperationCateTip.
        /// </summary>
        public int OnUIAsk_HuPai(byte bMJNO)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }

            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }

            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Hu;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskHuPai(bMJNO);
        }

        /// <summary>
        /// Passes on the offered operations. Unlike the other requests it applies no mask: any
        /// nonzero operation tip allows a pass, and only a tip of None refuses it.
        /// </summary>
        public int OnUIAsk_PassOperation()
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }

            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }

            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskPassOperation();
        }

        /// <summary>
        /// Accepts chat text of 1 to 30 characters, counted in UTF-16 code units as string.Length
        /// counts them. Null, empty or longer text returns 0 and sends nothing.
        /// </summary>
        public int OnUIAsk_AskChatInGameRoom(string pszMessage)
        {
            if (pszMessage == null || pszMessage.Length > 30 || pszMessage.Length <= 0)
            {
                return 0;
            }
            return PostMsgToGS_AskChatInGameRoom(pszMessage);
        }

        /// <summary>
        /// Forwards encoded voice samples to the float-array AskSpeek builder, which writes the
        /// length in bytes (four per float).
        /// </summary>
        public int OnUIAsk_AskSpeek(float[] pafData, int n32DataLen)
        {
            return PostMsgToGS_AskSpeek(pafData, n32DataLen);
        }

        public int OnUIAsk_ReportGCPosition(double dLongitude, double dLatitude)
        {
            return PostMsgToGS_AskReportGCPosition(dLongitude, dLatitude);
        }

        public int OnUIAsk_SetTuoGuan(bool bIfTuoGuan)
        {
            return PostMsgToGS_AskSetTuoGuan(bIfTuoGuan);
        }
        /// <summary>
        /// Flips the exchange flag locally and sends nothing; it always returns 0.
        /// </summary>
        public int OnUIAsk_ExchangeMJPaiFlag()
        {
            this.ExchangeMJPaiFlag = !ExchangeMJPaiFlag;
            return 0;
        }

        public int OnUIAsk_AskDealSpecifiedMJPai(byte bAskCardID)
        {
            return PostMsgToGS_AskDealSpecifiedMJPai(bAskCardID);
        }

        public int OnUIAsk_AskExchangeMJPai(byte bAskExchangeMJNO, byte bAskCardID)
        {
            return PostMsgToGS_AskExchangeMJPai(bAskExchangeMJNO, bAskCardID);
        }

        public int OnUIAsk_AskChatExpression(int nIdx)
        {
            return PostMsgToGS_AskChatExpression(nIdx);
        }

        /// <summary>
        /// Sends a chat phrase. It uses the two-argument PostMsgToGS_AskChatExpression overload,
        /// which writes the AskChatPhrase protocol with the index and the text.
        /// </summary>
        public int OnUIAsk_AskChatPhrase(int nIdx, string pszMsg)
        {
            return PostMsgToGS_AskChatExpression(nIdx, pszMsg);
        }
        /// <summary>
        /// Only delegates to the base implementation, which receives the list of target user IDs
        /// unchanged.
        /// </summary>
        public override int OnUIAsk_AskMagicExpression(List<uint> GameRoomUsers)
        {
            return base.OnUIAsk_AskMagicExpression(GameRoomUsers);
        }
        public int OnUIAsk_AsGamekUserInfo(int n32GameUserID)
        {
            return PostMsgToGS_AsGamekUserInfo(n32GameUserID);
        }

        /// <summary>
        /// Starts a dismiss vote. Starting, agreeing and denying all use the AskDismissVote
        /// protocol and differ only in the two booleans: true,true here, true,false to agree and
        /// false,false to deny.
        /// </summary>
        public int OnUIAsk_DismissVote()
        {
            return PostMsgToGS_AskApplyDismissVote();
        }

        public int OnUIAsk_DismissVote_Agree()
        {
            return PostMsgToGS_AskDismissVote_Agree();
        }

        public int OnUIAsk_DismissVote_Deny()
        {
            return PostMsgToGS_AskDismissVote_Deny();
        }

        public int OnUIAsk_AskBankrup()
        {
            return PostMsgToGS_AskBankrup();
        }

        /// <summary>
        /// Requests an Eat (chow) with the target tile and the two hand tiles, behind the same
        /// guard chain with the Eat bit.
        /// </summary>
        public int OnUIAsk_EatPai(byte EatbMJNO, byte bMJNO1, byte bMJNO2)
        {
            if (CurGameRoom == null)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotFound;
            }

            if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                return (int)EErrorCode.eErrorCode_GameRoomNotPlaying;
            }

            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotFound;
            }
            if (pcSelfGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                return (int)EErrorCode.eErrorCode_GameSeatNotInOPState;
            }
            EUserOperationCate_TotalMJ eOperationCateCurrent = pcSelfGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Eat;
            if (eOperationCateCurrent == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None)
            {
                return (int)EErrorCode.eErrorCode_OperationNotAllowed;
            }
            return PostMsgToGS_AskEatPai(EatbMJNO, bMJNO1, bMJNO2);
        }

        /// <summary>
        /// Sends a ready-hand declaration with no local state check and always returns 0.
        /// HandleDiscardMJPai also calls it with zeros for the kong tiles and the None kong
        /// category.
        /// </summary>
        public int OnUIAask_TingPai(byte bTingPaiMJNO, byte GangPaiNo1, byte GangPaiNo2, byte GangPaiNo3, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
        {
            PostMsgToGS_AskTingPai(bTingPaiMJNO, GangPaiNo1, GangPaiNo2, GangPaiNo3, eGangPaiCate_TotalMJ);
            return 0;
        }

        public int OnUIAsk_ShowHandMJPai(byte un8DiscardNo, List<MJInfo_TotalMJ> m_pcAnKeMJInfoList)
        {
            return PostMsgToGS_AskShowHandMJPai(un8DiscardNo, m_pcAnKeMJInfoList);
        }

        public int OnUIAsk_AskLeaveGameRoom(EGameKindID eGameKindID, uint un32TemplateID)
        {
            return PostMsgToGS_AskLeaveGameRoom(eGameKindID, un32TemplateID);
        }
        public int OnUIAsk_AskTingPaiDetailInfo(byte un8DiscardNO, List<MJInfo_TotalMJ> m_pcAnKeMJInfoList)
        {
            return PostMsgToGS_AskTingPaiDetailInfo(un8DiscardNO, m_pcAnKeMJInfoList);
        }
        public int OnUIAsk_AskPiaoFen(int n32PiaoFen)
        {
            return PostMsgToGS_AskPiaoFen(n32PiaoFen);
        }

        /// <summary>
        /// Runs after the plaza reports a successful game entry. It logs in to the game server and,
        /// when a target room ID or password is pending in NewPosInfo, requests entry into that
        /// room right away. Both messages are posted back to back.
        /// </summary>
        private void OnGameEvent_EnterGameSuccess()
        {

            PostMsgToGS_AskLogin();

            if ((SelfUser.NewPosInfo.un64GameRoomID != 0 || SelfUser.NewPosInfo.n32GameRoomPwd != 0))
            {
                PostMsgToGS_AskEnterGameRoom(SelfUser.NewPosInfo.un64GameRoomID, SelfUser.NewPosInfo.n32GameRoomPwd, SelfUser.NewPosInfo.un32GameSeatID);
            }
        }

        /// <summary>
        /// Every plaza message that the plaza itself did not handle is passed to HandleMsg.
        /// </summary>
        private void OnGameEvent_GamePlazaUnhandledMsg(CMsg pcMsg)
        {
            HandleMsg(pcMsg);
        }

        /// <summary>
        /// Shows the text through the common error event. The error code parameter is not used, and
        /// a null text is wrapped as it is.
        /// </summary>
        public void ShowErrorInfo(int n32ErrorCode, string pszErrorInfo)
        {
            Common_GameEvent.BroadCast((int)Common.Logic.EGameEvent.eGameEvent_ShowErrorInfo, new StringData(pszErrorInfo));
        }

        /// <summary>
        /// Dispatches one server message by protocol ID to its reader. Unknown IDs fall through to
        /// default and are dropped without notice, and the method always returns Success. Handlers
        /// that return a value, such as OnMsg_NotifyAskFail, have that value discarded.
        /// </summary>
        internal int HandleMsg(CMsg pcMsg)
        {

            switch (pcMsg.GetProtocalID())
            {
                // Server replies of the AskRet kind are routed to OnMsg_NotifyAskFail.
                case ((int)EMsgToGCMJFromGS.eMsgToGCFromGS_AskRet):
                    {//通知请求失败
                        OnMsg_NotifyAskFail(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCFromGS_NotifyGSGameUserInfo):
                    {//通知GS游戏玩家数据
                        OnMsg_NotifyGSGameUserInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameHallBaseInfo):
                    {//通知大厅全局基础信息
                        OnMsg_NotifyGameHallBaseInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCFromGS_NotifyGameBankerChange):
                    {//通知GS更换庄
                        OnMsg_NotifyGameBankerChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEnterGameRoom):
                    {//通知GS有玩家进入游戏房间
                        OnMsg_NotifyGameUserEnterGameRoom(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserLeaveGameRoom):
                    {//通知GS有玩家离开游戏房间
                        OnMsg_NotifyGameUserLeaveGameRoom(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomDetailInfo):
                    {//通知房间详细信息
                        OnMsg_NotifyGameRoomDetailInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatStateChange):
                    {//通知游戏位置状态改变
                        OnMsg_NotifyGameSeatStateChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomStateChange):
                    {//通知游戏房间状态改变
                        OnMsg_NotifyGameRoomStateChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundBegin):
                    {//通知每小局游戏开始
                        OnMsg_NotifyGameRoundBegin(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDiceInfo):
                    {//麻将通知骰子信息
                        OnMsg_NotifyDiceInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDealMJPai):
                    {//通知有麻将牌发到游戏位置上
                        OnMsg_NotifyDealMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserHuanSanZhangInfo):
                    {//通知换三张
                        OnMsg_NotifyGameUserHuanSanZhangInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyHuanSanZhangResult):
                    {//麻将通知换三张结果
                        eMsgToGCMJFromGS_NotifyHuanSanZhangResult(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserConnectionState):
                    {//通知麻将玩家网络状态
                        OnMsg_NotifyGameUserConnectionState(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserDingQueResult):
                    {//通知麻将定缺结果
                        OnMsg_NotifyGameUserDingQueResult(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserDiscardMJPai):
                    {//麻将通知出牌
                        OnMsg_NotifyGameUserDiscardMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEatMJPai):
                    {//麻将通知吃
                        OnMsg_NotifyGameUserEatMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserPengMJPai):
                    {//麻将通知碰
                        OnMsg_NotifyGameUserPengMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangMJPai):
                    {//麻将通知杠
                        OnMsg_NotifyGameUserGangMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserHuMJPai):
                    {//通知麻将胡
                        OnMsg_NotifyGameUserHuMJPai(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserHandMJPaiList):
                    {//麻将通知玩家手牌列表
                        OnMsg_NotifyGameUserHandMJPaiList(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserSpeek):
                    {//游戏中有玩家说话
                        OnMsg_NotifyGameUserSpeek(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyCanTingPaiList):
                    {//通知有玩家可以停牌的牌列表
                        OnMsg_NotifyCanTingPaiList(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTingPaiFlag):
                    {//通知停牌信息
                        OnMsg_NotifyTingPaiFlag(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameAccount):
                    {//麻将通知麻将结算
                        OnMsg_NotifyGameAccount(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoundEndInfo):
                    {//通知麻将每小局游戏总结
                        OnMsg_NotifyGameRoundEndInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDismissVoteInfo):
                    {//通知解散游戏房间信息
                        OnMsg_NotifyDismissVoteInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyDismissVoteResult):
                    {//通知解散游戏房间结果
                        OnMsg_NotifyDismissVoteResult(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatBaoJiao):
                    {
                        OnMsg_NotifyGameSeatBaoJiao(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserEarthPos):
                    {//游戏玩家地理位置
                        OnMsg_NotifyGameUserEarthPos(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyHuanShanZhangTips):
                    {//通知换三张手牌提示
                        OnMsg_NotifyHuanShanZhangTips(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTuoGuanInfo):
                    {//通知游戏位置托管状态
                        OnMsg_NotifyTuoGuanInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyExchangeMJPai):
                    {//通知玩家交换手牌信息
                        OnMsg_NotifyExchangeMJPai(pcMsg);
                        break;
                    }


                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTipsInfo):
                    {//通知Tips
                        OnMsg_NotifyTipsInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserChatExpression):
                    {
                        OnMsg_NotifyGameUserChatExpression(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserChatPhrase):
                    {
                        OnMsg_NotifyGameUserChatPhrase(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameRoomEndInfo):
                    {//通知麻将房间结束信息
                        OnMsg_NotifyGameRoomEndInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyMaiMaMJPaiList):
                    {
                        OnMsg_NotifyMaiMaMJPaiList(pcMsg);

                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyKickoutGameRoom):
                    {//通知踢出玩家信息
                        OnMsg_NotifyKickoutGameRoom(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyTableMJPaiNum):
                    {//通知麻将桌面麻将牌数
                        OnMsg_NotifyTableMJPaiNum(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyRepayDebtInfo):
                    {//通知玩家还钱信息
                        OnMsg_NotifyRepayDebtInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyBaoMJPaiInfo):
                    {
                        OnMsg_NotifyBaoMJPaiInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatScoreChange):
                    {//通知游戏位置游戏分数改变
                        OnMsg_NotifyGameSeatScoreChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatGoldChange):
                    {//通知游戏位置游戏金币改变
                        OnMsg_NotifyGameSeatGoldChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatDiamondChange):
                    {//通知游戏位置钻石改变
                        OnMsg_NotifyGameSeatDiamondChange(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatBankrupt):
                    {
                        OnMsg_NotifyGameSeatBankrupt(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyCurJiaoPaiList):
                    {
                        OnMsg_NotifyGameSeatJaoPaiList(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameUserGangPaiFenShu):
                    {
                        OnMsg_NotifyGameUserGangPaiFenShu(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyLaiZiPiMJInfo):
                    {
                        OnMsg_NotifyLaiZiPiMJInfo(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatHuanShuInfo):
                    {
                        OnMsg_NotifyGameSeatHuanShuInfo(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_TingPaiDetailInfo):
                    {
                        OnMsg_TingPaiDetailInfo(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCMJFromGS_NotifyGameSeatPiaoFen):
                    {
                        OnMsg_NotifyGameSeatPiaoFen(pcMsg);
                        break;
                    }
                case ((int)EMsgToGCMJFromGS.eMsgToGCFromGS_NotifyTimer):
                    {
                        OnMsg_NotifyTimer(pcMsg);
                        break;
                    }

                case ((int)EMsgToGCMJFromGS.eMsgToGCFromGS_NotifyGangShangJieHuaMJPaiList):
                    {
                        OnMsg_NotifyGangShangJieHuaMJPaiList(pcMsg);
                        break;
                    }
                default:
                    break;
            }

            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Rebuilds the room's kong-bloom tile list from scratch. Each entry is two bytes: an MJNO
        /// and a real card ID. Entries whose card ID is 0 are read but not stored, so the stream
        /// stays aligned. For example, a count of 3 with card IDs 15, 0 and 22 leaves two tiles in
        /// the list.
        /// </summary>
        void OnMsg_NotifyGangShangJieHuaMJPaiList(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
  && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            CurGameRoom.GangShangJieHuaMJList.Clear();
            int len = pcMsg.GetInt32();

            for (int i = 0; i < len; ++i)
            {
                MJInfo_TotalMJ info = new MJInfo_TotalMJ();
                info.bMJNO = pcMsg.GetByte();
                info.bRealCardID = pcMsg.GetByte();
                if (info.bRealCardID != 0)
                {
                    CurGameRoom.GangShangJieHuaMJList.Add(info);
                }
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GangShangJieHuaMJPaiList);
        }

        /// <summary>
        /// Takes the server's countdown for the current room state and caps it at 15 seconds before
        /// telling the view; for example, 20 becomes 15. The cap matches the one applied in
        /// OnMsg_NotifyGameRoomDetailInfo.
        /// </summary>
        void OnMsg_NotifyTimer(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom != null)
            {
                CurGameRoom.GameRoomStateTimer = pcMsg.GetInt32();
                if (CurGameRoom.GameRoomStateTimer > 15)
                {
                    CurGameRoom.GameRoomStateTimer = 15;
                }
                Debug.Log("CurGameRoom.GameRoomStateTimer:" + CurGameRoom.GameRoomStateTimer);
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_HasTimerUpdate);
            }
        }

        /// <summary>
        /// Stores the float-score values for one seat: first the value asked for, then the one set.
        /// An unknown seat or missing room drops the message with nothing stored.
        /// </summary>
        void OnMsg_NotifyGameSeatPiaoFen(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom == null)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            pcGameSeat.AskPiaoFen = pcMsg.GetInt32();
            pcGameSeat.PiaoFen = pcMsg.GetInt32();
        }

        /// <summary>
        /// Appends the buy-horse tiles to MaiMaInfoList. The first integer read, named errorCode,
        /// is the entry count, and each entry is an MJNO and a real card ID. The list is not
        /// cleared here; OnMsg_NotifyGameSeatStateChange clears it when the self seat turns Ready.
        /// </summary>
        void OnMsg_NotifyMaiMaMJPaiList(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom == null)
            {
                return;
            }
            int errorCode = pcMsg.GetInt32();
            for (int i = 0; i < errorCode; i++)
            {
                MJInfo_TotalMJ pcMaiMaPaiInfo = new MJInfo_TotalMJ();
                pcMaiMaPaiInfo.bMJNO = pcMsg.GetByte();
                pcMaiMaPaiInfo.bRealCardID = pcMsg.GetByte();
                Debug.LogError("OnMsg_NotifyMaiMaMJPaiList()-> pcMaiMaPaiInfo.bMJNO:" + pcMaiMaPaiInfo.bMJNO + "  pcMaiMaPaiInfo.bRealCardID" + pcMaiMaPaiInfo.bRealCardID);
                CurGameRoom.MaiMaInfoList.Add(pcMaiMaPaiInfo);
            }
        }
        /// <summary>
        /// Stores the seat's fan count. CurGameRoom must be non-null here, because there is no room
        /// check before the lookup.
        /// </summary>
        void OnMsg_NotifyGameSeatHuanShuInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            pcGameSeat.un32FanShuNum = pcMsg.GetUInt32();
        }

        /// <summary>
        /// Reads a failure reply: the protocol ID that failed, an error code, a byte length and, if
        /// that length is above zero, a UTF-8 text. The text is shown unless it is null or equals
        /// the one literal text that is suppressed. A failed discard broadcasts DealMJPaiFail. A
        /// failed room entry returns the user to the plaza and broadcasts LoginGSFail.
        /// </summary>
        int OnMsg_NotifyAskFail(CMsg pcMsg)
        {
            int n32AskProtocolID = pcMsg.GetInt32();
            UnityEngine.Debug.LogError("OnMsg_NotifyAskFail()+n32AskProtocolID->" + n32AskProtocolID);
            int n32ErrorCode = pcMsg.GetInt32();
            uint un32ErrorInfoLen = pcMsg.GetUInt32();
            string pszErrorInfo = null;
            if (0 < un32ErrorInfoLen)
            {
                pszErrorInfo = pcMsg.GetString(un32ErrorInfoLen, (Encoding.UTF8), (Encoding.Unicode));
            }
            UnityEngine.Debug.LogWarning("GamePlaza_MainLogic.OnMsg_NotifyAskFail() n32AskProtocolID:" + n32AskProtocolID + " error coce:" + n32ErrorCode);
            if (pszErrorInfo != "找不到这张麻将牌" && pszErrorInfo != null)
            {
                ShowErrorInfo(n32ErrorCode, pszErrorInfo);
            }
            if (n32AskProtocolID == ((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDiscardMJPai))
            {
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DealMJPaiFail);
            }
            if (n32AskProtocolID == ((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEnterGameRoom))
            {
                if (SelfGameUser != null)
                {
                    SetSelfGameUserState(EUserState.eUserState_GamePlaza);
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_LoginGSFail);
                }
            }
            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Sets the wild (LaiZi) card and the PiZi card list. The count byte can exceed four, but
        /// only the first four IDs are stored; the rest are read and dropped so the stream stays
        /// aligned. For example, a count of 5 stores four IDs and skips the fifth.
        /// </summary>
        void OnMsg_NotifyLaiZiPiMJInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom != null)
            {
                byte bLaiZiCardID = pcMsg.GetByte();
                CurGameRoom.LaiZiCardID = bLaiZiCardID;
                byte bNum = pcMsg.GetByte();
                for (int i = 0; i < bNum; i++)
                {
                    byte bPiZiCardID = pcMsg.GetByte();
                    if (i < 4)
                    {
                        CurGameRoom.PiZiCardIDList[i] = bPiZiCardID;
                    }
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_LaiZiPiChange);
            }
        }

        /// <summary>
        /// 通知玩家杠牌数
        /// </summary>
        /// <param name="pcMsg"></param>
        void OnMsg_NotifyGameUserGangPaiFenShu(CMsg pcMsg)
        {
            // The seat ID is read before the room check and no user-state gate applies, so this
            // kong-count update is taken in any state while a room exists.
            uint un32GameSeatID = pcMsg.GetUInt32();
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            int n32GangNum = pcMsg.GetInt32();

            pcGameSeat.n32GangNum = n32GangNum;
        }

        /// <summary>
        /// Reads the old and the current diamond total and stores only the current one. The old
        /// total is broadcast with the seat ID so listeners can show the change.
        /// </summary>
        void OnMsg_NotifyGameSeatDiamondChange(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            long n64DiamondOld = pcMsg.GetInt64();
            long n64DiamondCurrent = pcMsg.GetInt64();


            pcGameSeat.GameUser.Diamond = n64DiamondCurrent;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatDiamondChange, un32GameSeatID, n64DiamondOld);
        }

        /// <summary>
        /// Same layout as the diamond update but for gold. It broadcasts the GameSeatDiamondChange
        /// event, passing the old gold total as the second argument.
        /// </summary>
        void OnMsg_NotifyGameSeatGoldChange(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            Int64 n64GoldOld = pcMsg.GetInt64();
            Int64 n64GoldCurrent = pcMsg.GetInt64();


            pcGameSeat.GameUser.Gold = n64GoldCurrent;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatDiamondChange, un32GameSeatID, n64GoldOld);
        }

        /// <summary>
        /// Score arrives as two 64-bit values and is cast to int before storing. A value outside
        /// the int range wraps in C#'s default unchecked context. The old score goes out on the
        /// same change event used for diamonds and gold.
        /// </summary>
        void OnMsg_NotifyGameSeatScoreChange(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            uint un32GameSeatID = pcMsg.GetUInt32();

            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null || pcGameSeat.GameUser == null)
            {
                return;
            }

            int n32ScoreOld = (int)(pcMsg.GetInt64());
            int n32ScoreCurrent = (int)(pcMsg.GetInt64());


            pcGameSeat.GameUser.Score = n32ScoreCurrent;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatDiamondChange, un32GameSeatID, (long)n32ScoreOld);
        }

        /// <summary>
        /// Reads the bao tile's MJNO and real card ID plus a flag, and broadcasts them without
        /// storing anything on the room.
        /// </summary>
        void OnMsg_NotifyBaoMJPaiInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            MJInfo_TotalMJ pcBaoMJInfo = new MJInfo_TotalMJ();

            pcBaoMJInfo.bMJNO = pcMsg.GetByte();
            pcBaoMJInfo.bRealCardID = pcMsg.GetByte();
            bool n8IfBao = pcMsg.GetBoolean();

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_BaoMJPaiInfo, pcBaoMJInfo, n8IfBao);
        }

        /// <summary>
        /// Updates every seat's remaining debt. Seats are assumed to have IDs 1 through the sent
        /// count, and one 64-bit debt is read per seat in that order. A missing seat ends the
        /// method early, which skips the remaining reads and the final broadcast.
        /// </summary>
        void OnMsg_NotifyGameSeatBankrupt(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            int n32NoPlayersIndex = pcMsg.GetInt32();//没钱点击准备的玩家位置
            int n32GameSeatCount = pcMsg.GetInt32();
            if (CurGameRoom == null)
            {
                return;
            }
            for (int i = 0; i < n32GameSeatCount; i++)
            {
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                if (pcGameSeat == null)
                {
                    return;
                }
                pcGameSeat.n64DebtGoldNum = pcMsg.GetInt64();//还剩多少金币
                // Two-step debt tracking across successive messages. A seat first seen with debt
                // above zero is marked as waiting to pay, and players other than its owner get a
                // notice. If the next message still shows debt, the seat becomes bankrupt and
                // waiting is cleared; if the debt is gone, only waiting is cleared.
                if (pcGameSeat.IfWaitPay)
                {
                    if (pcGameSeat.n64DebtGoldNum > 0)
                    {
                        pcGameSeat.IfBankrupt = true;
                        pcGameSeat.IfWaitPay = false;
                        Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_NotifyBankruptPlayerInfo, new IntData(i + 1));
                    }
                    else
                    {
                        pcGameSeat.IfWaitPay = false;
                    }
                }

                if (pcGameSeat.n64DebtGoldNum > 0 && pcGameSeat.IfBankrupt == false)
                {
                    pcGameSeat.IfWaitPay = true;
                    if (pcGameSeat.GameUser.GameUserID != SelfGameUser.GameUserID)
                    {
                        Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_ShowErrorInfo, new StringData("有玩家输光金豆，请等待补充"));
                    }
                }

                // When the self seat is newly in debt, the player gets a 15-second top-up prompt
                // and the plaza's gold-shortage flow starts.
                if (pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID && pcGameSeat.n64DebtGoldNum > 0 && pcGameSeat.IfBankrupt == false)
                {
                    Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_ShowErrorInfo, new StringData("请在15秒内完成补充金豆哦"));
                    GamePlaza_Function.GoldIsNotEnough();
                }




            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_NotifyGameSeatBankrupt, n32NoPlayersIndex);
        }
        /// <summary>
        /// Reads the debtor seat ID, the creditor seat ID, the amount moved and then the new gold
        /// totals for both seats, in that order.
        /// </summary>
        void OnMsg_NotifyRepayDebtInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

            if (null == pcGameSeat)
            {
                Debug.LogError("OnMsg_NotifyRepayDebtInfo()中pcGameSeat==null   " + un32GameSeatID);
            }

            uint un32OrderGameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcOrederGameSeat = CurGameRoom.GetGameSeatByID(un32OrderGameSeatID);

            if (null == pcOrederGameSeat)
            {
                Debug.LogError("OnMsg_NotifyRepayDebtInfo()中pcGameSeat==null   " + un32OrderGameSeatID);
            }

            Int64 n64GoldNumChange = pcMsg.GetInt64();
            pcGameSeat.GameUser.Gold = pcMsg.GetInt64();
            pcOrederGameSeat.GameUser.Gold = pcMsg.GetInt64();
        }

        /// <summary>
        /// Coroutine that waits 0.1 seconds and then shows a plaza message. The message joins the
        /// first seat's nickname, the given text, the other seat's nickname and the amount.
        /// </summary>
        IEnumerator ShowDebtInfo(TotalMJ_GameSeat pcGameSeat, TotalMJ_GameSeat pcTraGameSeat, Int64 n64DebtValue, string Info)
        {
            yield return new WaitForSeconds(.1f);
            GamePlaza_MainLogic.Instance.ShowErrorInfo(0, "玩家：" + pcGameSeat.GameUser.NickName + Info + pcTraGameSeat.GameUser.NickName + n64DebtValue + "金豆");
        }

        /// <summary>
        /// Forwards a seat ID that the server attaches to the table tile count; nothing is stored.
        /// </summary>
        void OnMsg_NotifyTableMJPaiNum(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            uint n32NoteGameSeatID = pcMsg.GetUInt32();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TableMJPaiNum, n32NoteGameSeatID);

        }

        /// <summary>
        /// Records the new banker seat and broadcasts it.
        /// </summary>
        void OnMsg_NotifyGameBankerChange(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32BankerSeatID = pcMsg.GetUInt32();
            CurGameRoom.GameBankerSeatID = un32BankerSeatID;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameBankerChange, CurGameRoom.GameBankerSeatID);
        }

        /// <summary>
        /// Forwards the kick-out time and type without any state gate, so the view is told even
        /// outside a game.
        /// </summary>
        void OnMsg_NotifyKickoutGameRoom(CMsg pcMsg)
        {
            int n32Time = pcMsg.GetInt32();
            int n32Type = pcMsg.GetInt32();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_NotifyKickoutGameRoom, n32Time, n32Type);
        }

        /// <summary>
        /// Closes a room: the room is dropped from the user's established rooms, and lifetime
        /// statistics are filled in for exactly four seats. Each seat record starts with a seat ID
        /// followed by its counters in fixed order. A seat that cannot be found is logged and its
        /// counters are not read.
        /// </summary>
        void OnMsg_NotifyGameRoomEndInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
  && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (SelfGameUser.EstablishGameRoomDic.ContainsKey(CurGameRoom.GameRoomID))
            {
                SelfGameUser.EstablishGameRoomDic.Remove(CurGameRoom.GameRoomID);
            }
            for (int i = 0; i < 4; i++)
            {
                uint n32GameSeat = pcMsg.GetUInt32();
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(n32GameSeat);
                if (null != pcGameSeat)
                {
                    pcGameSeat.GameSeatlumpSunRecord.un32ZiMoHuTims = pcMsg.GetUInt32();
                    pcGameSeat.GameSeatlumpSunRecord.un32HuPaoTimes = pcMsg.GetUInt32();
                    pcGameSeat.GameSeatlumpSunRecord.un32MoBaoTimes = pcMsg.GetUInt32();
                    pcGameSeat.GameSeatlumpSunRecord.un32DianPaoTimes = pcMsg.GetUInt32();
                    pcGameSeat.GameSeatlumpSunRecord.un32LianZhuangTimes = pcMsg.GetUInt32();
                    pcGameSeat.GameSeatlumpSunRecord.n32ScoreChanged = pcMsg.GetInt32();
                    pcGameSeat.GameSeatlumpSunRecord.n64GoldChanged = pcMsg.GetInt64();
                    pcGameSeat.GameSeatlumpSunRecord.n32ZongJuShu = pcMsg.GetInt32();
                    pcGameSeat.GameSeatlumpSunRecord.n32ShengJuShu = pcMsg.GetInt32();
                }
                else
                {
                    Debug.LogError("OnMsg_NotifyGameRoomEndInfo()->pcGameSeat=null");
                }

            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameOverGameInfo);
        }
        /// <summary>
        /// Stores the final dismiss-vote result and broadcasts it with the room. The per-seat votes
        /// are cleared only after the broadcast, so listeners still see how each seat voted.
        /// </summary>
        void OnMsg_NotifyDismissVoteResult(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom == null) return;
            EDissmissVoteCate eResult = (EDissmissVoteCate)pcMsg.GetInt32();
            CurGameRoom.DismissVotedResult = eResult;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DismissVoted, CurGameRoom);

            EDissmissVoteCate[] arrVoteList = CurGameRoom.DismissVoteList;
            for (uint i = 0; i < arrVoteList.Length; ++i)
            {
                arrVoteList[i] = EDissmissVoteCate.eDissmissVoteCate_None;
            }
        }

        /// <summary>
        /// Rebuilds the per-seat dismiss votes. Each entry is a seat ID and a vote, stored at index
        /// seatID minus 1, only for IDs 1 to 4 that fit the array; other entries are still read so
        /// alignment holds. For example, seat 3 goes to index 2. A trailing time value is forwarded
        /// to the view with the room.
        /// </summary>
        void OnMsg_NotifyDismissVoteInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom == null)
            {
                return;
            }
            int n32TimeLeft = pcMsg.GetInt32();
            uint un32VoteNum = pcMsg.GetUInt32();

            EDissmissVoteCate[] arrVoteList = CurGameRoom.DismissVoteList;
            for (uint i = 0; i < arrVoteList.Length; ++i)
            {
                arrVoteList[i] = EDissmissVoteCate.eDissmissVoteCate_None;
            }

            for (uint i = 0; i < un32VoteNum; ++i)
            {
                uint un32GameSeatID = pcMsg.GetUInt32();
                EDissmissVoteCate eVoteCate = (EDissmissVoteCate)pcMsg.GetInt32();
                if (un32GameSeatID >= 1 && un32GameSeatID <= 4 && un32GameSeatID <= arrVoteList.Length)
                {
                    arrVoteList[un32GameSeatID - 1] = eVoteCate;
                }
            }
            uint un32CaoLiSecTime = pcMsg.GetUInt32();

            CurGameRoom.DismissVoteTimer = n32TimeLeft;

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DismissVoteInfoUpdate, CurGameRoom, un32CaoLiSecTime);
        }

        /// <summary>
        /// Forwards a chat phrase: sender ID, phrase index and a length-prefixed UTF-8 text.
        /// </summary>
        void OnMsg_NotifyGameUserChatPhrase(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GsID = pcMsg.GetUInt32();

            int n32Idx = pcMsg.GetInt32();
            uint un32VoiceStrLen = pcMsg.GetUInt32();
            string DescMsg = pcMsg.GetString(un32VoiceStrLen, (Encoding.UTF8), (Encoding.Unicode));
            CGameEvent.Broadcast((int)EGameEvent.ePhraseInfo, un32GsID, n32Idx, DescMsg);
        }

        /// <summary>
        /// Forwards a chat expression index without any user-state gate.
        /// </summary>
        void OnMsg_NotifyGameUserChatExpression(CMsg pcMsg)
        {
            uint un32GsID = pcMsg.GetUInt32();

            int n32Idx = pcMsg.GetInt32();

            CGameEvent.Broadcast((int)EGameEvent.eExpressionInfo, un32GsID, n32Idx);
        }

        /// <summary>
        /// Fills the ready-hand detail cache for one discard candidate, keyed by the card ID the
        /// server sends. The entry count is one byte. Only the self seat's data is stored; the list
        /// is created on first use and cleared before refilling, so repeated replies replace rather
        /// than pile up.
        /// </summary>
        void OnMsg_TingPaiDetailInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            byte un8DisCardID = pcMsg.GetByte();
            int n32Length = pcMsg.GetByte();
            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == un32GameSeatID)
            {
                List<SMJHuPaiInfo_TotalMJ> dataList = null;
                if (!SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(un8DisCardID))
                {
                    SelfGameSeat.CurTingPaiDetaiLinfo.Add(un8DisCardID, new List<SMJHuPaiInfo_TotalMJ>());
                }
                dataList = SelfGameSeat.CurTingPaiDetaiLinfo[un8DisCardID];
                dataList.Clear();
                for (int i = 0; i < n32Length; i++)
                {
                    SMJHuPaiInfo_TotalMJ info = new SMJHuPaiInfo_TotalMJ();
                    info.FromMsg(pcMsg);
                    dataList.Add(info);
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, un8DisCardID, dataList);
            }
        }

        /// <summary>
        /// Replaces the self seat's list of discards that leave a ready hand, then marks each tile
        /// in hand whose real card ID is in that list. For example, with a list of 12 and 25, a
        /// tile with card 25 gets IfCouldTingPai true and a tile with card 13 gets false. Messages
        /// for other seats are read only up to the count.
        /// </summary>
        void OnMsg_NotifyCanTingPaiList(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            int n32Length = pcMsg.GetByte();
            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == un32GameSeatID)
            {
                SelfGameSeat.CurTingPaiList.Clear();
                for (int i = 0; i < n32Length; i++)
                {
                    byte un8MJCardID = pcMsg.GetByte();
                    SelfGameSeat.CurTingPaiList.Add(un8MJCardID);
                }
                for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                {
                    MJInfo_TotalMJ item = SelfGameSeat.EnableMJList[i];
                    bool flag = false;
                    for (int y = 0; y < SelfGameSeat.CurTingPaiList.Count; y++)
                    {
                        if (SelfGameSeat.CurTingPaiList[y] == item.bRealCardID)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag)
                    {
                        item.IfCouldTingPai = true;
                    }
                    else
                    {
                        item.IfCouldTingPai = false;
                    }
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_CurGameSeatTingPaiListUpdate, SelfGameSeat);
            }
        }

        /// <summary>
        /// Reads a cause code and a length-prefixed text and shows the text; the cause code is not
        /// used.
        /// </summary>
        void OnMsg_NotifyTipsInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
           uint un32TipsCause = pcMsg.GetUInt32();
           uint un32TipsLen = pcMsg.GetUInt32();
           string pszTips = pcMsg.GetString(un32TipsLen, (Encoding.UTF8), (Encoding.Unicode));
            ShowErrorInfo(0, pszTips);
        }

        /// <summary>
        /// Rewrites the card of one self-hand tile after an exchange and re-evaluates its
        /// missing-suit lock. The suit is the card ID rounded down to tens; for example, 27 gives
        /// 20. The tile is disabled when that suit equals the seat's QuePaiCate and enabled
        /// otherwise.
        /// </summary>
        void OnMsg_NotifyExchangeMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            byte un8MJNO = pcMsg.GetByte();
            byte un8MJCardID = pcMsg.GetByte();

            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == un32GameSeatID)
            {
                MJInfo_TotalMJ pcHandMJInfo = SelfGameSeat.GetMJInfoByNO(un8MJNO);
                if (pcHandMJInfo != null)
                {
                    pcHandMJInfo.bRealCardID = un8MJCardID;
                    EMJCate_TotalMJ eMJCate = (EMJCate_TotalMJ)(un8MJCardID / 10 * 10);
                    if (SelfGameSeat.QuePaiCate == eMJCate)
                    {
                        pcHandMJInfo.IfDisabled = true;
                    }
                    else
                    {
                        pcHandMJInfo.IfDisabled = false;
                    }
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_ExchangeMJPai, SelfGameSeat, un8MJNO);
                }


            }
        }


        /// <summary>
        /// Stores a seat's auto-play flag and broadcasts the seat. Without a room it only logs.
        /// </summary>
        void OnMsg_NotifyTuoGuanInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            bool bIfTuoGuan = pcMsg.GetBoolean();

            if (CurGameRoom != null)
            {
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
                pcGameSeat.IfTuoGuan = bIfTuoGuan;
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TuoGuanInfoUpdate, pcGameSeat);
            }
            else
            {
                Debug.LogError("CurGameRoom==null   bIfTuoGuan : " + bIfTuoGuan);
            }
        }

        /// <summary>
        /// Marks the three tiles the server suggests for the swap as selected in the self seat's
        /// hand. Tiles already selected are left as they are, and no tile is deselected. Messages
        /// for other seats stop after the seat ID.
        /// </summary>
        void OnMsg_NotifyHuanShanZhangTips(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            if (SelfGameUser != null && CurGameRoom != null && SelfGameUser.CurPosInfo.un32GameSeatID == un32GameSeatID)
            {
                TotalMJ_GameSeat pcTargetGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
                for (int i = 0; i < 3; i++)
                {
                    pcTargetGameSeat.HuanShanZhangTipMJNO[i] = pcMsg.GetByte();
                }
                for (int i = 0; i < pcTargetGameSeat.EnableMJList.Count; i++)
                {
                    if (pcTargetGameSeat.EnableMJList[i].bMJNO == pcTargetGameSeat.HuanShanZhangTipMJNO[0] ||
                        pcTargetGameSeat.EnableMJList[i].bMJNO == pcTargetGameSeat.HuanShanZhangTipMJNO[1] ||
                    pcTargetGameSeat.EnableMJList[i].bMJNO == pcTargetGameSeat.HuanShanZhangTipMJNO[2])
                    {
                        pcTargetGameSeat.EnableMJList[i].IfSelected = true;

                    }
                }
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_HuanSanZhangTips, pcTargetGameSeat);
            }
        }
        /// <summary>
        /// Replaces a seat's list of winning tiles (JiaoPai) with full win details. Each entry has
        /// the tile's five bytes, four seat and user IDs, a score and a long run of flags, counts
        /// and category bytes.
        /// </summary>
        void OnMsg_NotifyGameSeatJaoPaiList(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
  && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null) return;
            int n32Length = pcMsg.GetInt32();
            pcGameSeat.CurJiaoPaiList.Clear();
            for (int i = 0; i < n32Length; i++)
            {
                // Each entry starts from SMJHuPaiInfo_TotalMJ.Zero and gets its own new tile
                // object. The reads that follow are the wire order; inserting, removing or
                // reordering any one shifts this entry and every later entry.
                SMJHuPaiInfo_TotalMJ pcSMJHuPaiInfo_TotalMJ = SMJHuPaiInfo_TotalMJ.Zero;
                MJInfo_TotalMJ pcSMJHuPaiInfo_MJInfo = new MJInfo_TotalMJ();//结算胡的麻将牌
                pcSMJHuPaiInfo_MJInfo.bMJNO = pcMsg.GetByte();
                pcSMJHuPaiInfo_MJInfo.bRealCardID = pcMsg.GetByte();
                pcSMJHuPaiInfo_MJInfo.bWorkCardID = pcMsg.GetByte();
                pcSMJHuPaiInfo_MJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                pcSMJHuPaiInfo_MJInfo.bPaiXinNO = pcMsg.GetByte();
                pcSMJHuPaiInfo_TotalMJ.sTarMJPaiInfo = pcSMJHuPaiInfo_MJInfo;
                pcSMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID = pcMsg.GetUInt32();
                pcSMJHuPaiInfo_TotalMJ.un32HuPaiGameUserID = pcMsg.GetUInt32();
                pcSMJHuPaiInfo_TotalMJ.un32TarGameSeatID = pcMsg.GetUInt32();
                pcSMJHuPaiInfo_TotalMJ.un32TarGameUserID = pcMsg.GetUInt32();

                pcSMJHuPaiInfo_TotalMJ.n32FenShu = pcMsg.GetInt32();
                pcSMJHuPaiInfo_TotalMJ.bIfHuPai = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfGangShangHua = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfGangShangPao = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfQiangGang = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfHaiDiLaoYue = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfZhiMo = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfTianHu = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfDiHu = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfTingPai = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfMenQing = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfDuanYaoJiu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfDaiYaoJiu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfDaDuiZhi = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfQiaoQiDui = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfLongQiDui = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfQingYiShe = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfJinGouGou = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfBianHu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfJiaHu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfKaiMeng = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfKXW = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfGui = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfShouGui = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfBaoJiao = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfQianShi = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfHouShi = pcMsg.GetBoolean();


                // Three byte counts sit between two blocks of booleans in the wire order, so their
                // position must stay exactly here.
                pcSMJHuPaiInfo_TotalMJ.bGouPaiNum = pcMsg.GetByte();

                pcSMJHuPaiInfo_TotalMJ.bLongPaiNum = pcMsg.GetByte();
                pcSMJHuPaiInfo_TotalMJ.bMJCateNum = pcMsg.GetByte();

                pcSMJHuPaiInfo_TotalMJ.bIfDanDiao = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfZhuanJia = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfTongBao = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfMoBao = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfQingShanDa = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfLaiZiHu = pcMsg.GetBoolean();

                pcSMJHuPaiInfo_TotalMJ.bIfFengYiShe = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfJiangYiShe = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfJingDing = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfGuangMinDing = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfShanYangKaiTai = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfLiangJian = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfXiaoShanYuan = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfDaShanYuan = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfDaHu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfLiangDao = pcMsg.GetBoolean();//亮倒
                // The LaiZi usage counts and the ShiGuiYi byte are single bytes, while the two
                // seat IDs after them are 32-bit values.
                pcSMJHuPaiInfo_TotalMJ.bUseLaiZiPaiNum = pcMsg.GetByte();//使用癞子麻将牌数量
                pcSMJHuPaiInfo_TotalMJ.bLaiZiBenSheChiPaiNum = pcMsg.GetByte();//癞子 本身当牌使用的数量
                pcSMJHuPaiInfo_TotalMJ.bKaiKouNum = pcMsg.GetByte();//形成开扣的牌数量
                pcSMJHuPaiInfo_TotalMJ.ePaiXin_ShiGuiYi = pcMsg.GetByte();//是否是 十归一
                pcSMJHuPaiInfo_TotalMJ.un32ChenBaoGameSeatID = pcMsg.GetUInt32();
                pcSMJHuPaiInfo_TotalMJ.un32HuanJingGameSeatID = pcMsg.GetUInt32();
                pcSMJHuPaiInfo_TotalMJ.bIfQuanQiuRen = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfYingHu = pcMsg.GetBoolean();
                pcSMJHuPaiInfo_TotalMJ.bIfFaHuan = pcMsg.GetBoolean();
                // The three closing category bytes are cast straight to their enums, with no range
                // check on the byte value.
                pcSMJHuPaiInfo_TotalMJ.eHuPaiDingCate = (EHuPaiDingCate)pcMsg.GetByte();//顶张胡牌种类
                pcSMJHuPaiInfo_TotalMJ.eHuPaiJingCate = (EHuPaiJingCate)pcMsg.GetByte();//镜子胡牌种类
                pcSMJHuPaiInfo_TotalMJ.eHuPaiBaoCate = (EHuPaiBaoCate)pcMsg.GetByte();//包子胡牌种类

                // The entry is appended only after all of its fields are read; the broadcast
                // passes the seat once the whole list has been rebuilt.
                pcGameSeat.CurJiaoPaiList.Add(pcSMJHuPaiInfo_TotalMJ);
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_SMJCurJiaoPaiInfoUpdate, pcGameSeat);
        }

        /// <summary>
        /// Stores a GPS position for the self user or for another user in the room, chosen by user
        /// ID, and broadcasts that user. An ID not found in the room is read and dropped without a
        /// broadcast.
        /// </summary>
        void OnMsg_NotifyGameUserEarthPos(CMsg pcMsg)
        {
            Debug.Log("收到定位下行");
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            uint un32GameUserID = pcMsg.GetUInt32();
            double dLongitude = pcMsg.GetDouble();
            double dLatitude = pcMsg.GetDouble();
            Debug.Log("收到定位下行 un32GameUserID：" + un32GameUserID);
            Common_User pcTargetGameUser = null;
            if (SelfGameUser != null && un32GameUserID == SelfGameUser.GameUserID)
            {
                SelfGameUser.Longitude = dLongitude;
                SelfGameUser.Latitude = dLatitude;
                pcTargetGameUser = SelfGameUser;
                Debug.Log("我自己的定位->dLongitude:" + dLongitude + "dLatitude:" + dLatitude);
            }
            else
            {
                if (CurGameRoom != null)
                {
                    Common_User pcGameUser = CurGameRoom.GetGameUserByID(un32GameUserID);
                    if (pcGameUser != null)
                    {
                        pcGameUser.Longitude = dLongitude;
                        pcGameUser.Latitude = dLatitude;
                        pcTargetGameUser = pcGameUser;
                        Debug.Log("不是我自己的定位->dLongitude:" + dLongitude + "dLatitude:" + dLatitude);
                    }
                }
            }
            if (pcTargetGameUser != null)
            {
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserGPSPosition, pcTargetGameUser);
            }
        }

        /// <summary>
        /// Reads the same failure layout as OnMsg_NotifyAskFail, shows the text and broadcasts the
        /// protocol ID, error code and text as an AskRet event.
        /// </summary>
        void OnMsg_AskRet(CMsg pcMsg)
        {
            int n32AskProtocolID = pcMsg.GetInt32();
            int n32ErrorCode = pcMsg.GetInt32();
            uint un32ErrorInfoLen = pcMsg.GetUInt32();
            string pszErrorInfo = null;
            if (0 < un32ErrorInfoLen)
            {
                pszErrorInfo = pcMsg.GetString(un32ErrorInfoLen, (Encoding.UTF8), (Encoding.Unicode));
            }
            UnityEngine.Debug.LogWarning("CQMJ_MainLogic.OnMsg_AskRet() n32AskProtocolID:" + n32AskProtocolID + " error coce:" + n32ErrorCode);
            ShowErrorInfo(n32ErrorCode, pszErrorInfo);
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_AskRet, n32AskProtocolID, n32ErrorCode, pszErrorInfo);
        }

        /// <summary>
        /// Forwards received voice data. The length field is in bytes and is divided by four to get
        /// the float count; for example, 400 bytes gives 100 floats. This matches
        /// PostMsgToGS_AskSpeek, which writes its float count times four.
        /// </summary>
        void OnMsg_NotifyGameUserSpeek(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GsID = pcMsg.GetUInt32();
            uint un32LenOfVoiceData = pcMsg.GetUInt32();
            un32LenOfVoiceData /= 4;
            float[] pafVoiceData = new float[un32LenOfVoiceData];
            for (uint i = 0; i < un32LenOfVoiceData; ++i)
            {
                pafVoiceData[i] = pcMsg.GetFloat();
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserSpeek, un32GsID, un32LenOfVoiceData, pafVoiceData);
        }

        /// <summary>
        /// Forwards a chat text: sender ID, then a length-prefixed UTF-8 message.
        /// </summary>
        void OnMsg_NotifyGameUserChat(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GsID = pcMsg.GetUInt32();
            uint un32LenOfUTF8Msg = pcMsg.GetUInt32();

            string pszMessage = pcMsg.GetString(un32LenOfUTF8Msg, (Encoding.UTF8), (Encoding.Unicode));
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatChatMessage, un32GsID, pszMessage);
        }

        /// <summary>
        /// Ends one round. It counts the round, stores the bao tile, reads a block of results per
        /// seat, turns every tile of seats 1 to 4 face-up (LiangDao) and drops the room from the
        /// established rooms. PlayedRound is increased before any parsing, so a seat-lookup failure
        /// further down still counts the round.
        /// </summary>
        void OnMsg_NotifyGameRoundEndInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom != null)
            {
                CurGameRoom.PlayedRound += 1;
            }
            UInt64 un64GameRoomID = pcMsg.GetUInt64();
            uint un32GameRoundAccountID = pcMsg.GetUInt32();
            int n32IfHuangFan = pcMsg.GetInt32();

            MJInfo_TotalMJ pcBaoPaiMJ = new MJInfo_TotalMJ();
            pcBaoPaiMJ.bMJNO = pcMsg.GetByte();
            pcBaoPaiMJ.bRealCardID = pcMsg.GetByte();
            Debug.Log("OnMsg_NotifyGameRoundEndInfo()—》 m_pcBaoPaiMJ.bMJNO;" + pcBaoPaiMJ.bMJNO + "m_pcBaoPaiMJ.bRealCardID:" + pcBaoPaiMJ.bRealCardID);
            int n32GameSeatCount = pcMsg.GetInt32();

            CurGameRoom.BaoMJPaiInfo = pcBaoPaiMJ;

            // Each seat block holds a seat ID, then the winner count, dian-pao count, bao-zhuang
            // count, round score change, round gold change, end score and a cap flag. Only the two
            // counts and the cap flag are stored; the other values are read to keep alignment. An
            // unknown seat ends the method early, skipping the reveal, the dictionary removal and
            // the broadcast.
            for (int n32Idx = 0; n32Idx < n32GameSeatCount; ++n32Idx)
            {
                uint un32GameSeatID = pcMsg.GetUInt32();

                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

                if (pcGameSeat == null)
                {
                    UnityEngine.Debug.LogWarning("OnMsg_NotifyGameRoundEndInfo() invalid game seat. un64GameRoomID:" + un64GameRoomID + " un32GameSeatID:" + un32GameSeatID);
                    return;
                }
                // The two counters are zeroed before the new values are read and stored, so a
                // stale value is never kept alongside the new ones.
                pcGameSeat.n32DainPaoNum = 0;
                pcGameSeat.n32BaoZhuangNum = 0;
                int n32WinnerNum = pcMsg.GetInt32();
                int n32DainPaoNum = pcMsg.GetInt32();
                int n32BaoZhuangNum = pcMsg.GetInt32();
                int n32ThisRoundScoreChanged = pcMsg.GetInt32();
                Int64 n64ThisRoundGoldChanged = pcMsg.GetInt64();
                Int64 n64EndScore = pcMsg.GetInt64();

                pcGameSeat.IfFengDing = pcMsg.GetBoolean();
                pcGameSeat.n32DainPaoNum = n32DainPaoNum;
                pcGameSeat.n32BaoZhuangNum = n32BaoZhuangNum;
                pcGameSeat.IfWaitPay = false;
            }

            for (int i = 0; i < 4; i++)
            {
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                if (pcGameSeat != null)
                {
                    for (int j = 0; j < pcGameSeat.EnableMJList.Count; j++)
                    {
                        if (pcGameSeat.EnableMJList[j].eMJState != EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao)
                        {
                            pcGameSeat.EnableMJList[j].eMJState = EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao;
                        }
                    }
                }
            }
            if (SelfGameUser.EstablishGameRoomDic.ContainsKey(un64GameRoomID))
            {
                SelfGameUser.EstablishGameRoomDic.Remove(un64GameRoomID);
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_BaoMJNOInfoUpdate, pcBaoPaiMJ);

            return;
        }

        /// <summary>
        /// Appends one account record to the room. It holds the seat, the category, changes and
        /// current totals, then four score/user-ID pairs followed by four gold/user-ID pairs. The
        /// second pass also writes un32GameUserID, so the IDs sent with the gold values replace
        /// those sent with the scores. The record is broadcast once complete.
        /// </summary>
        void OnMsg_NotifyGameAccount(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            SGameAccountRecord_TotalMJ sGameAccountRecord_TotalMJStu = new SGameAccountRecord_TotalMJ();

            sGameAccountRecord_TotalMJStu.un32GameSeatID = pcMsg.GetUInt32();
            sGameAccountRecord_TotalMJStu.eGameAccountCate = (EGameAccountCate_TotalMJ)pcMsg.GetInt32();

            sGameAccountRecord_TotalMJStu.n32ScoreChanged = pcMsg.GetInt32();
            sGameAccountRecord_TotalMJStu.n64GoldChanged = pcMsg.GetInt64();

            sGameAccountRecord_TotalMJStu.n64CurScore = pcMsg.GetInt32();
            sGameAccountRecord_TotalMJStu.n64CurGold = pcMsg.GetInt64();
            sGameAccountRecord_TotalMJStu.n32MJHuPaiFengShu = pcMsg.GetInt32();

            sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord = new SGameAccountGameSeatRecord[4];
            for (int i = 0; i < 4; ++i)
            {
                sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord[i] = new SGameAccountGameSeatRecord();
                sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord[i].n32ScoreChanged = pcMsg.GetInt32();
                sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord[i].un32GameUserID = (uint)pcMsg.GetInt32();
            }

            for (int i = 0; i < 4; ++i)
            {
                sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord[i].n64GoldChanged = pcMsg.GetInt64();
                sGameAccountRecord_TotalMJStu.pasAccountGameSeatRecord[i].un32GameUserID = (uint)pcMsg.GetInt32();
            }
            sGameAccountRecord_TotalMJStu.un32GameAccountID = (uint)pcMsg.GetInt32();

            CurGameRoom.GameAccountRecordList.Add(sGameAccountRecord_TotalMJStu);
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(sGameAccountRecord_TotalMJStu.un32GameSeatID);

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameAccount, sGameAccountRecord_TotalMJStu);

        }

        /// <summary>
        /// Applies a win. The full win info is parsed through FromMsg before the room check, so the
        /// message is consumed either way. The target tile is moved from the target seat's lists to
        /// the winning seat with state Hu. If the target seat no longer has it, a new tile object
        /// is built from the message. The record is appended to HuPaiRecordList.
        /// </summary>
        void OnMsg_NotifyGameUserHuMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            CMJHuPaiRecord_TotalMJ pcMJHuPaiRecord = new CMJHuPaiRecord_TotalMJ();
            SMJHuPaiInfo_TotalMJ cMJHuPaiInfo_TotalMJ = new SMJHuPaiInfo_TotalMJ();
            cMJHuPaiInfo_TotalMJ.FromMsg(pcMsg);
            pcMJHuPaiRecord.sMJHuPaiInfo_TotalMJ = cMJHuPaiInfo_TotalMJ;
            uint un32DianPaoGameSeatID = cMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID;
            uint pcMJNoTargetGameSeatID = cMJHuPaiInfo_TotalMJ.un32TarGameSeatID;
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcHunPaiGameSeat = CurGameRoom.GetGameSeatByID(cMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID);
            TotalMJ_GameSeat pcDianPaoGameSeat = CurGameRoom.GetGameSeatByID(cMJHuPaiInfo_TotalMJ.un32TarGameSeatID);
            MJInfo_TotalMJ pcTarGetMJInfo = pcDianPaoGameSeat.GetMJInfoByNO(cMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bMJNO);
            if (pcTarGetMJInfo != null)
            {
                // The tile is taken out of the seat that played it before its card and state
                // change, then added to the winner, so it is held by only one seat at a time.
                pcDianPaoGameSeat.RemoveMJInfoByNO(pcTarGetMJInfo.bMJNO);
                pcTarGetMJInfo.bRealCardID = pcMJHuPaiRecord.sMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bRealCardID;
                pcTarGetMJInfo.IfCouldTingPai = false;
            }
            else
            {
                pcTarGetMJInfo = new MJInfo_TotalMJ();
                pcTarGetMJInfo.bMJNO = pcMJHuPaiRecord.sMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bMJNO;
                pcTarGetMJInfo.bRealCardID = pcMJHuPaiRecord.sMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bRealCardID;
                pcTarGetMJInfo.IfCouldTingPai = false;
            }
            pcTarGetMJInfo.eMJState = EMJState_TotalMJ.eMJPaiState_TotalMJ_Hu;
            pcTarGetMJInfo.IfDisabled = false;
            pcHunPaiGameSeat.AddMJInfo(pcTarGetMJInfo);

            pcHunPaiGameSeat.IfHuPai = true;
            CurGameRoom.HuPaiRecordList.Add(pcMJHuPaiRecord.sMJHuPaiInfo_TotalMJ);
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserHuMJPai, pcMJHuPaiRecord, pcTarGetMJInfo);
        }

        /// <summary>
        /// Applies an Eat (chow). The target tile moves from the target seat to the eating seat,
        /// then the count of hand tiles that form the set follows. Each of those is taken out with
        /// RemoveMJInfoByNO and put back with AddMJInfo only after its card and state fields are
        /// rewritten, so AddMJInfo receives the tile with its new state.
        /// </summary>
        void OnMsg_NotifyGameUserEatMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            uint un32TarGameSeatID = pcMsg.GetUInt32();

            byte un8MJNO = pcMsg.GetByte();
            byte bMJCardID = pcMsg.GetByte();
            byte un8MJWorkCardID = pcMsg.GetByte();
            byte un8MJState = pcMsg.GetByte();
            byte un8MJPaiXinNO = pcMsg.GetByte();

            TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            TotalMJ_GameSeat pcTarGameSeat = CurGameRoom.GetGameSeatByID(un32TarGameSeatID);

            MJInfo_TotalMJ pcTarMJInfo = pcTarGameSeat.GetMJInfoByNO(un8MJNO);
            if (pcTarMJInfo != null)
            {
                pcTarGameSeat.RemoveMJInfoByNO(un8MJNO);
            }

            pcTarMJInfo.bMJNO = un8MJNO;
            pcTarMJInfo.bRealCardID = bMJCardID;
            pcTarMJInfo.bWorkCardID = un8MJWorkCardID;
            pcTarMJInfo.eMJState = (EMJState_TotalMJ)un8MJState;
            pcTarMJInfo.bPaiXinNO = un8MJPaiXinNO;
            pcTarMJInfo.IfDisabled = false;
            pcTarMJInfo.IfCouldTingPai = false;
            gameSeat.AddMJInfo(pcTarMJInfo);
            CEatPaiInfo PaiInfo = new CEatPaiInfo();

            byte n8MJPaiCount = pcMsg.GetByte();

            for (byte i = 0; i < n8MJPaiCount; i++)
            {
                byte un8MJPaiNO = pcMsg.GetByte();

                MJInfo_TotalMJ pcOPMJInfo = gameSeat.GetMJInfoByNO(un8MJPaiNO);
                if (pcOPMJInfo != null)
                {
                    gameSeat.RemoveMJInfoByNO(un8MJPaiNO);
                }
                pcOPMJInfo.bRealCardID = pcMsg.GetByte();
                pcOPMJInfo.bWorkCardID = pcMsg.GetByte();
                pcOPMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                pcOPMJInfo.bPaiXinNO = pcMsg.GetByte();
                pcOPMJInfo.IfDisabled = false;
                pcOPMJInfo.IfCouldTingPai = false;
                gameSeat.AddMJInfo(pcOPMJInfo);

                PaiInfo.pcOPMJInfoList.Add(pcOPMJInfo);
            }
            PaiInfo.un32EatPaiGameSeatID = un32GameSeatID;
            PaiInfo.un32EatPaiTarGameSeatID = un32TarGameSeatID;
            PaiInfo.pcTarMJInfo = pcTarMJInfo;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserEatMJPai, PaiInfo);

            // After the self seat eats, its ready-hand marks, candidate list and detail cache are
            // cleared, because the hand changed. The view is told to hide the ready-hand panel.
            if (gameSeat == SelfGameSeat)
            {
                for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                {
                    SelfGameSeat.EnableMJList[i].IfCouldTingPai = false;
                }
                SelfGameSeat.CurTingPaiList.Clear();
                SelfGameSeat.CurTingPaiDetaiLinfo.Clear();
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_CurGameSeatTingPaiListUpdate, gameSeat);
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
            }
        }

        /// <summary>
        /// Applies a Kong. It reads both seat IDs, one integer that is skipped, the bu-gang,
        /// soft-kong and robbed-kong flags, then the target tile, which must still belong to the
        /// target seat; otherwise the error is logged and the rest is left unread. The meld tiles
        /// follow; a tile the seat does not hold is logged and skipped. The seat's hand is sorted
        /// by card before the broadcast.
        /// </summary>
        void OnMsg_NotifyGameUserGangMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            uint un32TarGameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (gameSeat == null)
            {
                return;
            }
            TotalMJ_GameSeat pcTarGameSeat = CurGameRoom.GetGameSeatByID(un32TarGameSeatID);
            if (pcTarGameSeat == null)
            {
                return;
            }
            pcMsg.GetInt32();

            bool IfBuGang = pcMsg.GetBoolean();
            bool IFRuanGang = pcMsg.GetBoolean();
            bool QiangGang = pcMsg.GetBoolean();

            byte bGangPaiMJNO = pcMsg.GetByte();
            byte bMJCardID = pcMsg.GetByte();
            byte un8MJWorkCardID = pcMsg.GetByte();
            byte un8MJState = pcMsg.GetByte();
            byte un8MJPaiXinNO = pcMsg.GetByte();
            MJInfo_TotalMJ pcReturnGangPaiSelfMJInfo = null;

            pcReturnGangPaiSelfMJInfo = pcTarGameSeat.GetMJInfoByNO(bGangPaiMJNO);
            if (pcReturnGangPaiSelfMJInfo != null)
            {
                pcTarGameSeat.RemoveMJInfoByNO(bGangPaiMJNO);
            }
            else
            {
                Debug.LogError("OnMsg_NotifyGameUserGangMJPai()->bGangPaiMJNO:" + bGangPaiMJNO);
                return;
            }
            pcReturnGangPaiSelfMJInfo.bRealCardID = bMJCardID;
            pcReturnGangPaiSelfMJInfo.bWorkCardID = un8MJWorkCardID;
            pcReturnGangPaiSelfMJInfo.eMJState = (EMJState_TotalMJ)un8MJState;
            pcReturnGangPaiSelfMJInfo.bPaiXinNO = un8MJPaiXinNO;
            pcReturnGangPaiSelfMJInfo.IfDisabled = false;
            pcReturnGangPaiSelfMJInfo.IfCouldTingPai = false;
            gameSeat.AddMJInfo(pcReturnGangPaiSelfMJInfo);
            CGangPaiInfo gangPaiInfo = new CGangPaiInfo();
            gangPaiInfo.b_IfBuGang = IfBuGang;
            gangPaiInfo.b_IFRuanGang = IFRuanGang;
            gangPaiInfo.b_QiangGang = QiangGang;
            pcReturnGangPaiSelfMJInfo.IfBuGang = gangPaiInfo.b_IfBuGang;
            byte n8MJPaiCount = pcMsg.GetByte();

            for (byte i = 0; i < n8MJPaiCount; i++)
            {
                byte un8MJPaiNO = pcMsg.GetByte();

                MJInfo_TotalMJ pcTarMJInfo = gameSeat.GetMJInfoByNO(un8MJPaiNO);
                if (pcTarMJInfo != null)
                {
                    gameSeat.RemoveMJInfoByNO(un8MJPaiNO);
                }
                if (pcTarMJInfo == null)
                {
                    Debug.LogError("OnMsg_NotifyGameUserGangMJPai()->bMJPaiNO:" + un8MJPaiNO);
                    continue;
                }
                pcTarMJInfo.bRealCardID = pcMsg.GetByte();
                pcTarMJInfo.bWorkCardID = pcMsg.GetByte();
                pcTarMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                pcTarMJInfo.bPaiXinNO = pcMsg.GetByte();
                pcTarMJInfo.IfDisabled = false;
                pcTarMJInfo.IfCouldTingPai = false;
                gameSeat.AddMJInfo(pcTarMJInfo);
                gangPaiInfo.pcOPMJInfoList.Add(pcTarMJInfo);
            }
            gangPaiInfo.un32GangPaiGameSeatID = un32GameSeatID;
            gangPaiInfo.un32GangPaiTarGameSeatID = un32TarGameSeatID;
            gangPaiInfo.pcTarMJInfo = pcReturnGangPaiSelfMJInfo;
            gameSeat.SortEnableMJInfoByCardID();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserGangMJPai, gangPaiInfo);

            // Unlike Eat and Peng, a Kong clears the self seat's ready-hand data only when the
            // seat is not already declared ready. A ready seat keeps its list, and the ready-hand
            // panel is not cleared here.
            if (gameSeat == SelfGameSeat)
            {
                if (!SelfGameSeat.IfTingPai)
                {
                    for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                    {
                        SelfGameSeat.EnableMJList[i].IfCouldTingPai = false;
                    }
                    SelfGameSeat.CurTingPaiList.Clear();
                    SelfGameSeat.CurTingPaiDetaiLinfo.Clear();
                    CGameEvent.Broadcast((int)EGameEvent.eGameEvent_CurGameSeatTingPaiListUpdate, gameSeat);
                }
            }
        }

        /// <summary>
        /// Applies a Peng with the same move-and-rewrite steps as Eat. A target tile the target
        /// seat does not hold ends the method after logging. A hand tile it does not hold is logged
        /// and skipped.
        /// </summary>
        void OnMsg_NotifyGameUserPengMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            uint un32TarGameSeatID = pcMsg.GetUInt32();

            byte un8PengPaiMJNO = pcMsg.GetByte();

            byte bMJCardID = pcMsg.GetByte();
            byte un8MJWorkCardID = pcMsg.GetByte();
            byte un8MJState = pcMsg.GetByte();
            byte un8MJPaiXinNO = pcMsg.GetByte();

            TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            TotalMJ_GameSeat pcTarGameSeat = CurGameRoom.GetGameSeatByID(un32TarGameSeatID);
            MJInfo_TotalMJ pcPengMJInfo = pcTarGameSeat.GetMJInfoByNO(un8PengPaiMJNO);
            if (pcPengMJInfo != null)
            {
                pcTarGameSeat.RemoveMJInfoByNO(un8PengPaiMJNO);
            }
            else
            {
                Debug.LogError("OnMsg_NotifyGameUserPengMJPai()->bPengPaiMJNO:" + un8PengPaiMJNO);
                return;
            }
            pcPengMJInfo.bMJNO = un8PengPaiMJNO;
            pcPengMJInfo.bRealCardID = bMJCardID;
            pcPengMJInfo.bWorkCardID = un8MJWorkCardID;
            pcPengMJInfo.eMJState = (EMJState_TotalMJ)un8MJState;
            pcPengMJInfo.bPaiXinNO = un8MJPaiXinNO;
            pcPengMJInfo.IfDisabled = false;
            pcPengMJInfo.IfCouldTingPai = false;
            gameSeat.AddMJInfo(pcPengMJInfo);
            CPengPaiInfo pengPaiInfo = new CPengPaiInfo();
            byte n8MJPaiCount = pcMsg.GetByte();


            for (byte i = 0; i < n8MJPaiCount; i++)
            {
                byte un8MJPaiNO = pcMsg.GetByte();

                MJInfo_TotalMJ pcTarMJInfo = gameSeat.GetMJInfoByNO(un8MJPaiNO);
                if (pcTarMJInfo != null)
                {
                    gameSeat.RemoveMJInfoByNO(un8MJPaiNO);
                }
                else
                {
                    Debug.LogError("OnMsg_NotifyGameUserPengMJPai()->bMJPaiNO:" + un8MJPaiNO);
                    continue;
                }
                pcTarMJInfo.bRealCardID = pcMsg.GetByte();
                pcTarMJInfo.bWorkCardID = pcMsg.GetByte();
                pcTarMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                pcTarMJInfo.bPaiXinNO = pcMsg.GetByte();
                pcTarMJInfo.IfDisabled = false;
                pcTarMJInfo.IfCouldTingPai = false;
                gameSeat.AddMJInfo(pcTarMJInfo);
                pengPaiInfo.pcOPMJInfoList.Add(pcTarMJInfo);
            }
            pengPaiInfo.un32PengPaiGameSeatID = un32GameSeatID;
            pengPaiInfo.un32PengPaiTarGameSeatID = un32TarGameSeatID;
            pengPaiInfo.pcTarMJInfo = pcPengMJInfo;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserPengMJPai, pengPaiInfo);

            if (gameSeat == SelfGameSeat)
            {
                for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                {
                    SelfGameSeat.EnableMJList[i].IfCouldTingPai = false;
                }
                SelfGameSeat.CurTingPaiList.Clear();
                SelfGameSeat.CurTingPaiDetaiLinfo.Clear();
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_CurGameSeatTingPaiListUpdate, gameSeat);
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
            }

        }

        void OnMsg_NotifyOperationTips(CMsg pcMsg)
        {

        }

        /// <summary>
        /// Applies a discard by any seat. The tile is taken out and re-added with its new state and
        /// card, the hand is re-sorted, and the discard is broadcast. A pending newly drawn tile is
        /// then cleared with a pick effect event, and the seat's discard count rises by one. A tile
        /// the seat does not hold is logged and the message is dropped.
        /// </summary>
        void OnMsg_NotifyGameUserDiscardMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            byte un8MJNO = pcMsg.GetByte();
            byte bMJCardID = pcMsg.GetByte();
            byte un8MJWorkCardID = pcMsg.GetByte();
            EMJState_TotalMJ un8MJState = (EMJState_TotalMJ)pcMsg.GetByte();

            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (gameSeat == null)
            {
                return;
            }
            MJInfo_TotalMJ pcMJInfo = gameSeat.GetMJInfoByNO(un8MJNO);
            if (pcMJInfo == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyGameUserDiscardMJ() GameSeatID:" + un32GameSeatID + " discard MJNO :" + un8MJNO + " but can not find it.");
                return;
            }

            gameSeat.RemoveMJInfoByNO(pcMJInfo.bMJNO);

            pcMJInfo.IfDisabled = false;
            pcMJInfo.eMJState = un8MJState;
            pcMJInfo.bRealCardID = bMJCardID;
            pcMJInfo.bWorkCardID = un8MJWorkCardID;
            pcMJInfo.IfDisabled = false;
            pcMJInfo.IfCouldTingPai = false;
            gameSeat.AddMJInfo(pcMJInfo);
            gameSeat.SortEnableMJInfoByCardID();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserDiscardMJ, un32GameSeatID, pcMJInfo);

            MJInfo_TotalMJ pcNewGotMJInfo = gameSeat.GetNewGotMJInfo();
            if (pcNewGotMJInfo != null)
            {
                gameSeat.CleanNewGotMJInfo();
                CGameEvent.Broadcast((int)EGameEvent.ePickMJPaiEffect, un32GameSeatID, pcNewGotMJInfo);
            }
            // Together with the single-tile deal in OnMsg_NotifyDealMJPai, which sets the pick
            // count to this value plus one, this counter tracks whether the seat has drawn since
            // its last discard.
            gameSeat.ThisRoundDiscardMJNum = gameSeat.ThisRoundDiscardMJNum + 1;
            if (gameSeat == SelfGameSeat)
            {
                for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                {
                    SelfGameSeat.EnableMJList[i].IfCouldTingPai = false;
                }
                SelfGameSeat.CurTingPaiList.Clear();
                SelfGameSeat.CurTingPaiDetaiLinfo.Clear();
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TingPaiInfoUpdate, (byte)0, (List<SMJHuPaiInfo_TotalMJ>)null);
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_CurGameSeatTingPaiListUpdate, gameSeat);
            }
        }

        /// <summary>
        /// Stores a seat's missing suit. For the self seat, every tile in hand of that suit is
        /// disabled; the suit is the card ID rounded down to tens. For example, a suit of 20
        /// disables card 23 but not card 13. While walking the hand it also sets the self seat to
        /// WaitingForGameLogicProcess.
        /// </summary>
        void OnMsg_NotifyGameUserDingQueResult(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
 && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            EMJCate_TotalMJ eMJCate = (EMJCate_TotalMJ)pcMsg.GetInt32();

            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyGameUserDingQue() can not find self game seatid:" + un32GameSeatID);
            }

            pcGameSeat.QuePaiCate = eMJCate;
            if (pcGameSeat.GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
            {
                for (int i = 0; i < pcGameSeat.EnableMJList.Count; ++i)
                {
                    MJInfo_TotalMJ pcMJInfo = pcGameSeat.EnableMJList[i];
                    if (pcMJInfo.bRealCardID / 10 * 10 == (int)eMJCate)
                    {
                        pcMJInfo.IfDisabled = true;
                    }
                    SelfGameSeat.GameSeatState = EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameLogicProcess;
                }

            }

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DingQueResult, un32GameSeatID);
        }

        /// <summary>
        /// Stores a seat's missing suit and broadcasts that the choice is done, without touching
        /// any tiles.
        /// </summary>
        void OnMsg_NotifyDingQueAskDone(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            EMJCate_TotalMJ eMJCate = (EMJCate_TotalMJ)pcMsg.GetInt32();

            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyDingQueAskDone() can not find self game seatid:" + un32GameSeatID);
                return;
            }

            pcGameSeat.QuePaiCate = eMJCate;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DingQueAskDone, un32GameSeatID);
        }

        /// <summary>
        /// Finishes the swap for one seat. The three MJNOs given away come first and are read only
        /// to keep the stream aligned; three received tiles follow, each with MJNO, card ID and
        /// state. The working card ID is set equal to the real one, the tiles are added and the
        /// hand is re-sorted before the broadcast.
        /// </summary>
        void eMsgToGCMJFromGS_NotifyHuanSanZhangResult(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
  && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();

            byte un8MJNO1 = pcMsg.GetByte();
            byte un8MJNO2 = pcMsg.GetByte();
            byte un8MJNO3 = pcMsg.GetByte();

            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyHuanSanZhangAskDone() can not find self game seatid:" + un32GameSeatID);
                return;
            }

            List<MJInfo_TotalMJ> NewGetMJList = new List<MJInfo_TotalMJ>();
            for (int i = 0; i < 3; ++i)
            {
                MJInfo_TotalMJ pcMJInfo = new MJInfo_TotalMJ();
                pcMJInfo.bMJNO = pcMsg.GetByte();
                pcMJInfo.bRealCardID = pcMsg.GetByte();
                pcMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();

                pcMJInfo.bWorkCardID = pcMJInfo.bRealCardID;

                pcGameSeat.AddMJInfo(pcMJInfo);

                NewGetMJList.Add(pcMJInfo);
            }

            pcGameSeat.SortEnableMJInfoByCardID();

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_HuanSanZhangAskDone, un32GameSeatID, NewGetMJList);
        }

        /// <summary>
        /// Forwards which three tiles a seat put into the swap. Nothing is stored; the seat and the
        /// three MJNOs go to the view.
        /// </summary>
        void OnMsg_NotifyGameUserHuanSanZhangInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            byte un8MJNO1 = pcMsg.GetByte();
            byte un8MJNO2 = pcMsg.GetByte();
            byte un8MJNO3 = pcMsg.GetByte();

            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserHuanSanZhang, pcGameSeat, un8MJNO1, un8MJNO2, un8MJNO3);
        }

        /// <summary>
        /// Deals tiles to a seat. Each tile is four bytes: MJNO, real card, working card and state.
        /// A single-tile deal records the draw by setting the pick count to the discard count plus
        /// one. Tiles already in the seat are not added again, but the broadcast still carries
        /// every dealt tile.
        /// </summary>
        void OnMsg_NotifyDealMJPai(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            byte un8MJCount = pcMsg.GetByte();
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyDealMJPai() can not find game seat with id:" + un32GameSeatID);
                return;
            }

            List<MJInfo_TotalMJ> pcNewDealMJInfoList = new List<MJInfo_TotalMJ>();
            for (byte i = 0; i < un8MJCount; ++i)
            {
                MJInfo_TotalMJ pcMJInfo = new MJInfo_TotalMJ();
                pcMJInfo.bMJNO = pcMsg.GetByte();
                pcMJInfo.bRealCardID = pcMsg.GetByte();
                pcMJInfo.bWorkCardID = pcMsg.GetByte();
                byte tt = pcMsg.GetByte();

                pcMJInfo.eMJState = (EMJState_TotalMJ)tt;
                pcNewDealMJInfoList.Add(pcMJInfo);

                if (1 == un8MJCount)
                {
                    pcGameSeat.ThisRoundPickMJNum = pcGameSeat.ThisRoundDiscardMJNum + 1;
                }

                // Self-seat tiles get product-specific locks. In the WuHan_YingShan product, tiles
                // of the missing suit are disabled, except card 31 when the rule's play way is 3.
                // In the EnShi product with play way 8, standing or drawn tiles whose card is in
                // DotplayMJList are disabled.
                if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
                {
                    EMJCate_TotalMJ eMJCate = (EMJCate_TotalMJ)(pcMJInfo.bRealCardID / 10 * 10);
                    if (EProductID.eProductID_TotalMJ_WuHan_YingShan == Framework.Framework_Entry.ProductID)
                    {
                        if (eMJCate == pcGameSeat.QuePaiCate)
                        {
                            if (pcMJInfo.bRealCardID != 31 || 3 != CurGameRoom.GameKindRule.n32GamePlayWayID)
                            {
                                pcMJInfo.IfDisabled = true;
                            }
                        }
                    }
                    else if (EProductID.eProductID_TotalMJ_EnShi == Framework.Framework_Entry.ProductID)
                    {
                        if (CurGameRoom.GamePlayWayID == 8)
                        {
                            for (int i2 = 0; i2 < SelfGameSeat.DotplayMJList.Count; i2++)
                            {
                                if (SelfGameSeat.DotplayMJList[i2] == pcMJInfo.bRealCardID)
                                {
                                    if (pcMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Got || pcMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand)
                                    {
                                        pcMJInfo.IfDisabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < pcNewDealMJInfoList.Count; i++)
            {
                if (pcGameSeat.GetMJInfoByNO(pcNewDealMJInfoList[i].bMJNO) == null)
                {
                    pcGameSeat.AddMJInfo(pcNewDealMJInfoList[i]);
                }
            }

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_DealMJPai, un32GameSeatID, pcNewDealMJInfoList);
        }

        /// <summary>
        /// Stores the two dice faces without a broadcast; CurGameRoom must exist here.
        /// </summary>
        void OnMsg_NotifyDiceInfo(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            CurGameRoom.DicePoint1 = pcMsg.GetByte();
            CurGameRoom.DicePoint2 = pcMsg.GetByte();
        }

        /// <summary>
        /// Stores the round ID, dice, round number and circle number, then broadcasts round begin.
        /// The broadcast runs even when no room exists and nothing was read.
        /// </summary>
        void OnMsg_NotifyGameRoundBegin(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
         && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            if (CurGameRoom != null)
            {
                CurGameRoom.CurGameRoundID = pcMsg.GetUInt32();

                CurGameRoom.DicePoint1 = pcMsg.GetByte();
                CurGameRoom.DicePoint2 = pcMsg.GetByte();
                CurGameRoom.un32GameRoundNum = pcMsg.GetUInt32();
                CurGameRoom.un32GameCircleNum = pcMsg.GetUInt32();
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TotalMJGameRoundBegin);
        }

        /// <summary>
        /// Updates one seat's state and operation tip. When the self seat is found in Ready state
        /// afterward, all per-round data on seats 1 to 4 and on the room is cleared for the next
        /// round. For another seat the method stops after its broadcast, so the tip payload that
        /// follows is read only for the self seat.
        /// </summary>
        void OnMsg_NotifyGameSeatStateChange(CMsg pcMsg)
        {

            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
          && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            if (CurGameRoom == null)
            {
                return;
            }

            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            if (SelfGameSeat == null)
            {
                return;
            }
            uint un32NewGetGameSeatID = pcGameSeat.GameSeatID;
            uint un32OldGetGameSeatID = SelfGameSeat.GameSeatID;
            pcGameSeat.GameSeatState = (EGameSeatState_TotalMJ)pcMsg.GetInt32();
            pcGameSeat.CurOperationCateTip = (EUserOperationCate_TotalMJ)pcMsg.GetInt32();
            // The reset checks the self seat's state, which this message may or may not have
            // changed. So a state change for any seat clears the round while the self seat is
            // Ready. Room-level lists are cleared once per found seat, which gives the same result
            // as clearing them once.
            if (EGameSeatState_TotalMJ.eGameSeatState_Ready == SelfGameSeat.GameSeatState)
            {
                for (int i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat pcGameSeat2 = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                    if (pcGameSeat2 != null)
                    {
                        pcGameSeat2.EnableMJList.Clear();
                        pcGameSeat2.DisableMJList.Clear();
                        pcGameSeat2.OutMJList.Clear();
                        pcGameSeat2.CurHuPaiTips.Clear();
                        pcGameSeat2.CurTingPaiList.Clear();
                        pcGameSeat2.CurTingPaiDetaiLinfo.Clear();
                        pcGameSeat2.CurJiaoPaiList.Clear();
                        CurGameRoom.GangShangJieHuaMJList.Clear();
                        CurGameRoom.BaoMJPaiInfo = null;
                        CurGameRoom.MaiMaInfoList.Clear();
                        pcGameSeat2.ThisRoundPickMJNum = 0;
                        pcGameSeat2.ThisRoundDiscardMJNum = 0;
                        pcGameSeat2.IfTingPai = false;
                        pcGameSeat2.IfBankrupt = false;
                        pcGameSeat2.IfHuPai = false;
                        pcGameSeat2.n64DebtGoldNum = 0;
                        pcGameSeat2.n32GangNum = 0;
                        pcGameSeat2.QuePaiCate = EMJCate_TotalMJ.eMJCate_TotalMJ_None;
                        pcGameSeat2.GameSeatAddState = EGameSeatAddState_TotalMJ.eGameSeatAddState_Free;
                    }
                }
                CurGameRoom.LaiZiCardID = 0;
                for (int i = 0; i < 4; i++)
                {
                    CurGameRoom.PiZiCardIDList[i] = 0;
                }
            }
            if (pcGameSeat.GameSeatID != SelfGameSeat.GameSeatID)
            {
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatStateChange, un32GameSeatID);
                return;
            }

            // The four offer lists are cleared before refilling, so an offer from the previous
            // turn never stays next to the new one.
            pcGameSeat.CurEatPaiTips.Clear();
            pcGameSeat.CurGangPaiTips.Clear();
            pcGameSeat.CurHuPaiTips.Clear();
            pcGameSeat.CurPengPaiTips.Clear();

            SMJCanEatPaiInfo_TotalMJ pcTempMJCanEatPaiInfo = new SMJCanEatPaiInfo_TotalMJ();
            pcTempMJCanEatPaiInfo.GetSMJCanEatPaiInfo_TotalMJInfo(pcMsg);
            // Eat, Peng and Hu offers are always present on the wire. An MJNO of 0 means that
            // offer is absent, so the entry is read but not kept. The Kong offers are a counted
            // list instead.
            if (pcTempMJCanEatPaiInfo.bMJNO != 0)
            {
                pcGameSeat.CurEatPaiTips.Add(pcTempMJCanEatPaiInfo);
            }
            SMJCanPengPaiInfo_TotalMJ pcTempMJCanPengPaiInfo = new SMJCanPengPaiInfo_TotalMJ();
            pcTempMJCanPengPaiInfo.GetSMJCanPengPaiInfo_TotalMJInfo(pcMsg);
            if (pcTempMJCanPengPaiInfo.bMJNO != 0)
            {
                pcGameSeat.CurPengPaiTips.Add(pcTempMJCanPengPaiInfo);
            }
            byte n8MJGangPaiListCount = pcMsg.GetByte();
            for (byte i = 0; i < n8MJGangPaiListCount; ++i)
            {
                SMJCanGangPaiInfo_TotalMJ pcTempMJCanGangPaiInfo1 = new SMJCanGangPaiInfo_TotalMJ();
                pcTempMJCanGangPaiInfo1.GetSMJCanGangPaiInfo_TotalMJInfo(pcMsg);
                pcGameSeat.CurGangPaiTips.Add(pcTempMJCanGangPaiInfo1);
            }

            SMJHuPaiInfo_TotalMJ pcTempMJCanHuPaiInfo = new SMJHuPaiInfo_TotalMJ();
            pcTempMJCanHuPaiInfo.FromMsg(pcMsg);
            if (pcTempMJCanHuPaiInfo.sTarMJPaiInfo.bMJNO != 0)
            {
                pcGameSeat.CurHuPaiTips.Add(pcTempMJCanHuPaiInfo);
            }

            // The pending operation written last is a 32-bit category followed by five single
            // bytes: target MJNO, target card and three operating MJNOs.
            SMOperationCatePending pcSMOperationCatePending = new SMOperationCatePending();
            pcSMOperationCatePending.n32OPCatePending = pcMsg.GetInt32();
            pcSMOperationCatePending.n32TarMJPaiNO = pcMsg.GetByte();
            pcSMOperationCatePending.n32TarMJPaiCardID = pcMsg.GetByte();
            pcSMOperationCatePending.n32OPMJPaiNO1 = pcMsg.GetByte();
            pcSMOperationCatePending.n32OPMJPaiNO2 = pcMsg.GetByte();
            pcSMOperationCatePending.n32OPMJPaiNO3 = pcMsg.GetByte();
            pcGameSeat.pcSMOperationCatePending = pcSMOperationCatePending;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatStateChange, un32GameSeatID);
        }

        /// <summary>
        /// Stores the new room state and timer, which are read before the room check. Only entering
        /// PreparingBeginPlay triggers the reset, because that value also passes the other two
        /// tests. The reset broadcasts round begin, resets seats 1 to 4, clears the static
        /// temporary kong list and drops the win and account records.
        /// </summary>
        void OnMsg_NotifyGameRoomStateChange(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
  && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            EGameRoomState_TotalMJ eGameRoomState = (EGameRoomState_TotalMJ)pcMsg.GetInt32();
            int n32GameRoomStateTimer = pcMsg.GetInt32();
            if (CurGameRoom == null)
            {
                return;
            }
            CurGameRoom.CurGameRoomState = eGameRoomState;
            CurGameRoom.GameRoomStateTimer = n32GameRoomStateTimer;
            if (EGameRoomState_TotalMJ.eGameRoomState_None != CurGameRoom.CurGameRoomState
                && EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady != CurGameRoom.CurGameRoomState
                && EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay == CurGameRoom.CurGameRoomState)
            {
                Common.Logic.CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TotalMJGameRoundBegin);
                for (int i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                    if (pcGameSeat != null)
                    {
                        pcGameSeat.ResetGameRound();
                    }
                }
                TotalMJ_MJLayout.tempGangMJPaiList.Clear();
                CurGameRoom.HuPaiRecordList.Clear();
                CurGameRoom.GameAccountRecordList.Clear();
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameRoomStateChange, CurGameRoom.GameRoomID);
        }

        /// <summary>
        /// Removes a user from a seat. The byte comparison relies on the enum order, so any state
        /// at or after Competiting is accepted. The leaving user is removed from the room's user
        /// dictionary and kept as the seat's last user before the seat is emptied.
        /// </summary>
        void OnMsg_NotifyGameUserLeaveGameRoom(CMsg pcMsg)
        {
            if ((byte)SelfGameUser.GameUserState < (byte)EUserState.eUserState_Competiting)
            {
                return;
            }

            uint un32LeaveGameSeatID = pcMsg.GetUInt32();
            uint un32LeaveGameUserID = pcMsg.GetUInt32();

            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32LeaveGameSeatID);
            if (pcGameSeat == null)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyGameUserLeaveGameRoom() can not find game sedat for id:" + un32LeaveGameSeatID);
                return;
            }

            if (pcGameSeat != null)
            {
                if (CurGameRoom != null)
                {
                    if (CurGameRoom.GameUserDic.ContainsKey(pcGameSeat.GameUser.GameUserID))
                    {
                        CurGameRoom.GameUserDic.Remove(pcGameSeat.GameUser.GameUserID);
                    }
                }

                pcGameSeat.LastGameUser = pcGameSeat.GameUser;

                // When the self user leaves, NewPosInfo is emptied. OnGameEvent_EnterGameSuccess
                // and OnMsg_NotifyGameHallBaseInfo re-enter a room only while it holds a room ID
                // or password, so clearing it keeps the client from rejoining this room.
                if (pcGameSeat.GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
                {
                    SelfGameUser.IfLeaveGameRoom = true;

                    SelfGameUser.NewPosInfo.eGameKindID = EGameKindID.eGameKindID_None;
                    SelfGameUser.NewPosInfo.un32GameServerID = 0;
                    SelfGameUser.NewPosInfo.un64GameRoomID = 0;
                    SelfGameUser.NewPosInfo.n32GameRoomPwd = 0;
                }
                pcGameSeat.IfWaitPay = false;
                pcGameSeat.IfBankrupt = false;
                pcGameSeat.GameUser = null;
                pcGameSeat.GameUserID = 0;
                pcGameSeat.IfOnClickTingBtn = true;
                CGameEvent.Broadcast((int)EGameEvent.eGameEvent_UserLeaveGameRoom, un32LeaveGameSeatID);
            }

        }

        /// <summary>
        /// 处理玩家进入游戏房间
        /// </summary>
        /// <param name="pcMsg"></param>
        void OnMsg_NotifyGameUserEnterGameRoom(CMsg pcMsg)
        {
            // Seats a user who joined. A message for a different room ID is logged and dropped. A
            // missing seat or user object is created, the profile fields are read in fixed order,
            // and the user is inserted or replaced in the room dictionary before the seat is
            // added.
            if ((byte)SelfGameUser.GameUserState < (byte)EUserState.eUserState_Competiting)
            {
                return;
            }

            UInt64 un64GameRoomID = pcMsg.GetUInt64();
            uint un32GameSeatID = pcMsg.GetUInt32();
            uint un32GameUserID = pcMsg.GetUInt32();

            if (un64GameRoomID != CurGameRoom.GameRoomID)
            {
                UnityEngine.Debug.LogWarning("OnMsg_NotifyGameUserEnterGameRoom() cur game room id:" + CurGameRoom.GameRoomID + " but recved game room id:" + un64GameRoomID);
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                pcGameSeat = new TotalMJ_GameSeat();
            }
            pcGameSeat.GameUserID = un32GameUserID;
            if (pcGameSeat.GameUser == null)
            {
                pcGameSeat.GameUser = new Common_User();
            }

            pcGameSeat.GameUser.GameUserID = un32GameUserID;
            pcGameSeat.GameUser.Sex = pcMsg.GetByte();
            pcGameSeat.GameUser.HeadImgID = pcMsg.GetUInt32();
            pcGameSeat.GameUser.GameUserLoginPlatform = (EGameUserLoginPlatform)((int)pcMsg.GetUInt32());
            // Each string is preceded by its own byte length; the same variable is reused for all
            // six lengths in the order name, phone, WeiXin ID, QQ ID, nickname and icon URL.
            uint un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.GameUserName = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));

            un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.GameUserPhone = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));

            un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.WeiXinID = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));

            un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.GameUserQQID = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));

            un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.NickName = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));

            un32VoiceLen = pcMsg.GetUInt32();
            pcGameSeat.GameUser.HeaderIconURL = pcMsg.GetString(un32VoiceLen, (Encoding.UTF8), (Encoding.Unicode));
            pcGameSeat.GCIP = pcMsg.GetUInt32();
            pcGameSeat.GCPort = pcMsg.GetUInt32();
            pcGameSeat.GameUser.Score = pcMsg.GetInt64();
            pcGameSeat.GameUser.Gold = pcMsg.GetInt64();
            pcGameSeat.GameUser.Diamond = pcMsg.GetInt32();
            pcGameSeat.GameUser.PlayAllGameRoundNum = (uint)pcMsg.GetInt32();
            pcGameSeat.GameUser.WinThisGameRoundNum = (uint)pcMsg.GetInt32();
            pcGameSeat.GameUser.RoleModel = pcMsg.GetInt32();
            pcGameSeat.GameUser.IfLeaveGameRoom = false;

            if (CurGameRoom.GameUserDic.ContainsKey(pcGameSeat.GameUser.GameUserID))
            {
                CurGameRoom.GameUserDic[pcGameSeat.GameUser.GameUserID] = pcGameSeat.GameUser;
            }
            else
            {
                CurGameRoom.GameUserDic.Add(pcGameSeat.GameUser.GameUserID, pcGameSeat.GameUser);
            }

            CurGameRoom.AddGameSeat(pcGameSeat);
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserEnterGameRoom, un32GameSeatID);
        }

        /// <summary>
        /// Builds the whole room from a full snapshot, used on entry and on reconnect. A new
        /// TotalMJ_GameRoom replaces any previous one. The header follows, then the user's position
        /// records, the wild cards, per-seat state with hands and discards, and finally the win and
        /// account histories, all in strict wire order.
        /// </summary>
        void OnMsg_NotifyGameRoomDetailInfo(CMsg pcMsg)
        {
            Common_MainLogic.CurGameRoom = new TotalMJ_GameRoom();

            CurGameRoom.GameRoomID = pcMsg.GetUInt64();
            CurGameRoom.CurGameRoomState = (EGameRoomState_TotalMJ)pcMsg.GetInt32();
            CurGameRoom.RoomKindID = (ERoomKindID)pcMsg.GetInt32();
            CurGameRoom.GamePlayWayID = pcMsg.GetInt32();
            CurGameRoom.GameRoomTempID = pcMsg.GetUInt32();
            CurGameRoom.GameRoomStateTimer = pcMsg.GetInt32();
            // The state countdown is capped at 15 seconds, the same limit as OnMsg_NotifyTimer;
            // for example, 30 becomes 15.
            if (CurGameRoom.GameRoomStateTimer > 15)
            {
                CurGameRoom.GameRoomStateTimer = 15;
            }
            CurGameRoom.OwnerUserID = (uint)pcMsg.GetInt32();
            CurGameRoom.GameRoomPwd = (uint)pcMsg.GetInt32();
            CurGameRoom.CreateTime = pcMsg.GetUInt32();
            CurGameRoom.un32GameRoundNum = pcMsg.GetUInt32();
            CurGameRoom.un32GameCircleNum = pcMsg.GetUInt32();
            CurGameRoom.ConsumeDiamond = (int)pcMsg.GetUInt32();
            CurGameRoom.ConsumeCardNum = (int)pcMsg.GetUInt32();
            CurGameRoom.GameKindRule = new CGameKindRule_TotalMJ();
            CurGameRoom.GameKindRule.FromMsg(pcMsg);
            CurGameRoom.GameBankerSeatID = (uint)pcMsg.GetInt32();

            CurGameRoom.DicePoint1 = pcMsg.GetByte();
            CurGameRoom.DicePoint2 = pcMsg.GetByte();

            // The bao tile's fields are written into BaoMJPaiInfo without creating it, so a
            // freshly built TotalMJ_GameRoom must already hold a non-null BaoMJPaiInfo.
            CurGameRoom.BaoMJPaiInfo.bMJNO = pcMsg.GetByte();
            CurGameRoom.BaoMJPaiInfo.bRealCardID = pcMsg.GetByte();

            CurGameRoom.GameRoomBetKind = (EGameRoomBetKind)pcMsg.GetInt32();
            CurGameRoom.BaseBetNum = pcMsg.GetUInt32();
            CurGameRoom.MiniAssetLimit = pcMsg.GetUInt32();
            CurGameRoom.MaxAssetLimit = pcMsg.GetUInt32();

            // The current position takes the new room, is copied into LastPosInfo and mirrored
            // into NewPosInfo. Copying to LastPosInfo is what lets OnUIAsk_ChangeTable start a
            // quick begin of the same kind and template later.
            SelfGameUser.CurPosInfo.un64GameRoomID = CurGameRoom.GameRoomID;
            SelfGameUser.CurPosInfo.eGameKindID = EGameKindID.eGameKindID_TotalMJ;
            SelfGameUser.CurPosInfo.un32GameRoomTempID = CurGameRoom.GameRoomTempID;
            SelfGameUser.CurPosInfo.n32GameRoomPwd = (int)(CurGameRoom.GameRoomPwd);
            SelfGameUser.CurPosInfo.eGameKindID = EGameKindID.eGameKindID_TotalMJ;
            SelfGameUser.CurPosInfo.CloneTo(SelfGameUser.LastPosInfo);

            SelfGameUser.NewPosInfo.un64GameRoomID = SelfGameUser.CurPosInfo.un64GameRoomID;
            SelfGameUser.NewPosInfo.eGameKindID = SelfGameUser.CurPosInfo.eGameKindID;
            SelfGameUser.NewPosInfo.un32GameRoomTempID = SelfGameUser.CurPosInfo.un32GameRoomTempID;
            SelfGameUser.NewPosInfo.n32GameRoomPwd = SelfGameUser.CurPosInfo.n32GameRoomPwd;

            CurGameRoom.LaiZiCardID = pcMsg.GetByte();
            for (int i = 0; i < 4; i++)
            {
                CurGameRoom.PiZiCardIDList[i] = pcMsg.GetByte();
            }


            {
                // One block per seat follows the count. Every seat goes through ResetGameRound
                // before its fields are set, so values from a previous snapshot do not survive.
                uint un32GameSeatCount = pcMsg.GetUInt32();

                for (uint i = 0; i < un32GameSeatCount; ++i)
                {
                    uint n32GameSeatID = pcMsg.GetUInt32();
                    TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(n32GameSeatID);
                    if (pcGameSeat == null)
                    {
                        pcGameSeat = new TotalMJ_GameSeat();
                    }
                    pcGameSeat.ResetGameRound();
                    pcGameSeat.GameSeatID = n32GameSeatID;
                    pcGameSeat.GCIP = pcMsg.GetUInt32();
                    pcGameSeat.GCPort = pcMsg.GetUInt32();
                    pcGameSeat.IfOnLine = pcMsg.GetBoolean();
                    pcGameSeat.IfTuoGuan = pcMsg.GetBoolean();
                    pcGameSeat.IfHuPai = pcMsg.GetBoolean();
                    pcGameSeat.IfTingPai = pcMsg.GetBoolean();
                    pcGameSeat.IfBaoJiao = pcMsg.GetBoolean();
                    pcGameSeat.IfShowHandMJPai = pcMsg.GetBoolean();
                    pcGameSeat.IfBankrupt = pcMsg.GetBoolean();
                    pcGameSeat.n32GangNum = pcMsg.GetInt32();
                    // Two fixed groups of three MJNOs: first the suggested swap tiles, then the
                    // tiles actually swapped.
                    for (int i1 = 0; i1 < 3; i1++)
                    {
                        pcGameSeat.HuanShanZhangTipMJNO[i1] = pcMsg.GetByte();
                    }
                    for (int i2 = 0; i2 < 3; i2++)
                    {
                        pcGameSeat.HuanShanZhangMJPaiNO[i2] = pcMsg.GetByte();
                    }
                    pcGameSeat.GameSeatState = (EGameSeatState_TotalMJ)pcMsg.GetInt32();
                    pcGameSeat.QuePaiCate = (EMJCate_TotalMJ)pcMsg.GetByte();
                    pcGameSeat.CurOperationCateTip = (EUserOperationCate_TotalMJ)pcMsg.GetInt32();

                    SMJCanEatPaiInfo_TotalMJ pcTempMJCanEatPaiInfo = new SMJCanEatPaiInfo_TotalMJ();
                    pcTempMJCanEatPaiInfo.GetSMJCanEatPaiInfo_TotalMJInfo(pcMsg);
                    if (pcTempMJCanEatPaiInfo.bMJNO != 0)
                    {
                        pcGameSeat.CurEatPaiTips.Add(pcTempMJCanEatPaiInfo);
                    }
                    SMJCanPengPaiInfo_TotalMJ pcTempMJCanPengPaiInfo = new SMJCanPengPaiInfo_TotalMJ();
                    pcTempMJCanPengPaiInfo.GetSMJCanPengPaiInfo_TotalMJInfo(pcMsg);
                    if (pcTempMJCanPengPaiInfo.bMJNO != 0)
                    {
                        pcGameSeat.CurPengPaiTips.Add(pcTempMJCanPengPaiInfo);
                    }

                    {
                        byte n8MJGangPaiListCount = pcMsg.GetByte();
                        for (byte j = 0; j < n8MJGangPaiListCount; ++j)
                        {
                            SMJCanGangPaiInfo_TotalMJ pcTempMJCanGangPaiInfo = new SMJCanGangPaiInfo_TotalMJ();
                            pcTempMJCanGangPaiInfo.GetSMJCanGangPaiInfo_TotalMJInfo(pcMsg);
                            pcGameSeat.CurGangPaiTips.Add(pcTempMJCanGangPaiInfo);
                        }
                    }

                    SMJHuPaiInfo_TotalMJ cMJHuPaiInfo_TotalMJ = new SMJHuPaiInfo_TotalMJ();
                    cMJHuPaiInfo_TotalMJ.FromMsg(pcMsg);
                    if (cMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bMJNO != 0)
                    {
                        pcGameSeat.CurHuPaiTips.Add(cMJHuPaiInfo_TotalMJ);
                    }
                    // The winning-tile list in the snapshot is short: each entry is only three
                    // tile bytes and a score, unlike the long form read by
                    // OnMsg_NotifyGameSeatJaoPaiList.
                    byte n8MJTingPaiCount = pcMsg.GetByte();
                    for (byte m = 0; m < n8MJTingPaiCount; ++m)
                    {
                        cMJHuPaiInfo_TotalMJ = new SMJHuPaiInfo_TotalMJ();
                        MJInfo_TotalMJ pcSelfHuPaiMjInfo = new MJInfo_TotalMJ();
                        pcSelfHuPaiMjInfo.bMJNO = pcMsg.GetByte();
                        pcSelfHuPaiMjInfo.bRealCardID = pcMsg.GetByte();
                        pcSelfHuPaiMjInfo.bWorkCardID = pcMsg.GetByte();
                        cMJHuPaiInfo_TotalMJ.sTarMJPaiInfo = pcSelfHuPaiMjInfo;
                        cMJHuPaiInfo_TotalMJ.n32FenShu = pcMsg.GetInt32();
                        pcGameSeat.CurJiaoPaiList.Add(cMJHuPaiInfo_TotalMJ);
                    }

                    // Unlike OnMsg_NotifyGameSeatStateChange, the snapshot's pending operation
                    // carries the seat ID between the category and the tile bytes.
                    pcGameSeat.pcSMOperationCatePending.n32OPCatePending = pcMsg.GetInt32();
                    pcGameSeat.pcSMOperationCatePending.n32GameSeatID = pcMsg.GetInt32();
                    pcGameSeat.pcSMOperationCatePending.n32TarMJPaiNO = pcMsg.GetByte();
                    pcGameSeat.pcSMOperationCatePending.n32TarMJPaiCardID = pcMsg.GetByte();
                    pcGameSeat.pcSMOperationCatePending.n32OPMJPaiNO1 = pcMsg.GetByte();
                    pcGameSeat.pcSMOperationCatePending.n32OPMJPaiNO2 = pcMsg.GetByte();
                    pcGameSeat.pcSMOperationCatePending.n32OPMJPaiNO3 = pcMsg.GetByte();

                    uint un32GameUserID = pcMsg.GetUInt32();
                    uint un32HeadImgID = pcMsg.GetUInt32();

                    Common_User pcGameUser = null;
                    // When the seat belongs to the self user, the existing SelfGameUser object is
                    // reused, and the self position's seat ID is set from this seat. SelfGameSeat
                    // depends on that seat ID, so it resolves only after this point.
                    if (un32GameUserID == SelfGameUser.GameUserID)
                    {
                        SelfGameUser.GameUserID = un32GameUserID;
                        SelfGameUser.CurPosInfo.un32GameSeatID = pcGameSeat.GameSeatID;
                        SelfGameUser.HeadImgID = un32HeadImgID;
                        pcGameUser = SelfGameUser;
                    }
                    else
                    {
                        pcGameUser = new Common_User();
                        pcGameUser.GameUserID = un32GameUserID;
                        pcGameUser.HeadImgID = un32HeadImgID;
                    }
                    uint un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.GameUserName = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.GameUserPhone = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.WeiXinID = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.GameUserQQID = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    pcGameUser.GameUserLoginPlatform = (EGameUserLoginPlatform)pcMsg.GetInt32();
                    un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.NickName = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    // An empty or null nickname falls back to the account name.
                    if (pcGameUser.NickName == null || pcGameUser.NickName == "")
                    {
                        pcGameUser.NickName = pcGameUser.GameUserName;
                    }
                    un32StrLen = pcMsg.GetUInt32();
                    pcGameUser.HeaderIconURL = pcMsg.GetString(un32StrLen, (Encoding.UTF8), (Encoding.Unicode));
                    pcGameUser.Sex = pcMsg.GetByte();
                    pcGameUser.Score = pcMsg.GetInt64();
                    // In review mode the gold and diamond values are read and dropped, so the
                    // user's own totals are not overwritten by table values.
                    if (EUserState.eUserState_CompetitionReview == SelfGameUser.GameUserState)
                    {
                        long n64DeskTopGold = pcMsg.GetInt64();
                        int n32DeskTopDiamond = pcMsg.GetInt32();
                    }
                    else
                    {
                        pcGameUser.Gold = pcMsg.GetInt64();
                        pcGameUser.Diamond = pcMsg.GetInt32();
                    }
                    pcGameUser.PlayAllGameRoundNum = (uint)pcMsg.GetInt32();
                    pcGameUser.WinAllGameRoundNum = (uint)pcMsg.GetInt32();
                    pcGameUser.RoleModel = pcMsg.GetInt32();
                    // A user ID of 0 marks an empty seat: the seat gets no user object and no
                    // entry in the room's users, but the seat itself is still added.
                    if (pcGameUser.GameUserID != 0)
                    {
                        pcGameSeat.GameUser = pcGameUser;
                        CurGameRoom.AddGameUser(pcGameUser);
                    }

                    pcGameUser.IfLeaveGameRoom = false;
                    CurGameRoom.AddGameSeat(pcGameSeat);

                    // Hand lists are cleared before refilling, so reconnecting to the same room
                    // does not double the hand.
                    pcGameSeat.EnableMJList.Clear();
                    pcGameSeat.DisableMJList.Clear();
                    {
                        byte n8MJPaiCount = pcMsg.GetByte();

                        for (byte k = 0; k < n8MJPaiCount; ++k)
                        {
                            MJInfo_TotalMJ pcMJInfo = new MJInfo_TotalMJ();
                            pcMJInfo.bMJNO = pcMsg.GetByte();
                            pcMJInfo.bRealCardID = pcMsg.GetByte();
                            pcMJInfo.bWorkCardID = pcMsg.GetByte();
                            pcMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                            pcMJInfo.bPaiXinNO = pcMsg.GetByte();

                            // Suit is the card ID rounded down to tens. In the WuHan_YingShan
                            // product, once a missing suit is chosen, hand tiles of that suit are
                            // disabled, except card 31 when the rule's play way is 3.
                            EMJCate_TotalMJ eMJCate = (EMJCate_TotalMJ)(pcMJInfo.bRealCardID / 10 * 10);

                            if (EProductID.eProductID_TotalMJ_WuHan_YingShan == Framework.Framework_Entry.ProductID)
                            {
                                if (pcGameSeat.QuePaiCate != EMJCate_TotalMJ.eMJCate_TotalMJ_None)
                                {
                                    if (eMJCate == pcGameSeat.QuePaiCate)
                                    {
                                        if (pcMJInfo.bRealCardID != 31 || 3 != CurGameRoom.GameKindRule.n32GamePlayWayID)
                                        {
                                            pcMJInfo.IfDisabled = true;
                                        }

                                    }
                                }
                            }

                            pcGameSeat.AddMJInfo(pcMJInfo);
                        }
                    }
                    pcGameSeat.SortEnableMJInfoByCardID();


                    // Discarded tiles are read in the same five-byte layout as the hand and
                    // appended in order.
                    pcGameSeat.OutMJList.Clear();
                    {
                        byte n8MJPaiCount = pcMsg.GetByte();
                        for (byte k = 0; k < n8MJPaiCount; ++k)
                        {
                            MJInfo_TotalMJ pcMJInfo = new MJInfo_TotalMJ();
                            pcMJInfo.bMJNO = pcMsg.GetByte();
                            pcMJInfo.bRealCardID = pcMsg.GetByte();
                            pcMJInfo.bWorkCardID = pcMsg.GetByte();
                            pcMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                            pcMJInfo.bPaiXinNO = pcMsg.GetByte();
                            pcGameSeat.OutMJList.Add(pcMJInfo);
                        }
                    }

                }
            }
            // The room's win history is rebuilt: each entry begins with round ID, win ID and
            // account ID before the FromMsg part.
            CurGameRoom.HuPaiRecordList.Clear();
            {
                byte n8HuPaiRecordListCount = pcMsg.GetByte();
                for (byte j = 0; j < n8HuPaiRecordListCount; ++j)
                {
                    SMJHuPaiInfo_TotalMJ stuTemp = new SMJHuPaiInfo_TotalMJ();
                    stuTemp.un32GameRoundID = pcMsg.GetUInt32();
                    stuTemp.un32GameHuPaiID = pcMsg.GetUInt32();
                    stuTemp.un32GameAccountID = pcMsg.GetUInt32();
                    stuTemp.FromMsg(pcMsg);
                    CurGameRoom.HuPaiRecordList.Add(stuTemp);
                }
            }
            // Account history entries use the same layout as OnMsg_NotifyGameAccount, except that
            // the category is read as unsigned, the current score is 64-bit and the last field is
            // taken as the round ID.
            CurGameRoom.GameAccountRecordList.Clear();
            {
                byte n8accountRecordListCount = pcMsg.GetByte();
                for (byte j = 0; j < n8accountRecordListCount; ++j)
                {
                    SGameAccountRecord_TotalMJ stuTemp = new SGameAccountRecord_TotalMJ();
                    stuTemp.un32GameSeatID = pcMsg.GetUInt32();
                    stuTemp.eGameAccountCate = (EGameAccountCate_TotalMJ)pcMsg.GetUInt32();
                    stuTemp.n32ScoreChanged = pcMsg.GetInt32();
                    stuTemp.n64GoldChanged = pcMsg.GetInt64();
                    stuTemp.n64CurScore = pcMsg.GetInt64();
                    stuTemp.n64CurGold = pcMsg.GetInt64();
                    stuTemp.n32MJHuPaiFengShu = pcMsg.GetInt32();
                    stuTemp.pasAccountGameSeatRecord = new SGameAccountGameSeatRecord[4];
                    for (int i = 0; i < 4; ++i)
                    {
                        stuTemp.pasAccountGameSeatRecord[i] = new SGameAccountGameSeatRecord();
                        stuTemp.pasAccountGameSeatRecord[i].n32ScoreChanged = pcMsg.GetInt32();
                        stuTemp.pasAccountGameSeatRecord[i].un32GameUserID = (uint)pcMsg.GetInt32();
                    }
                    for (int i = 0; i < 4; ++i)
                    {
                        stuTemp.pasAccountGameSeatRecord[i].n64GoldChanged = pcMsg.GetInt64();
                        stuTemp.pasAccountGameSeatRecord[i].un32GameUserID = (uint)pcMsg.GetInt32();
                    }
                    stuTemp.un32GameRoundID = (uint)pcMsg.GetInt32();
                    CurGameRoom.GameAccountRecordList.Add(stuTemp);
                }
            }
            // A reviewing user stays in review; everyone else is switched to Competiting, which is
            // the state the other readers require.
            if (SelfGameUser.GameUserState != Common.Logic.EUserState.eUserState_CompetitionReview)
            {
                SetSelfGameUserState(EUserState.eUserState_Competiting);
            }


            // For a private room outside review mode, the room ID and password are stored in the
            // user's established rooms, replacing any earlier entry for the same ID.
            if ((int)ERoomKindID.eRoomKindID_Private == (int)CurGameRoom.RoomKindID)
            {
                if (SelfGameUser.GameUserState != Common.Logic.EUserState.eUserState_CompetitionReview)
                {
                    Common.Logic.SOPGameRoomInfo pcGameRoomInfo = new SOPGameRoomInfo();
                    pcGameRoomInfo.un64GameRoomID = CurGameRoom.GameRoomID;
                    pcGameRoomInfo.un32GameRoomPwd = CurGameRoom.GameRoomPwd;
                    if (SelfGameUser.EstablishGameRoomDic.ContainsKey(CurGameRoom.GameRoomID))
                    {
                        SelfGameUser.EstablishGameRoomDic[CurGameRoom.GameRoomID] = pcGameRoomInfo;
                    }
                    else
                    {
                        SelfGameUser.EstablishGameRoomDic.Add(CurGameRoom.GameRoomID, pcGameRoomInfo);
                    }
                }
            }
            SelfGameUser.bIfIntoRoom = true;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TotalMJ_GameRoomDetailInfoUpdate);

        }

        /// <summary>
        /// Reads the hall info: a path length that is not followed by a string, then a URL length
        /// and URL, twice. Then it either enters the pending room from NewPosInfo or, when none is
        /// pending, returns to plaza state and records the time.
        /// </summary>
        void OnMsg_NotifyGameHallBaseInfo(CMsg pcMsg)
        {
            uint un32LenOfLightMusicFilePath = pcMsg.GetUInt32();
            uint un32LenOfLightMusicUrl = pcMsg.GetUInt32();
            string bszLightMusicUrl = pcMsg.GetString(un32LenOfLightMusicUrl, (Encoding.UTF8), (Encoding.Unicode));
            uint un32LenOfHallMusicFilePath = pcMsg.GetUInt32();
            uint un32LenOfHallMusicUrl = pcMsg.GetUInt32();
            string pszHallMusicUrl = pcMsg.GetString(un32LenOfHallMusicUrl, (Encoding.UTF8), (Encoding.Unicode));

            if ((SelfGameUser.NewPosInfo.un64GameRoomID != 0 || SelfGameUser.NewPosInfo.n32GameRoomPwd != 0))
            {
                PostMsgToGS_AskEnterGameRoom(SelfGameUser.NewPosInfo.un64GameRoomID, SelfGameUser.NewPosInfo.n32GameRoomPwd, SelfGameUser.NewPosInfo.un32GameSeatID);
            }
            else
            {
                SetSelfGameUserState(Common.Logic.EUserState.eUserState_GamePlaza);
                m_fLastPingGSSec = Time.realtimeSinceStartup;
            }
        }

        void OnMsg_NotifyGSGameUserInfo(CMsg pcMsg)
        {

        }

        /// <summary>
        /// Reveals a seat's hand tiles. For each listed MJNO the seat holds, the real and working
        /// cards are read, and the state byte is read only when the real card is not 0. The hand is
        /// re-sorted, and during Playing the seat is marked as showing its hand.
        /// </summary>
        void OnMsg_NotifyGameUserHandMJPaiList(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            byte n8MJPaiCount = pcMsg.GetByte();

            for (byte i = 0; i < n8MJPaiCount; ++i)
            {
                byte un8MJPaiNO = pcMsg.GetByte();
                MJInfo_TotalMJ pcHandMJInfo = pcGameSeat.GetMJInfoByNO(un8MJPaiNO);
                if (pcHandMJInfo != null)
                {
                    pcHandMJInfo.bRealCardID = pcMsg.GetByte();
                    pcHandMJInfo.bWorkCardID = pcMsg.GetByte();
                    if (null != pcHandMJInfo && 0 != pcHandMJInfo.bRealCardID)
                    {
                        pcHandMJInfo.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
                    }
                }
            }
            pcGameSeat.SortEnableMJInfoByCardID();

            if (null != CurGameRoom && EGameRoomState_TotalMJ.eGameRoomState_Playing == CurGameRoom.CurGameRoomState)
            {
                pcGameSeat.IfShowHandMJPai = true;
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_HandMJPaiListUpdate, un32GameSeatID);
        }

        /// <summary>
        /// Appends the declared seat's winning tiles in a short form: card ID, a score read as one
        /// byte and three kong-related flags. The list is not cleared first, and the seat must
        /// exist because there is no null check.
        /// </summary>
        void OnMsg_NotifyGameSeatBaoJiao(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
&& SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }

            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            byte n8Count = pcMsg.GetByte();
            for (int i = 0; i < n8Count; i++)
            {
                SMJHuPaiInfo_TotalMJ pcGameHuPaiInfo = new SMJHuPaiInfo_TotalMJ();
                pcGameHuPaiInfo.sTarMJPaiInfo = new MJInfo_TotalMJ();
                pcGameHuPaiInfo.sTarMJPaiInfo.bRealCardID = pcMsg.GetByte();
                pcGameHuPaiInfo.n32FenShu = pcMsg.GetByte();
                pcGameHuPaiInfo.bIfGangShangHua = pcMsg.GetBoolean();
                pcGameHuPaiInfo.bIfGangShangPao = pcMsg.GetBoolean();
                pcGameHuPaiInfo.bIfQiangGang = pcMsg.GetBoolean();
                pcGameSeat.CurJiaoPaiList.Add(pcGameHuPaiInfo);
            }

        }

        /// <summary>
        /// Stores a seat's ready-hand flag and broadcasts the seat ID. HandleDiscardMJPai reads
        /// this flag for the self seat.
        /// </summary>
        void OnMsg_NotifyTingPaiFlag(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
          && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            pcGameSeat.IfTingPai = pcMsg.GetBoolean();
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameSeatTingPaiFlagUpdate, un32GameSeatID);

        }

        /// <summary>
        /// Stores a seat's online flag and broadcasts the seat ID.
        /// </summary>
        void OnMsg_NotifyGameUserConnectionState(CMsg pcMsg)
        {
            if (SelfGameUser.GameUserState != EUserState.eUserState_Competiting
          && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                return;
            }
            uint un32GameSeatID = pcMsg.GetUInt32();
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            pcGameSeat.IfOnLine = pcMsg.GetBoolean();

            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_GameUserConnectionState, pcGameSeat.GameSeatID);
        }

        /// <summary>
        /// Empty heartbeat message; Update sends it every ten seconds.
        /// </summary>
        int PostMsgToGS_AskHeartBeat()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_HeartBeat);
            return PostMsgToServer(pcMsgToNetwork);
        }
        /// <summary>
        /// The two booleans are the only difference between the start, agree and deny messages,
        /// which share the AskDismissVote protocol.
        /// </summary>
        int PostMsgToGS_AskApplyDismissVote()
        {
            CMsg pcMsgToNetwork = new CMsg(32);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDismissVote);
            pcMsgToNetwork.Add(true);
            pcMsgToNetwork.Add(true);
            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskDismissVote_Agree()
        {
            CMsg pcMsgToNetwork = new CMsg(32);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDismissVote);
            pcMsgToNetwork.Add(true);
            pcMsgToNetwork.Add(false);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskDismissVote_Deny()
        {
            CMsg pcMsgToNetwork = new CMsg(32);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDismissVote);
            pcMsgToNetwork.Add(false);
            pcMsgToNetwork.Add(false);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskBaoJiao()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBaoJiao);
            return PostMsgToServer(pcMsgToNetwork);
        }
        /// <summary>
        /// Byte-array voice request: the length comes first, then that many bytes from the start of
        /// the array.
        /// </summary>
        int PostMsgToGS_AskSpeek(byte[] pafData, int n32ClipdDataLen)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskSpeek);

            pcMsgToNetwork.Add(n32ClipdDataLen);
            pcMsgToNetwork.Add(pafData, 0, n32ClipdDataLen);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Login carries the server ID from NewPosInfo, the user ID and the verify code. Update and
        /// OnGameEvent_EnterGameSuccess both send it.
        /// </summary>
        int PostMsgToGS_AskLogin()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_AskLogin);
            pcMsgToNetwork.Add(SelfGameUser.NewPosInfo.un32GameServerID);
            pcMsgToNetwork.Add((uint)SelfGameUser.GameUserID);
            pcMsgToNetwork.Add(SelfGameUser.VerifyCode);
            UnityEngine.Debug.Log("PostMsgToGS_AskLogin()——》eMsgToGSFromGC_AskLogin 向服务发送登录收游戏");
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Room entry carries the room ID as 64 bits, the password and the requested seat ID.
        /// </summary>
        int PostMsgToGS_AskEnterGameRoom(UInt64 un64GameRoomID, int n32GameRoomPwd, uint un32GameSaetID)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEnterGameRoom);
            pcMsgToNetwork.Add(un64GameRoomID);
            pcMsgToNetwork.Add(n32GameRoomPwd);
            pcMsgToNetwork.Add(un32GameSaetID);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Leave carries the game kind as an int and the template ID. The None and 0 pair asks for
        /// a plain leave with no follow-up room.
        /// </summary>
        int PostMsgToGS_AskLeaveGameRoom(EGameKindID eGameKindID, uint un32TemplateID)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskLeaveGameRoom);
            pcMsgToNetwork.Add((int)(eGameKindID));
            pcMsgToNetwork.Add(un32TemplateID);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskLogout()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSFromGC_AskLogout);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskReadyForPlaay()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskReadyForPlay);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Only the first three entries are written. Callers check that the array holds exactly
        /// three before calling, and a shorter array would throw.
        /// </summary>
        int PostMsgToGS_AskHuanSanZhang(byte[] pabMJNOList)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskHuanSanZhang);
            for (int i = 0; i < 3; i++)
            {
                pcMsgToNetwork.Add(pabMJNOList[i]);
            }

            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskBuyMJPai(byte[] pabMJNOList)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBuyHuanSanZhang);
            for (int i = 0; i < 3; i++)
            {
                pcMsgToNetwork.Add(pabMJNOList[i]);
            }

            return PostMsgToServer(pcMsgToNetwork);
        }
        /// <summary>
        /// The missing suit is written three times as an int.
        /// </summary>
        int PostMsgToGS_AskDingQue(EMJCate_TotalMJ eMJCate)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDingQue);
            for (int i = 0; i < 3; i++)
            {
                pcMsgToNetwork.Add((int)eMJCate);
            }
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Discard carries only the tile's MJNO; the server answers with
        /// OnMsg_NotifyGameUserDiscardMJPai or a failure reply.
        /// </summary>
        int PostMsgToGS_DiscardMJPai(byte bMJNO)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDiscardMJPai);
            pcMsgToNetwork.Add(bMJNO);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskPengPai(byte bMJNO)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPengMJPai);
            pcMsgToNetwork.Add(bMJNO);
            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskPengPai(byte bMJNO, byte PengPai1MJNo, byte PengPai2MJNo)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPengMJPai);
            pcMsgToNetwork.Add(bMJNO);
            pcMsgToNetwork.Add(PengPai1MJNo);
            pcMsgToNetwork.Add(PengPai2MJNo);
            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskGangPai(byte bMJNO)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskGangMJPai);
            pcMsgToNetwork.Add(bMJNO);
            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskGangPai(byte MJNo1, byte MJNo2, byte MJNo3, byte MJNo4, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskGangMJPai);
            pcMsgToNetwork.Add(MJNo1);
            pcMsgToNetwork.Add(MJNo2);
            pcMsgToNetwork.Add(MJNo3);
            pcMsgToNetwork.Add(MJNo4);
            pcMsgToNetwork.Add((int)eGangPaiCate_TotalMJ);
            return PostMsgToServer(pcMsgToNetwork);
        }
        int PostMsgToGS_AskHuPai(byte bMJNO)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskHuMJPai);
            pcMsgToNetwork.Add(bMJNO);
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskPassOperation()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPassOperation);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Float voice request: capacity is four bytes per float plus 32. The length is written in
        /// bytes, and OnMsg_NotifyGameUserSpeek divides it by four on receipt.
        /// </summary>
        int PostMsgToGS_AskSpeek(float[] pabEncoded, int n32EncodedLen)
        {
            CMsg pcMsgToNetwork = new CMsg(n32EncodedLen * 4 + 32);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskSpeek);

            pcMsgToNetwork.Add(n32EncodedLen * 4);
            for (int i = 0; i < n32EncodedLen; ++i)
            {
                pcMsgToNetwork.Add(pabEncoded[i]);
            }
            return PostMsgToServer(pcMsgToNetwork);
        }

        int PostMsgToGS_AskReportGCPosition(double dLongitude, double dLatitude)
        {
            CMsg pcMsgToNetwork = new CMsg(64);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_ReportGCPosition);
            pcMsgToNetwork.Add(dLongitude);
            pcMsgToNetwork.Add(dLatitude);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Writes the message text as UTF-8 and always returns Success, whatever PostMsgToServer
        /// reports.
        /// </summary>
        int PostMsgToGS_AskChatInGameRoom(string pszMessage)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.Add(pszMessage, (Encoding.UTF8), (Encoding.UTF8));
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Writes one boolean for auto-play and always returns Success.
        /// </summary>
        int PostMsgToGS_AskSetTuoGuan(bool bIfTuoGuan)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskSetTuoGuan);
            pcMsgToNetwork.Add(bIfTuoGuan);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Requests a chosen card ID to be dealt; the result of posting is not returned.
        /// </summary>
        int PostMsgToGS_AskDealSpecifiedMJPai(byte bAskCardID)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskDealSpecifiedMJPai);
            pcMsgToNetwork.Add(bAskCardID);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Asks to change the hand tile with this MJNO into the given card ID; the server confirms
        /// through OnMsg_NotifyExchangeMJPai.
        /// </summary>
        int PostMsgToGS_AskExchangeMJPai(byte bMJNO, byte bCardID)
        {

            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskExchangeMJPai);
            pcMsgToNetwork.Add(bMJNO);
            pcMsgToNetwork.Add(bCardID);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }
        int PostMsgToGS_AskChatExpression(int n32Idx)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskChatExpression);
            pcMsgToNetwork.Add(n32Idx);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }
        /// <summary>
        /// This overload sends the AskChatPhrase protocol: the index, then the text as UTF-8.
        /// </summary>
        int PostMsgToGS_AskChatExpression(int n32Idx, string pszMsg)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskChatPhrase);
            pcMsgToNetwork.Add(n32Idx);
            pcMsgToNetwork.Add(pszMsg, (Encoding.UTF8), (Encoding.UTF8));
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }
        int PostMsgToGS_AsGamekUserInfo(int n32GameUserID)
        {
            CMsg pcMsgToNetwork = new CMsg(256);
            pcMsgToNetwork.Add(n32GameUserID);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }
        int PostMsgToGS_AskBankrup()
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskBankrup);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }
        int PostMsgToGS_AskEatPai(byte EatbMJNO1, byte bMJNO1, byte bMJNO2)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskEatMJPai);
            pcMsgToNetwork.Add(EatbMJNO1);
            pcMsgToNetwork.Add(bMJNO1);
            pcMsgToNetwork.Add(bMJNO2);
            PostMsgToServer(pcMsgToNetwork);
            return (int)EErrorCode.eErrorCode_Success;
        }

        /// <summary>
        /// Ready-hand declaration: the tile MJNO, three kong MJNOs and the kong category as one
        /// byte. The protocol ID is set after the payload is added.
        /// </summary>
        int PostMsgToGS_AskTingPai(byte bTingPaiMJNO, byte GangPaiNo1, byte GangPaiNo2, byte GangPaiNo3, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.Add(bTingPaiMJNO);
            pcMsgToNetwork.Add(GangPaiNo1);
            pcMsgToNetwork.Add(GangPaiNo2);
            pcMsgToNetwork.Add(GangPaiNo3);
            pcMsgToNetwork.Add((byte)eGangPaiCate_TotalMJ);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskTingPai);
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// The concealed-triplet count is cast to a byte, so more than 255 entries would wrap while
        /// every MJNO is still written.
        /// </summary>
        int PostMsgToGS_AskShowHandMJPai(byte un8DiscardNo, List<MJInfo_TotalMJ> m_pcAnKeMJInfoList)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskShowHandMJPai);
            pcMsgToNetwork.Add(un8DiscardNo);
            pcMsgToNetwork.Add((byte)m_pcAnKeMJInfoList.Count);
            for (int i = 0; i < m_pcAnKeMJInfoList.Count; i++)
            {
                pcMsgToNetwork.Add(m_pcAnKeMJInfoList[i].bMJNO);
            }
            return PostMsgToServer(pcMsgToNetwork);
        }
        /// <summary>
        /// Same layout as the show-hand request, under the AskTingPaiDetailInfo protocol;
        /// OnMsg_TingPaiDetailInfo handles the reply.
        /// </summary>
        int PostMsgToGS_AskTingPaiDetailInfo(byte un8DiscardNo, List<MJInfo_TotalMJ> m_pcAnKeMJInfoList)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskTingPaiDetailInfo);
            pcMsgToNetwork.Add(un8DiscardNo);
            pcMsgToNetwork.Add((byte)m_pcAnKeMJInfoList.Count);
            for (int i = 0; i < m_pcAnKeMJInfoList.Count; i++)
            {
                pcMsgToNetwork.Add(m_pcAnKeMJInfoList[i].bMJNO);
            }
            return PostMsgToServer(pcMsgToNetwork);
        }

        /// <summary>
        /// Sends the chosen float score as one int.
        /// </summary>
        int PostMsgToGS_AskPiaoFen(int n32PiaoFen)
        {
            CMsg pcMsgToNetwork = new CMsg(128);
            pcMsgToNetwork.SetProtocalID((int)EMsgToGSSCMJFromGC.eMsgToGSMJFromGC_AskPiaoFen);
            pcMsgToNetwork.Add(n32PiaoFen);
            return PostMsgToServer(pcMsgToNetwork);
        }
    }
}
