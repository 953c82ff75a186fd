/*
 * Drives the mahjong play panel's lifecycle: Start wires the popup buttons and creates the seat
 * and friend lists, OnEnable refreshes the clock and status bar and points the focus marker at the
 * seat that must act, and Update pumps replay events each frame and runs the timed checks. The
 * click handlers cover replay speed, the 亮倒 flow, inviting friends, seat info popups and starting
 * a new round. The 亮倒 handlers share the hint panel children, m_pcAnKeMJInfoDic and
 * SelfGameSeat.AnKeMJInfoList, which OnCilck_AnKeHit fills and trims as toggles change. Battery,
 * clock and network icons are redrawn on enable and then about every ten seconds from Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Framework;
using GamePlaza.Logic;
using Common.Present;
using Common.Logic;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.UI;
using Spine;
using Spine.Unity;
using Transform = UnityEngine.Transform;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// 快进按钮点击事件
        /// </summary>
        private void OnCilck_KuaiJinBtn()
        {
            // Playback speed is shown as 0.5 / fWaitingTime, so a 0.5 s wait means X1. Below X4
            // the wait is halved to double the speed; at X4 or above it goes back to 0.5. Starting
            // from 0.5, clicks give 0.25 (X2), 0.125 (X4), then 0.5 (X1) again.
            if (0.5 / CReviewMgr.fWaitingTime < 4)
            {
                CReviewMgr.fWaitingTime /= 2;
            }
            else
            {
                CReviewMgr.fWaitingTime = 0.5f;
            }
            // The label is computed from the new wait time, so it always shows the speed now in
            // effect.
            m_pcKuaiJinBtn.transform.Find("Text").GetComponent<Text>().text = "X" + (0.5 / CReviewMgr.fWaitingTime).ToString();
        }
        //-------------------------------------------------------------------------------------------------------
        /// <summary>
        /// 按键监听
        /// </summary>
        void Start()
        {
            // Game event listeners are registered before the UI buttons, so events can be handled
            // once the panel has started.
            CheckAddGameEventListener();

            #region 弹框类-->注册UI按钮监听事件

            // 聊天按钮点击事件
            m_pcChatBtn.onClick.AddListener(() =>
            {
                // Each button forwards to its handler through a lambda; these listeners are added
                // once, in Start.
                OnClick_ChatBtn();
            });

            // 换牌按钮点击事件
            m_pcExchangeMJBtn.onClick.AddListener(() =>
            {
                OnClick_ExchangeMJBtn();
            });

            // 换牌面板按钮点击事件
            m_pcExchangeMJPanelTrans.Find("ConfirmBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_ExchangeMJPanel_ConfirmBtn();
            });
            m_pcExchangeMJPanelTrans.Find("CancelBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_ExchangeMJPanel_CancelBtn();
            });

            //交易
            m_pcDealMJBtn.onClick.AddListener(() =>
            {
                OnClick_DealMJBtn();
            });
            m_pcDealMJPanelTrans.Find("ConfirmBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_DealMJPanel_ConfirmBtn();
            });
            m_pcDealMJPanelTrans.Find("CancelBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_DealMJPanel_CancelBtn();
            });

            // 定位按钮点击事件
            m_pcLocateBtn.onClick.AddListener(() =>
            {
                OnClick_LocateBtn();
            });

            // 设置按钮点击事件
            transform.Find("SettingBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_SettingBtn();
            });

            // 邀请按钮点击事件
            m_pcInviteBtn.onClick.AddListener(() =>
            {
                OnClick_InviteBtn();
            });


            #endregion

            //-----------------------------------------------------------------------
            GameSeatList = new List<TotalMJ_GameSeat>();

            m_pcGamePlazaFriendInfoList = new List<GamePlazaFriendInfo>();
        }
        //----------------------------------------------------------------------------------
        private void OnEnable()
        {
            // UI elements are reset before the clock and battery are drawn, so a re-enabled panel
            // does not show values from its last session.
            ResetUIElement();
            m_pcSystemTimeText.text = DateTime.Now.ToString("HH:mm");
            ShowElectricQuantityAndSystemTime();
            //----------------------------------------------------------------------------
            if (CurGameRoom != null)
            {
                // Seat IDs run from 1 to 4, so i + 1 turns the loop index into a seat ID. Seats
                // that are missing are skipped.
                for (int i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat pcGameSeat = null;
                    pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i+1));
                    if (pcGameSeat != null)
                    {
                        // Only a seat waiting for a player's move gets the focus pointer, which
                        // restores the turn marker after the panel is re-enabled.
                        if (pcGameSeat.GameSeatState == EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                        {
                            ChangeFocusPointer(pcGameSeat.GameSeatID);
                        }
                    }

                }
            }
        }
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// 亮倒按钮点击事件响应
        /// </summary>
        private void OnCilck_LiangDaoBtn()
        {
            // Opening 亮倒 swaps its button for the return button and clears the seat's Ting click
            // flag; OnCilck_LiangDaoReturnBtn sets that flag back to true.
            m_pcLiangDaoReturnBtn.gameObject.SetActive(true);
            m_pcLiangDaoBtn.gameObject.SetActive(false);
            SelfGameSeat.IfOnClickTingBtn = false;

            //字典清空
            m_pcAnKeMJInfoDic.Clear();
            // Choices from an earlier opening are dropped here, so each opening starts with no
            // concealed groups selected.
            SelfGameSeat.AnKeMJInfoList.Clear();
            //重新获取能杠的牌
            m_pcAnKeMJInfoDic = SelfGameSeat.GetEnableMJAnKeList();
            mEatPaiHintPanel.gameObject.SetActive(true);

            // Old hint entries are gathered first and then destroyed. Unity's Destroy only takes
            // effect at the end of the frame, so those children still count in childCount until
            // then.
            List<GameObject> removeObjs = new List<GameObject>();
            //再次打开时，比不知道刷新了没有
            for (int i = 0; i < mEatPaiHintPanel.childCount; i++)
            {
                removeObjs.Add(mEatPaiHintPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < removeObjs.Count; i++)
            {
                Destroy(removeObjs[i]);
            }
            //字典不为零时
            if (m_pcAnKeMJInfoDic.Count > 0)
            {
                // One toggle prefab is loaded for all the groups and is then instanced once per
                // group.
                var anKePaiHint = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "AnKePaiHint");

                Vector3 vPos;
                foreach (var pcAnKeMJInfoList in m_pcAnKeMJInfoDic.Values)
                {
                    vPos = Vector3.zero;

                    var pcEatPaiHintPanel = Instantiate(anKePaiHint);
                    pcEatPaiHintPanel.transform.SetParent(mEatPaiHintPanel);
                    pcEatPaiHintPanel.transform.localPosition = Vector3.zero;
                    pcEatPaiHintPanel.transform.localScale = Vector3.one;
                    pcEatPaiHintPanel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // Each tile slot is 88 units wide, plus 6 for padding. A group of 3 tiles
                    // gives a 270 by 140 panel, and the background Image is sized the same way.
                    pcEatPaiHintPanel.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(pcAnKeMJInfoList.Count * 88+6, 140);
                    pcEatPaiHintPanel.transform.Find("Image").GetComponent<RectTransform>().sizeDelta = new Vector2(pcAnKeMJInfoList.Count * 88 + 6, 140);

                    var pcMJ1 = pcEatPaiHintPanel.transform.Find("MJ1").gameObject;
                    pcMJ1.transform.localScale = Vector3.one;
                    // The first tile starts at -(count - 1) * 44, and each later tile moves right
                    // by 88, so the row is centred. For 3 tiles the x positions are -88, 0 and 88.
                    vPos.x = -(pcAnKeMJInfoList.Count - 1) * 44;
                    pcMJ1.transform.localPosition = vPos;

                    // A group holds copies of one tile, so the first entry's bRealCardID picks the
                    // sprite for every tile in the row.
                    pcMJ1.transform.Find("Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[pcAnKeMJInfoList[0].bRealCardID];
                    for (int j = 1; j < pcAnKeMJInfoList.Count; j++)
                    {

                        // Extra tiles are clones of MJ1 and take its children, including the Image
                        // looked up below.
                        var pcCopyObj = Instantiate(pcMJ1);
                        pcCopyObj.transform.SetParent(pcEatPaiHintPanel.transform);
                        pcCopyObj.transform.localScale = Vector3.one;
                        pcCopyObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        vPos.x += 88;
                        pcCopyObj.transform.localPosition = vPos;

                        pcCopyObj.transform.Find("Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[pcAnKeMJInfoList[0].bRealCardID];
                    }

                    var pcAnKeHitToggle = pcEatPaiHintPanel.GetComponent<Toggle>();
                    // pcAnKeMJInfoList is declared by the foreach, so each toggle's lambda keeps
                    // its own group. The toggle's isOn is read when the event fires, not the
                    // event's argument.
                    pcAnKeHitToggle.onValueChanged.AddListener((Ison) =>
                    {
                        OnCilck_AnKeHit(pcAnKeHitToggle.isOn, pcAnKeMJInfoList);
                    });
                }
            }
        }
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// 亮倒返回按钮点击响应
        /// </summary>
        private void OnCilck_LiangDaoReturnBtn()
        {
            // Going back hides the return button and sets the Ting click flag to true again, but
            // does not show the 亮倒 button again here.
            m_pcLiangDaoReturnBtn.gameObject.SetActive(false);
            SelfGameSeat.IfOnClickTingBtn = true;
            //字典清空
            m_pcAnKeMJInfoDic.Clear();
            // Clearing both collections throws away any groups the player toggled on while the
            // panel was open.
            SelfGameSeat.AnKeMJInfoList.Clear();

            // The panel is hidden first and then emptied, using the same gather-then-destroy steps
            // as when it opens.
            mEatPaiHintPanel.gameObject.SetActive(false);

            List<GameObject> removeObjs = new List<GameObject>();
            for (int i = 0; i < mEatPaiHintPanel.childCount; i++)
            {
                removeObjs.Add(mEatPaiHintPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < removeObjs.Count; i++)
            {
                Destroy(removeObjs[i]);
            }
        }
        //-----------------------------------------------------------------------------
        private void OnCilck_AnKeHit(bool IsOn, List<MJInfo_TotalMJ> pcAnKeMJInfoList)
        {
            // When a toggle is turned on, all tiles of its group are appended to the seat's
            // selection. The group must not be empty, because the off branch reads entry 0.
            if (IsOn)
            {
                for (int i = 0; i < pcAnKeMJInfoList.Count; i++)
                {
                    SelfGameSeat.AnKeMJInfoList.Add(pcAnKeMJInfoList[i]);
                }

            }
            else
            {
                // Turning a toggle off removes every selected entry that has this group's tile ID,
                // including any duplicates added by earlier toggles.
                byte bRealCardID = pcAnKeMJInfoList[0].bRealCardID;

                // Matches are gathered into a separate list before removal, because removing items
                // from the list being scanned by index would skip the item after each removal.
                List<MJInfo_TotalMJ> pcAddMJInfoList = new List<MJInfo_TotalMJ>();

                for (int i = 0; i < SelfGameSeat.AnKeMJInfoList.Count; i++)
                {
                    if (SelfGameSeat.AnKeMJInfoList[i].bRealCardID == bRealCardID)
                    {
                        pcAddMJInfoList.Add(SelfGameSeat.AnKeMJInfoList[i]);
                    }
                }

                for (int i = 0; i < pcAddMJInfoList.Count; i++)
                {
                    SelfGameSeat.AnKeMJInfoList.Remove(pcAddMJInfoList[i]);
                }
            }
        }
        /// <summary>
        /// Closes the chat panel and flips isChatShow. The off button is hidden only for the
        /// eMagicEFMJ product.
        /// </summary>
        private void OnCilck_OffBtn()
        {
            m_pcChatPanel.gameObject.SetActive(false);
            if(Framework_Entry.ProductID == EProductID.eMagicEFMJ)
            {
                m_pcOffBtn.gameObject.SetActive(false);
            }
            
            isChatShow = !isChatShow;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// 新局按钮点击事件
        /// </summary>
        private void OnClick_NewGameBtn()
        {
            // When the user has already left the room, a new round means a quick-begin request
            // with the last game kind and room template. Otherwise it is just a ready request for
            // the current room.
            TryPlaySound("GamePlaza", "sound_click");
            if (SelfGameUser.IfLeaveGameRoom)
            {
                // Both the kind and the template ID must be valid. If either is missing, the user
                // is told to leave and choose a game again instead of sending a request.
                if (SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.EGameID_Invalid &&
                    SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
                {
                    GamePlaza_MainLogic.Instance.OnUIAsk_AskQuickBeginGame(SelfGameUser.LastPosInfo.eGameKindID,
                        SelfGameUser.LastPosInfo.un32GameRoomTempID);
                }
                else
                {
                    Common_MainLogic.GamePlazaInstance.ShowErrorInfo(0, "请退出房间重新选择游戏模板");
                }

                // The new-game button is hidden after a quick-begin attempt, whether or not that
                // attempt was possible.
                m_pcNewGameBtn.gameObject.SetActive(false);
            }
            else
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_ReadyForPlay();
            }
            // The next-round event is broadcast on every path, including the error path.
            CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_NextGameRound);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 邀请按钮点击事件
        /// </summary>
        private void OnClick_InviteBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // The friend list is requested from the plaza logic before the panel opens.
            // AddOnLinreFriend then builds its rows from whatever m_pcGamePlazaFriendInfoList
            // holds when it runs.
            GamePlaza_MainLogic.Instance.OnUIAsk_AskFriendList();

            Common_UIMgr.PaenlVibration(m_pcOnlinrePanel);
            m_pcOnlinrePanel.gameObject.SetActive(true);

            // A new listener is added to the exit button on each invite click. On exit it empties
            // the friend list and destroys the rows under Content.
            m_pcOnlinrePanel.Find("Background/ExitBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                m_pcGamePlazaFriendInfoList.Clear();
                m_pcOnlinrePanel.gameObject.SetActive(false);
                List<GameObject> removeObjs = new List<GameObject>();
                Transform pcContent = transform.Find("OnLinrePanel/Background/ScollRect/Mask/Content");
                for (int i = 0; i < pcContent.childCount; i++)
                {
                    removeObjs.Add(pcContent.GetChild(i).gameObject);
                }
                for (int i = 0; i < removeObjs.Count; i++)
                {
                    Destroy(removeObjs[i]);
                }
            });

            // Rows are built over several frames in a coroutine, so the panel appears before all
            // rows are filled in.
            StartCoroutine(AddOnLinreFriend());
        }
        //--------------------------------------------------------------------------
        IEnumerator AddOnLinreFriend()
        {

            // Rows left from the last opening are removed first, so the list is rebuilt from
            // scratch each time.
            Transform m_pcContent = transform.Find("OnLinrePanel/Background/ScollRect/Mask/Content");
            List<GameObject> removeObjs = new List<GameObject>();
            // sState is declared outside the loop. A friend whose state is neither plaza nor
            // competing shows the previous row's text, or empty for the first row.
            string sState = "";
            //清除子对象
            for (int i = 0; i < m_pcContent.childCount; i++)
            {
                removeObjs.Add(m_pcContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < removeObjs.Count; i++)
            {
                Destroy(removeObjs[i]);
            }

            int n32Count = 0;
            //实例化预制体
            var OnLinreFriendlist = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "OnLinreList");

            for (int i = 0; i < m_pcGamePlazaFriendInfoList.Count; i++)
            {
                var Userlst = m_pcGamePlazaFriendInfoList[i];
                // Friends who already have a seat in the current room get no row, so only people
                // not at the table can be invited.
                if (CurGameRoom.GetGameSeatByUserID(Userlst.un32UserID) == null)
                {
                    var pcCopyObj = Instantiate(OnLinreFriendlist);
                    pcCopyObj.transform.SetParent(m_pcContent);
                    pcCopyObj.transform.localScale = Vector3.one;
                    pcCopyObj.transform.localPosition = Vector3.zero;
                    pcCopyObj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                    //设置玩家头像
                    if (Userlst.sUerURL != "\"\"" && Userlst.sUerURL != "")
                    {
                        // Remote avatars load in their own coroutine and fill in the Image when
                        // they arrive.
                        StartCoroutine(CUtils.SetHeadImage(Userlst.sUerURL,
                            pcCopyObj.transform.Find("PlayerBtn/Image").GetComponent<Image>()));
                    }
                    else
                    {
                        //设置玩家头像
                        pcCopyObj.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                    }

                    Image Headimg = pcCopyObj.transform.Find("PlayerBtn/Image").GetComponent<Image>();
                    //设置昵称
                    pcCopyObj.transform.Find("NameText").GetComponent<Text>().text = Userlst.sNickName;
                    //设置ID
                    pcCopyObj.transform.Find("IDText").GetComponent<Text>().text = Userlst.un32UserID.ToString();
                    if (Userlst.EUserState == EUserState.eUserState_GamePlaza)
                    {
                        sState = "大厅中";
                    }
                    else if (Userlst.EUserState == EUserState.eUserState_Competiting)
                    {
                        sState = "游戏中";
                    }
                    //设置状态
                    pcCopyObj.transform.Find("Text").GetComponent<Text>().text = sState;
                    //点击邀请
                    pcCopyObj.transform.Find("InviteBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        // Userlst is declared inside the loop, so each invite button sends its own
                        // friend's user ID together with the room password.
                        GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCS_InviteForFriendsRoom(Userlst.un32UserID, this.CurGameRoom.GameRoomPwd);
                    });
                    //设置性别
                    pcCopyObj.transform.Find("Boy").gameObject.SetActive(Userlst.nSex == 1);
                    pcCopyObj.transform.Find("Girl").gameObject.SetActive(Userlst.nSex != 1);
                    n32Count++;
                    // The coroutine waits for the end of the frame after each added row, so N rows
                    // take N frames to build.
                    yield return new WaitForEndOfFrame();
                }
            }

            //改变content的高度
            if (n32Count <= 3)
            {
                // Up to three rows use a fixed 435-high content area. Above that, the height is
                // 145 per entry in the friend list, so 5 entries give 725.
                m_pcContent.GetComponent<RectTransform>().sizeDelta = new Vector2(1042.5f, 435f);
            }
            else
            {
                m_pcContent.GetComponent<RectTransform>().sizeDelta = new Vector2(1042.5f, 145 * m_pcGamePlazaFriendInfoList.Count);
            }
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// 玩家头像按钮点击事件
        /// </summary>
        /// <param name="SeatFaceBtn"></param>
        private void OnClick_SeatFaceBtn(string SeatFaceBtn, bool IsShow)
        {
            // Seat info popups can only be opened while the room state is still below Competiting.
            // Once a round has started, every popup is hidden.
            TryPlaySound("GamePlaza", "sound_click");
            //只有未开局的时候可以打开查看对方信息
            if (CurGameRoom.CurGameRoomState < EGameRoomState_TotalMJ.eGameRoomState_Competiting)
            {
                switch (SeatFaceBtn)
                {
                    // The button name picks a seat from 1 to 4. Showing one seat's popup hides the
                    // other three, so at most one is open.
                    case "SeatFaceBtn1":
                        if (IsShow)
                        {
                            transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(true);
                            transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(false);
                            // After showing, the open seat's flag is false and the other three
                            // flags are true. Hiding sets only that seat's flag back to true.
                            bIsShowPlayInfo1 = false;
                            bIsShowPlayInfo2 = true;
                            bIsShowPlayInfo3 = true;
                            bIsShowPlayInfo4 = true;
                        }
                        else
                        {
                            transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo1 = true;
                        }
                        break;
                    case "SeatFaceBtn2":
                        if (IsShow)
                        {
                            transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(true);
                            transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo1 = true;
                            bIsShowPlayInfo2 = false;
                            bIsShowPlayInfo3 = true;
                            bIsShowPlayInfo4 = true;
                        }
                        else
                        {
                            transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo2 = true;
                        }
                        break;
                    case "SeatFaceBtn3":
                        if (IsShow)
                        {
                            transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(true);
                            transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo3 = false;
                            bIsShowPlayInfo2 = true;
                            bIsShowPlayInfo1 = true;
                            bIsShowPlayInfo4 = true;
                        }
                        else
                        {
                            transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo3 = true;
                        }
                        break;
                    case "SeatFaceBtn4":
                        if (IsShow)
                        {
                            transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(false);
                            transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(true);
                            bIsShowPlayInfo4 = false;
                            bIsShowPlayInfo3 = true;
                            bIsShowPlayInfo2 = true;
                            bIsShowPlayInfo1 = true;
                        }
                        else
                        {
                            transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(false);
                            bIsShowPlayInfo4 = true;
                        }
                        break;
                }


            }
            else
            {
                // This branch hides all four popups but leaves the bIsShowPlayInfo flags as they
                // were.
                transform.Find("GameSeat_1/PlayInfo").gameObject.SetActive(false);
                transform.Find("GameSeat_2/PlayInfo").gameObject.SetActive(false);
                transform.Find("GameSeat_3/PlayInfo").gameObject.SetActive(false);
                transform.Find("GameSeat_4/PlayInfo").gameObject.SetActive(false);
            }
        }
        //-----------------------------------------------------------------------------------------
        void Update()
        {
            //回放
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                // During a replay, queued game events are popped here each frame, so replay speed
                // depends on CReviewMgr's timing.
                CReviewMgr.CheckPopGameEvent();
            }
            //-----------------------------------------------------------------------------------------
            CheckHandleWaitQuickBeginGamePanel();
            //-----------------------------------------------------------------------------------------
            CheckDismissVoteTimer();
            //-----------------------------------------------------------------------------------------
            CountDownShowElectricQuantityAndSystemTime();
            //-----------------------------------------------------------------------------------------
            //计时中可以快进播放(回放)
            if (SelfGameUser != null)
            {
                if (SelfGameUser.GameUserState == EUserState.eUserState_CompetitionReview)
                {
                    // While cards are being dealt in a replay, the replay timer does not run and
                    // only m_bIfEjectionEvent is set. The timer resumes in any other room state.
                    if (CurGameRoom != null && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_DealingCards)
                    {
                        CReviewMgr.m_bIfEjectionEvent = true;
                    }
                    else
                    {
                        CReviewMgr.ReviewTimer();
                    }
                }
            }

            // ShowChangeTraList is started as a new coroutine on each Update call.
            StartCoroutine(ShowChangeTraList());
            //---------------------------------------------------------------------
            //开局后杠上开花马
            if (m_pcGangShangJieHua != null)
            {
                // The 杠上开花 effect lives for fGangShangJieHua seconds. When it runs out, the timer
                // resets to 2 for the next effect and the effect is destroyed.
                fGangShangJieHua -= Time.deltaTime;
                if (fGangShangJieHua <= 0)
                {
                    fGangShangJieHua = 2;
                    Destroy(m_pcGangShangJieHua.gameObject);
                    m_pcGangShangJieHua = null;
                    // The round-end panel is only activated after the effect is removed, so the
                    // effect can play before the results cover it.
                    if (m_pcGameRoundEndPanel != null)
                    {
                        if (!m_pcGameRoundEndPanel.gameObject.activeInHierarchy)
                        {
                            m_pcGameRoundEndPanel.gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only runs the countdown when a Gold room is waiting for players to be ready. It also
        /// restores fCountDown to 10 once the room reaches dealing or later.
        /// </summary>
        private IEnumerator ChangeTableRestart()
        {
            if (CurGameRoom != null && CurGameRoom.CurGameRoomState ==
                EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady &&
                ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
            {
                // This loop runs at most 10 times and each pass takes 1 from the countdown. From
                // 10, the count reaches 5 after the fifth pass's one-second wait, and the buttons
                // appear then.
                for (int i = 0; i < 10; i++)
                {
                    if (fCountDown > 0)
                    {
                        fCountDown--;
                        if (Framework_Entry.ProductID == EProductID.eMagicEFMJ)
                        {
                            m_pcReadyBtn.transform.Find("Text").GetComponent<Text>().text = fCountDown.ToString();
                        }
                    }
                    if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_Matching)
                    {
                        // While matching, the countdown is reset to 10 and the one-second wait is
                        // skipped, so the remaining passes run in the same frame.
                        fCountDown = 10;
                        continue;
                    }
                    yield return new WaitForSeconds(1);
                    if (CurGameRoom != null)
                    {
                        if (fCountDown <= 0
                            && ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID
                            && CurGameRoom.CurGameRoomState ==
                            EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady)
                        {
                            // The change-table and ready buttons stay hidden while the PiapFen
                            // panel is showing. If that panel does not exist, they are shown
                            // directly.
                            if (m_pcPiapFenPanel != null)
                            {
                                if (!m_pcPiapFenPanel.gameObject.activeInHierarchy)
                                {
                                    m_pcChangeTableBtn.gameObject.SetActive(true);
                                    m_pcReadyBtn.gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                m_pcChangeTableBtn.gameObject.SetActive(true);
                                m_pcReadyBtn.gameObject.SetActive(true);
                            }

                        }
                        // A countdown of 5 or less also shows both buttons, under the same PiapFen
                        // panel rule.
                        if (CurGameRoom.CurGameRoomState ==
                            EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady && fCountDown <= 5 &&
                            ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
                        {
                            if (m_pcPiapFenPanel != null)
                            {
                                if (!m_pcPiapFenPanel.gameObject.activeInHierarchy)
                                {
                                    m_pcChangeTableBtn.gameObject.SetActive(true);
                                    m_pcReadyBtn.gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                m_pcChangeTableBtn.gameObject.SetActive(true);
                                m_pcReadyBtn.gameObject.SetActive(true);
                            }

                        }
                    }

                }
            }
            else if (CurGameRoom == null &&
                     SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.EGameID_Invalid &&
                     SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
            {
                // When there is no room but a valid last game kind and template are kept, only the
                // change-table button is offered.
                m_pcChangeTableBtn.gameObject.SetActive(true);
            }
            else
            {
                m_pcChangeTableBtn.gameObject.SetActive(false);
            }

            if (CurGameRoom != null && CurGameRoom.CurGameRoomState >= EGameRoomState_TotalMJ.eGameRoomState_DealingCards)
            {
                fCountDown = 10;
            }

        }

        private void CountDownShowElectricQuantityAndSystemTime()
        {
            // m_pcWElectricQuantity is used as a seconds timer here. The status bar is redrawn and
            // the timer reset to 10 each time it runs out.
            m_pcWElectricQuantity -= Time.deltaTime;
            if (m_pcWElectricQuantity <= 0)
            {
                m_pcWElectricQuantity = 10;
                if (EProductID.eMagicEFMJ != Framework_Entry.ProductID || EProductID.eFreeEFMJ != Framework_Entry.ProductID)
                {
                    ShowElectricQuantityAndSystemTime();
                }

            }
        }

        private void ShowElectricQuantityAndSystemTime()
        {
            // The clock shows 24-hour hours and minutes from the device's local time.
            now = DateTime.Now;
            m_pcSystemTimeText.text = now.ToString("HH:mm");
            ElectricityQuantity = GameFramework_ECCMgr.GetBatteryLevel();
            // The battery sprite changes only for eMagicEFMJ. Above 50 uses sprite 2, 11 to 50
            // uses sprite 1, and 10 or below uses sprite 0.
            if (Framework_Entry.ProductID == EProductID.eMagicEFMJ)
            {
                if (ElectricityQuantity > 50)
                {
                    m_pcElectricityImage.sprite = pcDianliangList[2];
                }
                else if (ElectricityQuantity <= 50 && ElectricityQuantity > 10)
                {
                    m_pcElectricityImage.sprite = pcDianliangList[1];
                }
                else
                {
                    m_pcElectricityImage.sprite = pcDianliangList[0];
                }
            }

            // The battery fill amount is the level divided by 100, and the text shows the raw
            // level.
            m_pcElectricityImage.fillAmount = ElectricityQuantity / 100;
            m_pcElectricityText.text = ElectricityQuantity.ToString();


            // WIFI和信号判断
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                //显示WIFI连接状态
                m_pcXinHaoImage_4.gameObject.SetActive(false);
                // On a LAN connection, all signal and WiFi icons are hidden first, so exactly one
                // WiFi icon is left showing.
                m_pcXinHaoImage_1.gameObject.SetActive(false);
                m_pcXinHaoImage_2.gameObject.SetActive(false);
                m_pcXinHaoImage_3.gameObject.SetActive(false);
                m_pcWiFiImage_1.gameObject.SetActive(false);
                m_pcWiFiImage_2.gameObject.SetActive(false);
                m_pcWiFiImage_3.gameObject.SetActive(false);

                // n32BatteryLevel holds the WiFi level read here. Levels 4 and 5 show three bars,
                // levels 2 and 3 show two bars, and anything else shows one bar.
                n32BatteryLevel = GameFramework_ECCMgr.GetObtainWifiInfo();
                if (n32BatteryLevel == 5 || n32BatteryLevel == 4)
                {
                    m_pcWiFiImage_3.gameObject.SetActive(true);
                }
                else if (n32BatteryLevel == 3 || n32BatteryLevel == 2)
                {
                    m_pcWiFiImage_2.gameObject.SetActive(true);
                }
                else
                {
                    m_pcWiFiImage_1.gameObject.SetActive(true);
                }
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                //显示4G连接状态
                m_pcXinHaoImage_4.gameObject.SetActive(true);
                // On carrier data, only the 4G icon is shown. With no connection, neither branch
                // runs and the icons keep their last state.
                m_pcXinHaoImage_1.gameObject.SetActive(false);
                m_pcXinHaoImage_2.gameObject.SetActive(false);
                m_pcXinHaoImage_3.gameObject.SetActive(false);
                m_pcWiFiImage_1.gameObject.SetActive(false);
                m_pcWiFiImage_2.gameObject.SetActive(false);
                m_pcWiFiImage_3.gameObject.SetActive(false);
            }
        }
    }
}
