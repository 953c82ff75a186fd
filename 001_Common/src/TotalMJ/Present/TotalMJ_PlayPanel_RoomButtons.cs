/*
 * Button-click and game-event handlers that tie the mahjong play panel to the game logic. Click
 * handlers play a click sound, check the current room and seat, then forward a request to
 * TotalMJ_MainLogic.Instance. Event handlers rebuild panel state through the ResetUIElement
 * helpers. The handlers share CurGameRoom, the self seat fields and the selected-tile fields. Peng
 * runs in two steps: OnClick_PengPaiBtn either sends the only choice at once or builds hint
 * buttons with CreationPengPaiHint, whose clicks go through OnClickPengPaiHintBtn. Exit either
 * leaves at once or shows one of three confirm boxes, depending on room kind and round state.
 */
using System.Collections.Generic;
using UnityEngine;
using Framework;
using UnityEngine.UI;
using UnityEngine.Events;
using Common.Present;
using Common.Logic;
using TotalMJ.Logic;
using System;

namespace TotalMJ.Present
{
    /// <summary>
    /// 关联了很多麻将游戏逻辑交互代码
    /// 1，一些UI元素的Listener绑定
    /// 2，麻将游戏数据的呈现，监听麻将游戏数据的变化
    /// 3，麻将游戏内容的交互
    /// </summary>
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// 开始听牌按钮
        /// </summary>
        void OnClick_AddOPTingPaiBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            //开始听牌需要判断是否要刷新可听牌列表

            if ((int)ERoomKind_TotalMJ.eRoomKind_TotalMJ_GuangDong == CurGameRoom.GameKindRule.n32GamePlayWayID)
            {
                // Runs only in the GuangDong rule, when the player is not yet in ting and has at
                // least one tile that can be declared for ting.
                if (null != SelfGameSeat && !SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0)
                {
                    TotalMJ_GameSeat pcTotalMJ_GameSeat = SelfGameSeat as TotalMJ_GameSeat;
                    bool VisbileGang = false;
                    // CurOperationCateTip is a flag set, so masking with the Gang bit equals that
                    // bit only when gang is offered.
                    if (SelfGameSeat.CurTingPaiList.Count > 0 && ((pcTotalMJ_GameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang) == EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang))
                    {
                        // Compares every ting tile with every gang tip's real card ID, with no
                        // early break. One match is enough to keep VisbileGang true.
                        for (int j = 0; j < SelfGameSeat.CurTingPaiList.Count; j++)
                        {
                            byte bTingMJPaiID = SelfGameSeat.CurTingPaiList[j];
                            for (int k = 0; k < pcTotalMJ_GameSeat.CurGangPaiTips.Count; k++)
                            {
                                if (bTingMJPaiID == pcTotalMJ_GameSeat.CurGangPaiTips[k].bRealCardID)
                                {
                                    VisbileGang = true;
                                }
                            }
                        }
                    }
                    // The gang button is hidden only when no ting tile is also a gang tile. When
                    // there is a match, the button keeps whatever visibility it already had.
                    if (!VisbileGang)
                    {
                        m_pcOPPanel_GangPaiBtn.gameObject.SetActive(VisbileGang);
                    }

                    CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPai);
                    SelfGameSeat.IfOnClickTingBtn = false;
                    Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData("听牌，点过可以取消"));

