/*
 * Refreshes the table UI for each seat of the current room from its seat state, and handles the
 * float-score (piao fen) dialog and the winning-tile hint panels. ResetUIElement refreshes the
 * room, then calls ResetUIElement_GameSeat for seat IDs 1 to 4. Each seat ID is mapped to a
 * relative on-screen slot through Function_TotalMJ.GetRelativeGameSeatID, and that slot's view
 * object is updated. The fields pcRelativeGameSeatTrans, pcSelfGameSeat and pcTempGameSeat are
 * overwritten on every seat pass, so they only hold the seat being processed. For the local seat,
 * CheckShowJiaoPaiList feeds the hint list used by the JiaoPai button, whose click handler
 * Oncik_JiaoPaiBtn toggles the shared flag bIsShowJianPaiPanel.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        #region UI显示控制
        /// <summary>
        /// Updates one seat's slot from the room and seat data. Its early returns skip all seat
        /// work, but CheckShowLaiZiMJinfo at the end still runs on every call, even when there is
        /// no room or no local user.
        /// </summary>
        private void ResetUIElement_GameSeat(uint u32GameSeatID)
        {
            // Both the room and the local user are needed, because the relative slot is worked out
            // from the local player's own seat ID.
            if ((CurGameRoom != null ) && (SelfGameUser != null))
            {
                if (CurGameRoom.GameKindRule.un32PlayerNum == 3)
                {
                    pcRelativeGameSeatTrans = TotalMJ_GameSeatTraDic[3];
                    pcRelativeGameSeatTrans.gameObject.SetActive(false);
                }

                // Three-player rooms have no seat 4. ResetUIElement still passes IDs up to 4, so
                // that ID stops here.
                if (CurGameRoom.GameKindRule.un32PlayerNum == 3 && u32GameSeatID == 4)
                    return;

                pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                pcTempGameSeat = CurGameRoom.GetGameSeatByID(u32GameSeatID);
                // Converts an absolute seat ID into the on-screen slot as seen from the local
                // seat. A result of 0 has no slot, and the method then stops.
                uint u32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID,
                    u32GameSeatID);
                if (u32RelativeGameSeatID == 0) return;


                // The code treats relative slot 1 as the local player. In play way 1, once the
                // local seat has won (IfHuPai), the change-table button replaces the hint button
                // and the hint detail panel.
                if (u32RelativeGameSeatID == 1 && SelfGameSeat != null && SelfGameSeat.IfHuPai && CurGameRoom.GamePlayWayID == 1)
                {
                    m_pcChangeTableBtn.gameObject.SetActive(true);
                    m_JiaoPaiBtn.gameObject.SetActive(false);
                    m_pcTingPaiDetailPanel.gameObject.SetActive(false);
                }

                pcRelativeGameSeatTrans = TotalMJ_GameSeatTraDic[u32RelativeGameSeatID];

                // The score and bean sprites go to the seat view before SetGameSeatInfo and the
                // score display call, which use them.
                pcRelativeGameSeatTrans.FenShuSprite = FenShuSprite;
                pcRelativeGameSeatTrans.JinDouSprite = JinDouSprite;



                // The seat is empty or has no user. Its slot is hidden, but SetGameSeatInfo is
                // still called, possibly with a null seat, so the view can clear its data.
                if (pcTempGameSeat == null || pcTempGameSeat.GameUser == null)
                {

                    //没有玩家时，隐藏相应的座位
                    pcRelativeGameSeatTrans.gameObject.SetActive(false);
                    //设置座位信息
                    pcRelativeGameSeatTrans.SetGameSeatInfo(pcTempGameSeat);
                    if (pcSelfGameSeat != null)         //自己离开房间
                    {
                        // The emptied seat is the local player's own seat, which means the local
                        // player has left this seat.
                        if (pcTempGameSeat != null && pcSelfGameSeat.GameSeatID == pcTempGameSeat.GameSeatID)
                        {
                            // In gold rooms the ready button goes back to its ready sprite and is
                            // hidden, and the auto-play tip is hidden.
                            if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                m_pcReadyBtn.GetComponent<Image>().sprite = m_pcZhunBeiImage;
                                m_pcReadyBtn.gameObject.SetActive(false);
                                m_pcTuoGuanTipsPanel.gameObject.SetActive(false);
                                // If the seat was still in the Ready state when emptied, the
                                // change-table handler runs.
                                if (EGameSeatState_TotalMJ.eGameSeatState_Ready == pcTempGameSeat.GameSeatState)
                                {
                                    OnClick_ChangeTableBtn();
                                }
                            }
                            Common_MainLogic.CurGameRoom = null;  //否则就没法设置Common_User.CurGameRoomID
                          
                        }
                    }

                }
                else if (pcTempGameSeat != null && pcTempGameSeat.GameUser != null)
                {
                    // An occupied seat is shown and each status marker is refreshed from the seat
                    // fields in turn.
                    pcRelativeGameSeatTrans.gameObject.SetActive(true);

                    //设置座位信息
                    pcRelativeGameSeatTrans.SetGameSeatInfo(pcTempGameSeat);

                    //显示玩家等待标识
                    pcRelativeGameSeatTrans.SetWaitingImg(pcTempGameSeat.IfWaitPay, pcTempGameSeat.GameUser);

                    //显示玩家破产
                    pcRelativeGameSeatTrans.SetDebtImg(pcTempGameSeat.IfBankrupt,pcTempGameSeat.GameUser);

                    //显示玩家的 竞豆 或 分数
                    pcRelativeGameSeatTrans.SetGameUserGoldOrFraction(CurGameRoom.GameRoomBetKind, pcTempGameSeat.GameUser);


                    /*显示单数*/
                    if (CurGameRoom != null && CurGameRoom.GamePlayWayID == 9)
                    {
                        // The count marker is shown only when play way 9 is set on both the room
                        // and its kind rule and the seat has at least one gang. Otherwise it is
                        // hidden, and the count is still passed in.
                        if (pcTempGameSeat.n32GangNum > 0 && CurGameRoom.GameKindRule.n32GamePlayWayID == 9)//显示单数
                        {
                            pcRelativeGameSeatTrans.SetDanShu(true, pcTempGameSeat.GameUser, pcTempGameSeat.n32GangNum);
                        }
                        else
                        {
                            pcRelativeGameSeatTrans.SetDanShu(false, pcTempGameSeat.GameUser, pcTempGameSeat.n32GangNum);
                        }
                    }


                    //显示玩家胡牌
                    pcRelativeGameSeatTrans.ShowPlayerHupai(pcTempGameSeat.IfHuPai, pcTempGameSeat.GameUser);

                    //显示定缺
                    if ((int)EGameRoomState_TotalMJ.eGameRoomState_MJStart <= (int)(CurGameRoom.CurGameRoomState))
                    {
                        pcRelativeGameSeatTrans.ShowDingqueImg(pcTempGameSeat.QuePaiCate, pcTempGameSeat.GameUser);

                        //隐藏已经定缺玩家的定缺提示tips
                        if (1 < u32RelativeGameSeatID)
                        {
                            Transform pcTipsPanelTrans = m_pcDingQueTipsPanel.Find("Player" + u32RelativeGameSeatID.ToString());
                            // The tip stays visible only while the seat's QuePaiCate orders below
                            // None in the enum.
                            pcTipsPanelTrans.gameObject.SetActive(EMJCate_TotalMJ.eMJCate_TotalMJ_None > pcTempGameSeat.QuePaiCate);
                        }
                    }
                    else
                    {
                        pcRelativeGameSeatTrans.ShowDingqueImg(EMJCate_TotalMJ.eMJCate_TotalMJ_None, pcTempGameSeat.GameUser);
                    }



                    //显示准备
                    if (EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady == CurGameRoom.CurGameRoomState
                        &&
                        EGameSeatState_TotalMJ.eGameSeatState_Ready == pcTempGameSeat.GameSeatState)
                    {
                        pcRelativeGameSeatTrans.ShowPlayerReady(true, pcTempGameSeat.GameUser);
                        // In the RedTotalMJ product, the local player's ready button becomes the
                        // cancel sprite with its text hidden. The else branch restores only the
                        // sprite.
                        if (Framework.Framework_Entry.ProductID == Framework.EProductID.RedTotalMJ && SelfGameSeat != null && SelfGameSeat.GameSeatID == pcTempGameSeat.GameSeatID)
                        {
                            m_pcReadyBtn.GetComponent<Image>().sprite = m_pcQuXiaoImage;
                            m_pcReadyBtn.transform.Find("Text").gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        pcRelativeGameSeatTrans.ShowPlayerReady(false, pcTempGameSeat.GameUser);
                        if (Framework.Framework_Entry.ProductID == Framework.EProductID.RedTotalMJ && SelfGameSeat != null && SelfGameSeat.GameSeatID == pcTempGameSeat.GameSeatID)
                        {
                            m_pcReadyBtn.GetComponent<Image>().sprite = m_pcZhunBeiImage;
                        }
                    }


                    //庄:游戏中显示
                    if (pcTempGameSeat.GameSeatID == CurGameRoom.GameBankerSeatID)
                    {
                        pcRelativeGameSeatTrans.SetGameBankerImg(true, pcTempGameSeat.GameUser);
                    }
                    else
                    {
                        pcRelativeGameSeatTrans.SetGameBankerImg(false, pcTempGameSeat.GameUser);
                    }


                    // The exchange and deal buttons are tied to the local user's category, not to
                    // this seat. Each seat pass therefore sets them the same way, and non-testers
                    // also get both panels hidden.
                    if (SelfGameUser.GameUserCate == EGameUserCate.eGameUserCate_Tester)
                    {
                        m_pcExchangeMJBtn.gameObject.SetActive(true);
                        m_pcDealMJBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                        m_pcExchangeMJBtn.gameObject.SetActive(false);
                        m_pcDealMJBtn.gameObject.SetActive(false);
                        m_pcDealMJPanelTrans.gameObject.SetActive(false);
                        m_pcExchangeMJPanelTrans.gameObject.SetActive(false);
                    }


                    if (9 == CurGameRoom.GamePlayWayID && SelfGameSeat != null && SelfGameSeat.GameSeatID == pcTempGameSeat.GameSeatID
                        && pcTempGameSeat.IfTingPai == false && pcTempGameSeat.CurTingPaiList.Count > 0  && pcTempGameSeat.GameSeatState == EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                    {
                        CheckShowOperationTips(pcTempGameSeat);
                    }
                    else
                    {
                        CheckShowOperationTips(pcTempGameSeat);
                    }



                    // Ting marker follows IfTingPai.
                    if (pcTempGameSeat.IfTingPai == true)
                    {
                        pcRelativeGameSeatTrans.SetTingTra(true, pcTempGameSeat.GameUser);
                    }
                    else
                    {
                        pcRelativeGameSeatTrans.SetTingTra(false, pcTempGameSeat.GameUser);
                    }

                    // The piao marker shows when the seat has requested a float score above zero.
                    if (pcTempGameSeat.AskPiaoFen > 0)
                    {
                        pcRelativeGameSeatTrans.SetPiaoTra(true, pcTempGameSeat.GameUser);
                    }
                    else
                    {
                        pcRelativeGameSeatTrans.SetPiaoTra(false, pcTempGameSeat.GameUser);
                    }



                    // Local-seat-only UI. The auto-play tip follows pcSelfGameSeat, which here is
                    // the same seat ID as pcTempGameSeat.
                    if (pcTempGameSeat.GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
                    {
                        if (pcSelfGameSeat.IfTuoGuan)
                        {
                            m_pcTuoGuanTipsPanel.gameObject.SetActive(true);
                        }
                        else
                        {
                            m_pcTuoGuanTipsPanel.gameObject.SetActive(false);
                        }


                        if (Framework.Framework_Entry.ProductID != Framework.EProductID.RedTotalMJ) //非平江地区无需显示听牌
                        {

                            CheckShowJiaoPaiList(pcTempGameSeat);
                        }
                        CheckShowOperationTips(pcTempGameSeat);

                        // With an empty ting list, both the ting image and the add-operation ting
                        // button are hidden. A non-empty list leaves them as they are.
                        if (pcTempGameSeat.CurTingPaiList.Count == 0)
                        {
                            //没有听牌时
                            TingPaiImage.gameObject.SetActive(false);
                            m_pcAddOPPanel_TingPaiBtn.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        // Other seats show auto-play on child objects found by path under the seat
                        // view. Each is toggled only if that child exists.
                        Transform TuoGuanPanelTrans = pcRelativeGameSeatTrans.transform.Find("3DUI/State/TuoGuan");
                        Transform TuoguanTipTrans = pcRelativeGameSeatTrans.transform.Find("2DUI/Face/TuoguanImg");

                        if (TuoGuanPanelTrans != null)
                        {
                            TuoGuanPanelTrans.gameObject.SetActive(pcTempGameSeat.IfTuoGuan);
                        }
                        if (TuoguanTipTrans != null)
                        {
                            TuoguanTipTrans.gameObject.SetActive(pcTempGameSeat.IfTuoGuan);
                        }
                    }
                }
            }

            CheckShowLaiZiMJinfo();
        }


        /// <summary>
        /// Coroutine that waits the given seconds and then sets the transform's active state to
        /// IfShow. It only runs when started through Unity's StartCoroutine.
        /// </summary>
        IEnumerator UIActiveFalse(Transform tra, bool IfShow , float time)
        {
            yield return new WaitForSeconds(time);
            tra.gameObject.SetActive(IfShow);
        }

        /// <summary>
        /// Full refresh: the room first, then seat IDs 1 to 4. In a three-player room ID 4 returns
        /// early inside the seat method.
        /// </summary>
        private void ResetUIElement()
        {
            ResetUIElement_GameRoom();
            if (CurGameRoom != null)
            {
                for (uint i = 0; i < 4; ++i)
                {
                    ResetUIElement_GameSeat(i + 1);
                }
            }
        }

        //显示飘分界面
        private void ShowPiaoFenPanel()
        {
            // The flag stays true until the confirm or cancel handler clears it. Products other
            // than CheLi and RedTotalMJ only set the flag and show no panel.
            bIfOnclickPiaoFenBtn = true;

            if (Framework.Framework_Entry.ProductID == Framework.EProductID.CheLiTotalMJ)
            {
                // CheLi stops the player choosing a float score below the current one. Current 0
                // or 1 enables all three toggles, 2 disables toggle 1, and 3 leaves only toggle 3.
                // Any other value leaves the toggles as they were.
                if (SelfGameSeat.PiaoFen == 1 || SelfGameSeat.PiaoFen == 0)
                {
                    m_pcPiaoFenTogge_1.interactable = true;
                    m_pcPiaoFenTogge_2.interactable = true;
                    m_pcPiaoFenTogge_3.interactable = true;
                }

                if (SelfGameSeat.PiaoFen == 2)
                {
                    m_pcPiaoFenTogge_1.interactable = false;
                    m_pcPiaoFenTogge_2.interactable = true;
                    m_pcPiaoFenTogge_3.interactable = true;
                }

                if (SelfGameSeat.PiaoFen == 3)
                {
                    m_pcPiaoFenTogge_1.interactable = false;
                    m_pcPiaoFenTogge_2.interactable = false;
                    m_pcPiaoFenTogge_3.interactable = true;
                }


                m_pcPiapFenPanel.Find("BG/Text (1)").GetComponent<Text>().text = "当前飘分：" + SelfGameSeat.PiaoFen.ToString();

                // The label shows AskPiaoFen, the value requested for the next round, next to the
                // current PiaoFen.
                m_pcPiapFenPanel.Find("BG/Text (2)").GetComponent<Text>().text = "下局飘分：" + SelfGameSeat.AskPiaoFen.ToString();


                m_pcPiapFenPanel.gameObject.SetActive(true);

                // Listeners are cleared before adding, so opening the panel again does not stack
                // handlers and fire a request more than once per click.
                m_pcPiaoFenConfirmBtn.onClick.RemoveAllListeners();
                m_pcPiaoFenConfirmBtn.onClick.AddListener(() =>
                {
                    Onclick_PiaoFenConfirmBtn();
                });

                m_pcPiaoFenCancelBtn.onClick.RemoveAllListeners();
                m_pcPiaoFenCancelBtn.onClick.AddListener(() =>
                {
                    Onclick_PiaoFenCancelBtn();
                });
                // The early return keeps the RedTotalMJ setup below from also running.
                return;

            }



            if (Framework.Framework_Entry.ProductID == Framework.EProductID.RedTotalMJ)
            {
                // The label maps the base score: 10 to 5, 20 to 10, 30 to 20 and 50 to 30. Other
                // values leave the previous text.
                if (CurGameRoom.GameKindRule.n32DiFen == 10)
                {
                    m_pcPiapFenPanel.Find("BG/Text").GetComponent<Text>().text = "（5分）";
                }
                if (CurGameRoom.GameKindRule.n32DiFen == 20)
                {
                    m_pcPiapFenPanel.Find("BG/Text").GetComponent<Text>().text = "（10分）";
                }
                if (CurGameRoom.GameKindRule.n32DiFen == 30)
                {
                    m_pcPiapFenPanel.Find("BG/Text").GetComponent<Text>().text = "（20分）";
                }
                if (CurGameRoom.GameKindRule.n32DiFen == 50)
                {
                    m_pcPiapFenPanel.Find("BG/Text").GetComponent<Text>().text = "（30分）";
                }
                // Gold rooms override that label with half the base score in beans, using integer
                // division. For example, 25 shows 12.
                if (ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
                {
                    m_pcPiapFenPanel.Find("BG/Text").GetComponent<Text>().text = "（" + (CurGameRoom.GameKindRule.n32DiFen / 2).ToString() + "豆）";
                }

                m_pcPiapFenPanel.gameObject.SetActive(true);
                // The ready button is hidden while the panel is open. Confirm and cancel bring it
                // back.
                m_pcReadyBtn.gameObject.SetActive(false);

                m_pcPiaoFenConfirmBtn.onClick.RemoveAllListeners();
                m_pcPiaoFenConfirmBtn.onClick.AddListener(() =>
                {
                    Onclick_PiaoFenConfirmBtn();
                });

                m_pcPiaoFenCancelBtn.onClick.RemoveAllListeners();
                m_pcPiaoFenCancelBtn.onClick.AddListener(() =>
                {
                    Onclick_PiaoFenCancelBtn();
                });
            }
        }

        //飘分点击确认按钮
        private void Onclick_PiaoFenConfirmBtn()
        {
            bIfOnclickPiaoFenBtn = false;

            // CheLi sends one request for each toggle that is on, with values 1, 2 or 3. If no
            // toggle is on, no request is sent. Every other product always asks for 1.
            if (Framework.Framework_Entry.ProductID == Framework.EProductID.CheLiTotalMJ)
            {
                if (m_pcPiaoFenTogge_1.isOn)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(1);
                }

                if (m_pcPiaoFenTogge_2.isOn)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(2);
                }

                if (m_pcPiaoFenTogge_3.isOn)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(3);
                }

            }
            else
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(1);
            }


            m_pcPiapFenPanel.gameObject.SetActive(false);
            // The change-table button comes back only once fCountDown has run out, at 0 or below.
            if (fCountDown <= 0)
            {
                m_pcChangeTableBtn.gameObject.SetActive(true);
            }
            m_pcReadyBtn.gameObject.SetActive(true);
        }

        //飘分点击取消按钮
        private void Onclick_PiaoFenCancelBtn()
        {
            bIfOnclickPiaoFenBtn = false;

            // Only RedTotalMJ sends a cancel request, as a float score of 0. Other products just
            // close the panel.
            if (Framework.Framework_Entry.ProductID == Framework.EProductID.RedTotalMJ)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskPiaoFen(0);
            }

            m_pcPiapFenPanel.gameObject.SetActive(false);
            if (fCountDown <= 0)
            {
                m_pcChangeTableBtn.gameObject.SetActive(true);
            }
            m_pcReadyBtn.gameObject.SetActive(true);
        }

        /// <summary>
        /// Routes a seat's hint list. A slot other than 1 goes to the other-player display, and the
        /// local slot drives the JiaoPai button and the detail data.
        /// </summary>
        private void CheckShowJiaoPaiList(TotalMJ_GameSeat pcGameSeat)
        {
            if (pcGameSeat == null) return;
            // Without a local user the self seat ID stays 0 and is passed on as is. A relative
            // result of 0 then ends the call.
            uint SelfSeatID = 0;
            if (SelfGameUser != null)
            {
                SelfSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;
            }

            uint u32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfSeatID,
                                            pcGameSeat.GameSeatID);

            if (u32RelativeGameSeatID == 0) return;
            if (u32RelativeGameSeatID != 1)
            {
                CheckShowOtherPlayerJiaoPaiList(pcGameSeat);
                return;
            }

            // The button is shown only when the local seat has hint entries.
            if (SelfGameSeat.CurJiaoPaiList.Count <= 0)
            {
                m_JiaoPaiBtn.gameObject.SetActive(false);

            }
            else
            {
                m_JiaoPaiBtn.gameObject.SetActive(true);
                
                m_JiaoPaiBtn.onClick.RemoveAllListeners();
                // The lambda reads bIsShowJianPaiPanel when clicked, not when registered, so each
                // click passes the state left by the previous click.
                m_JiaoPaiBtn.onClick.AddListener(() =>
                {
                    Oncik_JiaoPaiBtn(bIsShowJianPaiPanel, m_pcTingPaiDetailPanel);      //显示

                });


            }
            // The detail list is pointed at this seat's list before the detail info refresh runs.
            m_pcDetailHuPaiInfoList = pcGameSeat.CurJiaoPaiList;
            CheckShowTingPaiDetaiInfo(false);


        }

        /// <summary>
        /// 显示用户改变牌ui
        /// </summary>
        /// <param name="pcGameSeat"></param>
        private void CheckShowOtherPlayerJiaoPaiList(TotalMJ_GameSeat pcGameSeat)
        {
            if (null != CurGameRoom)
            {
                // Acts only in the CheLi product with play way 8, and only for seats whose hand is
                // flagged to be shown.
                if (Framework.Framework_Entry.ProductID == Framework.EProductID.CheLiTotalMJ && CurGameRoom.GamePlayWayID == 8)
                {
                    if (pcGameSeat.IfShowHandMJPai)
                    {
                        bool IfAddDotList = true;
                        uint SelfSeatID = 0;
                        if (SelfGameUser != null)
                        {
                            SelfSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;
                        }

                        uint u32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfSeatID,
                                            pcGameSeat.GameSeatID);
                        if (u32RelativeGameSeatID == 0) return;

                        string GameSeatName = "GameSeat_" + u32RelativeGameSeatID.ToString();
                        // The seat's panel is looked up by the child name GameSeat_ plus the
                        // relative slot, for example GameSeat_2.
                        Transform JiaoPaiPanel = transform.Find(GameSeatName);

                        Vector2 WidthAndHeight = Vector2.zero;
                        if (null != JiaoPaiPanel)
                        {
                            Transform BGTrans = JiaoPaiPanel.Find("JiaoPaiPanel");
                            BGTrans.gameObject.SetActive(true);

                            // Width is count × 60 + 36. Two tiles give 156 for all three rects.
                            if (pcGameSeat.CurJiaoPaiList.Count < 3)
                            {
                                WidthAndHeight.x = pcGameSeat.CurJiaoPaiList.Count * 60 + 36;
                                WidthAndHeight.y = 100;

                                BGTrans.GetComponent<RectTransform>().sizeDelta = WidthAndHeight;
                                BGTrans.Find("BG").GetComponent<RectTransform>().sizeDelta = WidthAndHeight;
                                BGTrans.Find("BG/Image").GetComponent<RectTransform>().sizeDelta = WidthAndHeight;
                            }
                            else
                            {
                                // From three tiles up, the outer rects stay at 216, which equals
                                // three tiles, while the inner image grows. Five tiles make it
                                // 336.
                                WidthAndHeight.x = 216;
                                WidthAndHeight.y = 100;
                                BGTrans.GetComponent<RectTransform>().sizeDelta = WidthAndHeight;
                                BGTrans.Find("BG").GetComponent<RectTransform>().sizeDelta = WidthAndHeight;

                                WidthAndHeight.x = pcGameSeat.CurJiaoPaiList.Count * 60 + 36;
                                BGTrans.Find("BG/Image").GetComponent<RectTransform>().sizeDelta = WidthAndHeight;
                            }


                            // Each hint tile fills slot MJBtn1, MJBtn2 and so on with the sprite
                            // for its real card ID. That ID is added to the local seat's
                            // DotplayMJList unless it is already there, so the list holds no
                            // duplicates.
                            for (int i = 0; i < pcGameSeat.CurJiaoPaiList.Count; i++)
                            {
                                IfAddDotList = true;

                                Transform ChildTrans = BGTrans.Find("BG/Image/MJBtn" + (i + 1).ToString());
                                ChildTrans.gameObject.SetActive(true);
                                ChildTrans.Find("Card").GetComponent<Image>().sprite =
                                    TotalMJ_MJPai.s_pcMJSpriteDic[pcGameSeat.CurJiaoPaiList[i].sTarMJPaiInfo.bRealCardID];

                                for (int j = 0; j < SelfGameSeat.DotplayMJList.Count; j++)
                                {
                                    if (pcGameSeat.CurJiaoPaiList[i].sTarMJPaiInfo.bRealCardID == SelfGameSeat.DotplayMJList[j])
                                    {
                                        IfAddDotList = false;
                                    }
                                }
                                if (IfAddDotList)
                                {
                                    SelfGameSeat.DotplayMJList.Add(pcGameSeat.CurJiaoPaiList[i].sTarMJPaiInfo.bRealCardID);
                                }
                            }

                            // Slots from the list count up to MJBtn20 are hidden, so the layout is
                            // expected to hold 20 slots.
                            for (int i = pcGameSeat.CurJiaoPaiList.Count; i < 20; i++)
                            {
                                Transform ChildTrans = BGTrans.Find("BG/Image/MJBtn" + (i + 1).ToString());
                                if (ChildTrans == null) Debug.Log("ting");
                                ChildTrans.gameObject.SetActive(false);
                            }

                        }
                        else
                        {
                            Debug.LogError("CheckShowOtherPlayerJiaoPaiList()->m_pacGameSeatTra=null");
                        }

                        // Runs even when the seat panel was not found. Each of the local seat's
                        // tiles whose work card ID is in DotplayMJList and whose state is Got or
                        // Stand is marked disabled. DotplayMJList is not cleared here, so marks
                        // add up across calls.
                        for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                        {
                            for (int j = 0; j < SelfGameSeat.DotplayMJList.Count; j++)
                            {
                                if (SelfGameSeat.DotplayMJList[j] == SelfGameSeat.EnableMJList[i].bWorkCardID)
                                {
                                    if (SelfGameSeat.EnableMJList[i].eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Got || SelfGameSeat.EnableMJList[i].eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand)
                                    {
                                        SelfGameSeat.EnableMJList[i].IfDisabled = true;
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        //输赢附加
        int AcquireHuPaiMultiple(EMJHuPaiCate_TotalMJ eMJHuPaiCate_TotalMJ)
        {
            int Fanshu = 0;

            return Fanshu;
        }

        //剩余麻将数 
        int SurplusMJNun(byte RealCardID)
        {
            // Counts the copies of a card that can be seen. The local seat adds the tiles in its
            // own hand, and every seat adds its disabled and discarded copies.
            int TargCardNum = 0;
            if (CurGameRoom != null)
            {
                for (uint i = 0; i < 4; ++i)
                {

                    TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(i + 1);

                    if (pcGameSeat == SelfGameSeat)
                    {
                        TargCardNum += pcGameSeat.GetEnableMJNumByCard(RealCardID);
                    }

                    TargCardNum += pcGameSeat.GetDisableAndOutMJNumByCard(RealCardID);

                }
            }
            // The remaining count assumes four copies of each card. For example, two in hand plus
            // one discarded elsewhere gives 4 − 3 = 1.
            return 4 - TargCardNum;
        }


        //胡牌提示UI
        private void Oncik_JiaoPaiBtn(bool IsShowJianPaiPanel, Transform m_JiaoPaiPanel)
        {
            // The panel is shown only when the argument is true and hidden otherwise.
            if (IsShowJianPaiPanel == false)
            {
                m_JiaoPaiPanel.gameObject.SetActive(false);
            }

            else
            {
                m_JiaoPaiPanel.gameObject.SetActive(true);
            }
            ScrollRect scr = m_pcTingPaiDetailPanel.transform.Find("ScrolRect").GetComponent<ScrollRect>();
            // Refreshes the hint-card counts each time the button toggles.
            GetHuHitCardNum();
            // The flag is set to the opposite of what was just applied, so clicks alternate.
            // Starting from false, the first click hides the panel and sets true, and the next
            // click shows it.
            bIsShowJianPaiPanel = !IsShowJianPaiPanel;
        }

        #endregion
    }
}