                    // Each enabled hand tile's TotalMJ_MajPai component re-evaluates its ting
                    // marker against the self seat, so the hand reflects the new ting list.
                    List<MJInfo_TotalMJ> pcHandList = SelfGameSeat.EnableMJList;
                    for (int i = 0; i < pcHandList.Count; i++)
                    {
                        pcHandList[i].pcMJPaiGO.GetComponent<TotalMJ_MJPai>().CheckShowTingPaiFlag(SelfGameSeat);
                    }
                }
            }
           
            
        }

        /// <summary>
        /// 报叫牌按钮
        /// </summary>
        void OnClick_AddOPJiaoPaiBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Only the ShangRao rule sends a bao-jiao request. Under every other rule the click
            // only plays the sound.
            if ((int)ERoomKind_TotalMJ.eRoomKind_TotalMJ_ShangRao == CurGameRoom.GameKindRule.n32GamePlayWayID)
            {
                if (null != TotalMJ.Logic.TotalMJ_MainLogic.Instance)
                {
                    TotalMJ.Logic.TotalMJ_MainLogic.Instance.OnUIAask_BaoJiao();
                }
            }
        }

        void OnClick_DingQueBtn(EMJCate_TotalMJ eMJCate)
        {
            TryPlaySound("GamePlaza", "sound_click");


            // The que-suit choice is forwarded when there is no self seat or the seat is not in
            // auto-play (IfTuoGuan). While auto-play is on, the click is ignored.
            if (SelfGameSeat == null || SelfGameSeat.IfTuoGuan == false)
            {
                Logic.TotalMJ_MainLogic.Instance.OnUIAask_DingQueBtn(eMJCate);
            }
        }



        void OnClick_ExitBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            bool bShowConfirmWindow = true;
            // Exits with no dialog when any of these holds: there is no room; the play way is 1
            // and the player has already won (IfHuPai); the player is bankrupt; or a gold room is
            // still waiting for players to get ready. Both position records are cleared and the
            // user state is set to the plaza before the exit request is sent.
            if (CurGameRoom == null || (CurGameRoom.GamePlayWayID == 1 && pcSelfGameSeat != null && pcSelfGameSeat.IfHuPai) || (pcSelfGameSeat != null && pcSelfGameSeat.IfBankrupt) || (CurGameRoom != null && ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady))
            {
                SelfGameUser.CurPosInfo.Clean();
                SelfGameUser.NewPosInfo.Clean();
                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                Logic.TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                return;
            }

            
            // Compares room states by enum order, so every state from DunBefore through Dun
            // counts. In a gold room these states switch the box to the robot-takeover warning.
            if (CurGameRoom != null && (ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID) && (CurGameRoom.CurGameRoomState >= EGameRoomState_TotalMJ.eGameRoomState_DunBefore && CurGameRoom.CurGameRoomState <= EGameRoomState_TotalMJ.eGameRoomState_Dun))
            {
                bShowConfirmWindow = false;
            }

            // For non-gold rooms outside competition review, a started deal or at least one played
            // round shows the friends warning. Confirming it goes through
            // OnClick_GoldRoomExitTips_Confirm. Cancel does nothing, and the early return keeps
            // the later boxes from showing.
            if (CurGameRoom != null && ERoomKindID.eRoomKindID_Gold != CurGameRoom.RoomKindID && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                if ((CurGameRoom.CurGameRoomState >= EGameRoomState_TotalMJ.eGameRoomState_DunBefore && CurGameRoom.CurGameRoomState <= EGameRoomState_TotalMJ.eGameRoomState_Dun) || CurGameRoom.un32GameRoundNum >= 1)
                {
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "牌局已经开始\n现在离开会影响好友的体验哦", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                    {
                        if (bIfConfirm)
                        {
                            OnClick_GoldRoomExitTips_Confirm();
                        }
                    }, "确 定");

                    return;
                }
            }

            // With no round in progress, this is a plain exit confirmation. Cancel only plays the
            // click sound.
            if (bShowConfirmWindow)
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "确定要退出房间吗？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        OnClick_ExitConfirm_Confirm();
                    }else
                    {
                        OnClick_ExitConfirm_Cancel();
                    }
                }, "确 定");
            }else
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "牌局已经开始\n现在离开将由笨笨的机器人代玩哦", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        OnClick_GoldRoomExitTips_Confirm();
                    }
                }, "确 定");
            }
        }

        void OnClick_ExitConfirm_Confirm()
        {
            TryPlaySound("GamePlaza", "sound_click");

            if (null != Logic.TotalMJ_MainLogic.Instance)
            {
                // In competition review mode the user state, the current room and the review event
                // queue are reset before switching to the plaza. The queue is cleared first and
                // then set to null. In either mode the exit request follows.
                if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_CompetitionReview) 
                {
                    Common_MainLogic.SelfUser.GameUserState = EUserState.eUserState_Logining;
                    Common_MainLogic.CurGameRoom = null;
                    GamePlaza.Logic.CReviewMgr.ReviewEventQueue.Clear();
                    GamePlaza.Logic.CReviewMgr.ReviewEventQueue = null;

                    Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                    SelfGameUser.NewPosInfo.Clean();
                }
                Logic.TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
            }
        }

        void OnClick_ExitConfirm_Cancel()
        {
            TryPlaySound("GamePlaza", "sound_click");
        }

        /// <summary>
        /// The settings panel passed in is hidden before the dismiss confirmation opens. The
        /// overload below shows the same box without hiding anything.
        /// </summary>
        void OnClick_DismissVoteBtn(GameObject m_pcGameSetPanel)
        {
            TryPlaySound("GamePlaza", "sound_click");

            m_pcGameSetPanel.SetActive(false);
            Common_TipsMgr.Instance.ShowMsgBox("提示", "您确定要解散房间吗？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    OnClick_DismissVoteConfirm_Confirm();
                }

            }, "确 定");
        }

        void OnClick_DismissVoteBtn()//解散房间点击事件
        {
            TryPlaySound("GamePlaza", "sound_click");

            Common_TipsMgr.Instance.ShowMsgBox("提示", "您确定要解散房间吗？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    OnClick_DismissVoteConfirm_Confirm();
                }

            }, "确 定");
        }

        void OnClick_DismissVoteConfirm_Confirm()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Sends the request that starts a room-dismiss vote.
            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_DismissVote();
        }

        void OnClick_DismissVoteConfirm_Cancel()
        {
            TryPlaySound("GamePlaza", "sound_click");
        }

        void OnClick_DismissVoteTips_Agree()
        {
            TryPlaySound("GamePlaza", "sound_click");
            
            // The agree and deny handlers send their vote first, then close the vote tips panel.
            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_DismissVote_Agree();
            m_pcDismissVoteTipsPanel.gameObject.SetActive(false);
        }

        void OnClick_DismissVoteTips_Deny()
        {
            TryPlaySound("GamePlaza", "sound_click");

            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_DismissVote_Deny();
            m_pcDismissVoteTipsPanel.gameObject.SetActive(false);
        }

        void OnClick_ReadyBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Getting ready hides the bao-jiao button if it is showing.
            if (m_JiaoPaiBtn.gameObject.activeInHierarchy)
            {
                m_JiaoPaiBtn.gameObject.SetActive(false);
            }

            // With no room, Ready acts as Change Table and returns without sending a ready
            // request.
            if (CurGameRoom == null)
            {
                OnClick_ChangeTableBtn();
                return;
            }

            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_ReadyForPlay ();
        }

        void OnMJGameEvent_GameRoomDetainInfo()
        {
            //刷新UI元素

            //先从房间里面获得暂存的数据
            if (CurGameRoom == null)
            {
                return;
            }

            // Rebuilds every UI element from the data stored on the room. If the room is already
            // at round end, the round-end display is replayed using the room's BaoMJPaiInfo.
            ResetUIElement();

            //如果是结算状态，需要显示结算界面
            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd)
            {
                OnMJEvent_GameRoundEndInfo(CurGameRoom.BaoMJPaiInfo);
            }
        }

        void OnClick_ChangeTableBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Hides the bao-jiao button and the ting detail panel, requests a new table,
            // reinitialises the scene and sets fCountDown back to 10.
            m_JiaoPaiBtn.gameObject.SetActive(false);
            m_pcTingPaiDetailPanel.gameObject.SetActive(false);
            
            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_ChangeTable();
            OnMJEvent_InitScene();
            fCountDown = 10f;
        }

        void OnGameEvent_GameUserDingQueResult(uint u32GameSeatID)
        {
            ResetUIElement_GameRoom();
            // Converts the absolute seat ID into the seat index relative to the local player,
            // using the room's player count. That index picks the per-seat nodes by name, such as
            // "DingQueBig/GameSeat" plus the index.
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, u32GameSeatID);
            // Also refreshes the shared pcSelfGameSeat and pcTempGameSeat fields as a side effect.
            pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            pcTempGameSeat = CurGameRoom.GetGameSeatByID(u32GameSeatID);

            Transform DingqueBG = transform.Find("DingQueBig/GameSeat" + un32RelativeGameSeatID);

            // Checks the highest threshold first, so each branch covers values from its own
            // threshold up to the one before it. A value below Wan returns without animating and
            // without resetting the seat.
            if(pcTempGameSeat.QuePaiCate >= EMJCate_TotalMJ.eMJCate_TotalMJ_Tiao)
            {
                DingqueBG.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_PlayPanel_Tiao");
            }
            else if(pcTempGameSeat.QuePaiCate >= EMJCate_TotalMJ.eMJCate_TotalMJ_Tong)
            {
                DingqueBG.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_PlayPanel_Tong");
            }
            else if(pcTempGameSeat.QuePaiCate >= EMJCate_TotalMJ.eMJCate_TotalMJ_Wan)
            {
                DingqueBG.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_PlayPanel_Wan");
            }
            else
            {
                return;
            }

            Vector3 tempPos = DingqueBG.GetComponent<RectTransform>().position;
            Transform DingqueImg = null;

            // The saved HeadToggle preference decides whether the badge flies to the 2D face node
            // or to the 3D UI node.
            if (Framework_CUtils.ReadPlayerPrefs<bool>("HeadToggle")) {
                DingqueImg = transform.Find("GameSeat_" + un32RelativeGameSeatID + "/2DUI/Face/DingQueImg");
            }
            else {
                DingqueImg = transform.Find("GameSeat_" + un32RelativeGameSeatID + "/3DUI/DingQueImg");
            }
            
            DingqueBG.gameObject.SetActive(true);
            // Timeline: the badge grows to 1.1 over 0.2 s. From 0.5 s to 0.8 s it shrinks to zero
            // while moving to the seat's que icon. On completion it is hidden and its position and
            // scale are restored so it can be reused, and then the seat UI is refreshed.
            OBVOLIXDoTweenAgent.DOScale(DingqueBG, new Vector3(1.1f, 1.1f, 1.1f), 0.2f);
            OBVOLIXDoTweenAgent.DOScale(DingqueBG, Vector3.zero, 0.3f).SetDelay(0.5f);
            OBVOLIXDoTweenAgent.DOMove(DingqueBG, DingqueImg.GetComponent<RectTransform>().position, 0.3f).SetDelay(0.5f).OnComplete(() =>
            {
                DingqueBG.gameObject.SetActive(false);
                DingqueBG.GetComponent<RectTransform>().position = tempPos;
                DingqueBG.GetComponent<RectTransform>().localScale = Vector3.one;
                ResetUIElement_GameSeat(u32GameSeatID);
            });
        }

        void OnGameEvent_DingQueAskDone(uint un32GameSeatID)
        {
            ResetUIElement_GameSeat(un32GameSeatID);
        }
        
        void OnGameRoomStateChange(ulong un64GameRoomID)
        {
            ResetUIElement_GameRoom();

            if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd)
            {
                // At round end the jian-pai panel flag is set. An empty win record list means a
                // drawn round (liuju).
                bIsShowJianPaiPanel = true;

                if (CurGameRoom.HuPaiRecordList.Count == 0)
                {
                    uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, SelfGameUser.CurPosInfo.un32GameSeatID);
                    if (0 == un32RelativeGameSeatID)  //如果这个玩家还没加载进来
                    {
                        return;
                    }
                    // The draw effect is parented to this seat's focus node.
                    Transform LiujuPos = transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);
                    if (CurGameRoom.HuPaiRecordList.Count == 0) //流局特效
                    {
                        // The draw effect is shown only for the HubeiTKMJ product. It gets a
                        // zeroed local transform and is destroyed after 1 second.
                        if (Framework_Entry.ProductID == EProductID.eProductID_HubeiTKMJ)
                        {
                            GameObject liujuPrefab = m_pcSpecialEffectDic["LiuJu"];
                            if (null != liujuPrefab)
                            {
                                GameObject liuju = GameObject.Instantiate(liujuPrefab);
                                liuju.transform.SetParent(LiujuPos);
                                liuju.transform.localPosition = Vector3.zero;
                                liuju.transform.localScale = Vector3.one;
                                liuju.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                GameObject.Destroy(liuju, 1.0f);
                            }
                        }
                    }
                }
            }
        }

        void OnGameEvent_GameUserEnterGameRoom(uint un32GameSeatID)
        {
            ResetUIElement_GameSeat(un32GameSeatID);
        }

        void OnGameEvent_GameUserLeaveGameRoom(uint un32GameSeatID)
        {
            // When the local player is the one leaving, the play-rule entries keyed 1 to 4 are
            // hidden.
            ResetUIElement_GameSeat(un32GameSeatID);

            if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)//将所有玩法显示还原
            {
                for (uint i = 1; i < 5; i++)
                {
                    if (TotalMJ_GameSeatTraDic.ContainsKey(i))
                    {
                        TotalMJ_GameSeatTraDic[i].gameObject.SetActive(false);
                    }
                }
            }

            if (CurGameRoom == null)
            {
                // Once the room is gone, the Change Table button replaces Ready and the piao-fen
                // panel is hidden.
                m_pcReadyBtn.gameObject.SetActive(false);
                m_pcChangeTableBtn.gameObject.SetActive(true);
                m_pcPiapFenPanel?.gameObject.SetActive(false);

                // The client also exits when the local player left while not matching and not
                // entering a room. The exit is skipped while the round-end panel is visible.
                if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID && SelfGameUser.m_eGameUserState != EUserState.eUserState_Matching && !SelfGameUser.bIfIntoRoom)
                {
                    if ((null != m_pcGameRoundEndPanel) && (m_pcGameRoundEndPanel.gameObject.activeInHierarchy))
                    {
                        return;
                    }
                    Logic.TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                }
            }           
        }  
        

        
        void OnMJGameEvent_GameRoomStateChange(SGameAccountRecord_TotalMJ pcRecord)
        {
            // The record argument is not read. Only the room-level UI is rebuilt.
            ResetUIElement_GameRoom();
        }

        void OnGameEvent_OperationTips(uint un32GameSeatID)
        {
            // Operation tips are shown only for the local player's seat.
            if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
            {
                TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
                CheckShowOperationTips(pcTotalMJ_GameSeat);
            }
        }

        void OnClickPengPaiHintBtn(byte m_bCurSelectdMJNO, byte Pai1No, byte Pai2No)
        {
            // Hides the peng hint panel and gathers its child buttons into a list, then destroys
            // each one so the next hint set starts empty.
            m_pcPengPaiPanel.gameObject.SetActive(false);
            List<GameObject> pcGameObjList = new List<GameObject>();

            for (int m = 0; m < m_pcPengPaiPanel.childCount; m++)
            {
                pcGameObjList.Add(m_pcPengPaiPanel.GetChild(m).gameObject);
            }
            for (int m = 0; m < pcGameObjList.Count; m++)
            {
                GameObject.Destroy(pcGameObjList[m]);
            }

            // The chosen tile number goes first, followed by the two matching hand tiles. This
            // matches the order used for the single-choice call in OnClick_PengPaiBtn.
            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_PengPai(m_bCurSelectdMJNO, Pai1No, Pai2No);
        }

        void OnClickGangPaiHintBtn(byte MJNo1, byte MJNo2, byte MJNo3, byte MJNo4, EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
        {
            TryPlaySound("GamePlaza", "sound_click");

            // Gang hints are built under mEatPaiHintPanel, so that panel is cleared the same way
            // before the gang request is sent.
            mEatPaiHintPanel.gameObject.SetActive(false);
            List<GameObject> pcGameObjList = new List<GameObject>();

            for (int m = 0; m < mEatPaiHintPanel.childCount; m++)
            {
                pcGameObjList.Add(mEatPaiHintPanel.GetChild(m).gameObject);
            }
            for (int m = 0; m < pcGameObjList.Count; m++)
            {
                GameObject.Destroy(pcGameObjList[m]);
            }

            Logic.TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(MJNo1, MJNo2, MJNo3, MJNo4, eGangPaiCate_TotalMJ);
        }

        void OnClick_HuPaiMJBtn(byte bMJNO, byte bCardID)
        {
            TryPlaySound("GamePlaza", "sound_click");

            if (SelfGameUser == null || CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcTotalMJ_GameSeat == null)
            {
                return;
            }
            // The chosen tile number and card ID are kept in fields. Only the number is sent with
            // the win request.
            m_bCurSelectdMJNO = bMJNO;
            m_bCurSelectedCardID = bCardID;

            if (null != Logic.TotalMJ_MainLogic.Instance)
            {
                Logic.TotalMJ_MainLogic.Instance.OnUIAsk_HuPai(m_bCurSelectdMJNO);
            }
        }

        void OnClick_PengPaiBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            if (SelfGameUser == null || CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcTotalMJ_GameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcTotalMJ_GameSeat == null)
            {
                return;
            }
            // The click is ignored with no room or seat, with no peng options, or while auto-play
            // is on.
            if (pcTotalMJ_GameSeat.CurPengPaiTips.Count <= 0)
            {
                return;
            }
            if (pcTotalMJ_GameSeat.IfTuoGuan)
            {
                return;
            }

            // Exactly one option is sent at once, using the order NO3, NO1, NO2. Two or more
            // options open the hint chooser. Zero options do nothing.
            List<SOPChoice_TotalMJ> PengPaiSopChoiceList = PengHintButton(pcTotalMJ_GameSeat);
            if (PengPaiSopChoiceList.Count == 1)
            {
                Logic.TotalMJ_MainLogic.Instance.OnUIAsk_PengPai(PengPaiSopChoiceList[0].bChoiceMJNO3, PengPaiSopChoiceList[0].bChoiceMJNO1, PengPaiSopChoiceList[0].bChoiceMJNO2);
            }

            if (PengPaiSopChoiceList.Count > 1)
            {
                CreationPengPaiHint(PengPaiSopChoiceList);
            }
        }

        void CreationPengPaiHint(List<SOPChoice_TotalMJ> PengPaiSopChoiceList)
        {
            m_pcPengPaiPanel.gameObject.SetActive(true);
            Vector3 PengPaiCardLoadPos = Vector3.zero;
            // The row starts left of centre using integer math, then moves 110 units per card. For
            // example, 3 choices give a start x of -165/4 = -41, so the cards sit at -41, 69 and
            // 179.
            PengPaiCardLoadPos.x = -PengPaiSopChoiceList.Count * 55 / 4;
            for (int i = 0; i < PengPaiSopChoiceList.Count; i++)
            {
                // The tile numbers are copied into locals declared inside the loop body. Each
                // button's lambda then captures its own values rather than the shared loop index.
                byte PengPai1MJNo = PengPaiSopChoiceList[i].bChoiceMJNO1;
                byte PengPai2MJNo = PengPaiSopChoiceList[i].bChoiceMJNO2;
                byte PengPai3MJNo = PengPaiSopChoiceList[i].bChoiceMJNO3;
                GameObject PengPaiCard = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "PengPaiHint"));
                PengPaiCard.transform.SetParent(m_pcPengPaiPanel);
                PengPaiCard.transform.localScale = Vector3.one;
                PengPaiCard.transform.localPosition = PengPaiCardLoadPos;
                PengPaiCard.transform.localRotation = Quaternion.Euler(Vector3.zero);
                string spriteName = null;
                // Each hint card shows only the two hand tiles, with sprites looked up from their
                // card IDs.
                Image pengCard1 = PengPaiCard.transform.Find("Pai1/Image").GetComponent<Image>();
                spriteName = Function_TotalMJ.GetMJSpriteNameByCardID(PengPaiSopChoiceList[i].bChoiceCardID1);
                pengCard1.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", spriteName);
                Image pengCard2 = PengPaiCard.transform.Find("Pai2/Image").GetComponent<Image>();
                spriteName = Function_TotalMJ.GetMJSpriteNameByCardID(PengPaiSopChoiceList[i].bChoiceCardID2);
                pengCard2.sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", spriteName);
                PengPaiCardLoadPos.x += 110F;
                // Clicking a card sends that option through OnClickPengPaiHintBtn, which also
                // clears the panel.
                PengPaiCard.transform.GetComponent<Button>().onClick.AddListener(() => { OnClickPengPaiHintBtn(PengPai3MJNo, PengPai1MJNo, PengPai2MJNo); });
            }
        }
    }
}
