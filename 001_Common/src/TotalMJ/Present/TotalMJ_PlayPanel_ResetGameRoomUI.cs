/*
 * Brings every room-level element of the mahjong play panel in line with the current room, the
 * local seat and the local user, and is safe to call again whenever state changes. With no room it
 * hides the seat and room controls; otherwise it fills in base score, cap, rounds and room number,
 * then chooses which ready, invite, change-table, swap, lack-suit, float-score and bao-tile
 * widgets to show from the room's state and play-way ID. The blocks run in a fixed order, so later
 * blocks such as round-end cleanup and review mode override choices made earlier. It finishes by
 * starting the change-table coroutine on every call.
 */
using UnityEngine;
using UnityEngine.UI;
using TotalMJ.Logic;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using Framework;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
#region 更新ui元素
        /// <summary>
        /// Branches mostly on CurGameRoom, CurGameRoom.CurGameRoomState and
        /// SelfGameSeat.GameSeatState; ordered comparisons on the room state enum rely on its
        /// declaration order matching game progress.
        /// </summary>
        void ResetUIElement_GameRoom()
        {
            //重制面板
            if (CurGameRoom == null)
            {
                // Seat transforms are looked up by keys 1..Count, so the dictionary's keys must
                // run without gaps from 1; a missing key makes the indexer throw.
                for (int i = 0; i < TotalMJ_GameSeatTraDic.Count; i++)
                {
                    TotalMJ_GameSeatTraDic[(uint)(i + 1)].gameObject.SetActive(false);
                }
                m_pcChatBtn.gameObject.SetActive(false);
                m_pcSpeekBtn.gameObject.SetActive(false);
                transform.Find("GameSet/PlayInfoBrn").gameObject.SetActive(false);
                transform.Find("TuoguanBtn").gameObject.SetActive(false);
                m_pcKuaiJinBtn.gameObject.SetActive(false);

                // The float-score panel, show-hand buttons and ready button are null-checked here
                // because the panel may be built without them; the other controls in this branch
                // are dereferenced directly.
                if (m_pcPiapFenPanel != null)
                {
                    m_pcPiapFenPanel.gameObject.SetActive(false);
                }
                if (m_pcLiangDaoBtn != null)
                {
                    m_pcLiangDaoBtn.gameObject.SetActive(false);
                    m_pcLiangDaoReturnBtn.gameObject.SetActive(false);
                }

                if (m_pcReadyBtn != null)
                {
                    m_pcReadyBtn.gameObject.SetActive(false);
                }
            }
            else
            {

                //高频切换碰杠按钮
                if (CurGameRoom.GamePlayWayID == 2 || CurGameRoom.GamePlayWayID == 1)
                {
                    // For play ways 1 and 2 the peng and gang button images are reset to their
                    // normal sprites each refresh, so a sprite swapped in elsewhere does not carry
                    // over.
                    m_pcOPPanel_PengPaiBtn.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "btn_peng_nor", null);
                    m_pcOPPanel_GangPaiBtn.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "btn_gang_nor", null);
                }
                m_pcChatBtn.gameObject.SetActive(true);
                // Voice is shown only in normal and club rooms, and its interactable flag comes
                // from the stored "YuYinToggle" preference, which defaults to true when nothing is
                // saved.
                m_pcSpeekBtn.gameObject.SetActive(CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal || (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club));
                m_pcSpeekBtn.interactable = Framework_CUtils.ReadPlayerPrefs("YuYinToggle", true);
                transform.Find("GameSet/PlayInfoBrn").gameObject.SetActive(true);
                transform.Find("TuoguanBtn").gameObject.SetActive(true);

                // Play way 10 shows the rule's n32DiFen as the base and hides the cap child; every
                // other play way shows the room's BaseBetNum and the cap text.
                if (CurGameRoom.GamePlayWayID == 10)
                {
                    if (m_pcDiText != null)
                    {
                        m_pcDiText.text = "X " + CurGameRoom.GameKindRule.n32DiFen;
                    }
                    m_pcDiFenAndFengDindTra?.Find("Feng").gameObject.SetActive(false);
                }
                else
                {
                    if (m_pcDiText != null)
                    {
                        m_pcDiText.text = "X " + CurGameRoom.BaseBetNum;
                    }
                    if (m_pcDiText != null)
                    {
                        m_pcFengText.text = CurGameRoom.GameKindRule.un32MaxTimes + "倍";
                        // A cap of 0 means unlimited, so the "倍" multiplier text is replaced by
                        // "不封顶"; for example 8 gives "8倍" and 0 gives "不封顶".
                        if (CurGameRoom.GameKindRule.un32MaxTimes == 0)
                        {
                            m_pcFengText.text = "不封顶";
                        }
                    }
                }
                

                

                // Sets which transforms belong to m_pcShowChangeTraList: normal and club rooms
                // include the round counter, gold rooms leave it out, and any other room kind
                // keeps whatever array was set before.
                if (Framework_Entry.ProductID == EProductID.List_TotalMJ)
                {
                    if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal || ERoomKindID.eRoomKindID_Club == CurGameRoom.RoomKindID)
                    {
                        m_pcShowChangeTraList = new Transform[]{m_pcSystemTime,
                                                                m_pcDiFenAndFengDindTra,
                                                                m_pcDuiJuTra };
                    }
                    else if (ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
                    {
                        m_pcShowChangeTraList = new Transform[]{ m_pcSystemTime,
                                                                 m_pcDiFenAndFengDindTra };
                    }
                }
     

                // Once the room has moved past waiting-for-ready, the float-score panel is hidden
                // here; the float-score block further down may show it again for play ways 8 and
                // 10.
                if (CurGameRoom.CurGameRoomState > EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady)
                {
                    m_pcPiapFenPanel?.gameObject.SetActive(false);
                }
            }
            //准备按钮显示
            if (CurGameRoom != null && EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady == CurGameRoom.CurGameRoomState && null == m_pcGameRoundEndPanel)
            {
                m_pcReadyBtn.gameObject.SetActive(true);

                // Invites are offered only before the first round (un32GameRoundNum == 0); normal
                // rooms get the general invite button and, when WeChat is installed, the WeChat
                // share button.
                if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal && CurGameRoom.un32GameRoundNum == 0)
                {
                    m_pcInviteBtn.gameObject.SetActive(true);
                    if (Framework_Entry.ProductID == EProductID.List_TotalMJ && GameFramework_ECCMgr.IfWeiXinInstalled())
                    {
                        m_pcInviteWXBtn.gameObject.SetActive(true);
                        // Listeners are cleared before adding, because this method runs many times
                        // and each run would otherwise stack another share handler on the same
                        // button.
                        m_pcInviteWXBtn.onClick.RemoveAllListeners();
                        m_pcInviteWXBtn.onClick.AddListener(() =>
                        {
                            // The room password is padded to six digits, for example 4231 becomes
                            // "004231", and the pay-way suffix is added after it.
                            string RoomPwd = string.Format("{0:D6}", CurGameRoom.GameRoomPwd);
                            RoomPwd = "房间号:" + RoomPwd;
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                RoomPwd += " AA制";
                            }

                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                RoomPwd += " 房主支付";
                            }
                            // Title, room text and rule text are built when the button is clicked,
                            // so the share reflects the room as it is at click time.
                            string s_GameName = Common.Logic.Common_Function.GetGameCNName(CurGameRoom.GameKindRule.eGameKindID, CurGameRoom.GamePlayWayID);
                            string Share = GetGameRoomRule();
                            
                            
                            // The title shows the player count and how many are missing, counting
                            // only the host as present; for a 4-player rule it reads "4人（缺3人）".
                            // The link carries the room password and the application identifier.
                            GameFramework_ECCMgr.WeiXin_Share(EShareType.WebPage, s_GameName + CurGameRoom.GameKindRule.un32PlayerNum + "人（缺" + (CurGameRoom.GameKindRule.un32PlayerNum - 1) + "人）" 
                                                                                + RoomPwd,
                                                              Share, null,GamePlaza.Logic.GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_url"]+"/?scheme=scheme&host=com.norlanix.dalnotix&roompwd=" + CurGameRoom.GameRoomPwd + "&package=" + Application.identifier, EShareTarget.Session);
                        });

                    }
                }//亲友圈
                else if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club && CurGameRoom.un32GameRoundNum == 0)
                {


                    // Club rooms get no general invite button here, only the WeChat share when it
                    // is available.
                    if (Framework_Entry.ProductID == EProductID.List_TotalMJ && GameFramework_ECCMgr.IfWeiXinInstalled())
                    {
                        m_pcInviteWXBtn.gameObject.SetActive(true);

                        // An empty or null club name is replaced with "亲友圈" on the shared user
                        // object itself, so later readers of ClubName also see the default.
                        if (SelfGameUser.ClubName == null || SelfGameUser.ClubName == "") { SelfGameUser.ClubName = "亲友圈"; }
                        
                        // Unlike the normal-room branch, the club text and rule string are
                        // computed now and captured by the listener, so a click shares the values
                        // as of this refresh.
                        string RoomPwd = SelfGameUser.ClubName + " ID:" + string.Format("{0:D6}", SelfGameUser.n32ClubPwd);
                        string s_GameName = Common.Logic.Common_Function.GetGameCNName(CurGameRoom.GameKindRule.eGameKindID, CurGameRoom.GamePlayWayID);
                        string Share = GetGameRoomRule();
                        m_pcInviteWXBtn.onClick.RemoveAllListeners();
                        m_pcInviteWXBtn.onClick.AddListener(() =>
                        {
                            // The club link carries the zero-padded club number, the user ID and
                            // the room password.
                            GameFramework_ECCMgr.WeiXin_Share(EShareType.WebPage, s_GameName + CurGameRoom.GameKindRule.un32PlayerNum + "人（缺" + (CurGameRoom.GameKindRule.un32PlayerNum - 1) + "人）" 
                                                                                   + RoomPwd, 
                                                              Share, null, "https://share.zadiqp.com/club/?from=clubIndex&id=" + string.Format("{0:D6}", SelfGameUser.n32ClubPwd) + "&userid=" + SelfGameUser.GameUserID + "&roompwd=" + CurGameRoom.GameRoomPwd, EShareTarget.Session);
                        });

                    }
                }
                else
                {
                    // Rooms that have already played a round, and gold rooms, get no invite or
                    // change-table buttons.
                    m_pcInviteBtn.gameObject.SetActive(false);
                    m_pcInviteQQBtn.gameObject.SetActive(false);
                    m_pcInviteWXBtn.gameObject.SetActive(false);
                    m_pcChangeTableBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                m_pcInviteBtn.gameObject.SetActive(false);
                m_pcReadyBtn.gameObject.SetActive(false);
                m_pcInviteQQBtn.gameObject.SetActive(false);
                m_pcInviteWXBtn.gameObject.SetActive(false);
                // With no room, change-table is offered only when the user's last position has a
                // valid game kind and a non-zero room temp ID, meaning there is a table to change
                // from.
                if (CurGameRoom == null && SelfGameUser.LastPosInfo.eGameKindID != EGameKindID.eGameKindID_Error && SelfGameUser.LastPosInfo.un32GameRoomTempID != 0)
                {
                    m_pcChangeTableBtn.gameObject.SetActive(true);
                }
                else
                {
                    m_pcChangeTableBtn.gameObject.SetActive(false);
                }
                
            }

            //换牌
            if (CurGameRoom != null && EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang == CurGameRoom.CurGameRoomState)
            {
                if (EGameSeatState_TotalMJ.eGameSeatState_HuanShanZhang == SelfGameSeat.GameSeatState)
                {
                    
                    // Rule play way 3 offers the swap and buy buttons; every other play way shows
                    // only a plain confirm button.
                    if (3 == CurGameRoom.GameKindRule.n32GamePlayWayID)
                    {
                        m_pcHuanPaiTipsPanel.Find("HuanShanZhngBtn").gameObject.SetActive(true);
                        m_pcHuanPaiTipsPanel.Find("BuyPaiBtn").gameObject.SetActive(true);
                        m_pcHuanPaiTipsPanel.Find("Confirm").gameObject.SetActive(false);
                    }
                    else
                    {
                        m_pcHuanPaiTipsPanel.Find("HuanShanZhngBtn").gameObject.SetActive(false);
                        m_pcHuanPaiTipsPanel.Find("BuyPaiBtn").gameObject.SetActive(false);
                        m_pcHuanPaiTipsPanel.Find("Confirm").gameObject.SetActive(true);
                    }
                    m_pcHuanPaiTipsPanel.gameObject.SetActive(true);
                    m_pcHuanPaiTipsPanel.Find("HuanPaiTips").gameObject.SetActive(true);
                    m_pcHuanPaiTipsPanel.Find("HuanPaiDoneTips").gameObject.SetActive(false);
                    
                }
                else if (EGameSeatState_TotalMJ.eGameSeatState_DingQue == SelfGameSeat.GameSeatState)
                {
                    // Hiding the panel and also resetting its children means the next time it
                    // opens it starts from the done-tip layout, not stale buttons.
                    m_pcHuanPaiTipsPanel.gameObject.SetActive(false);
                    m_pcHuanPaiTipsPanel.Find("HuanPaiTips").gameObject.SetActive(false);
                    m_pcHuanPaiTipsPanel.Find("HuanPaiDoneTips").gameObject.SetActive(true);
                    m_pcHuanPaiTipsPanel.Find("HuanShanZhngBtn").gameObject.SetActive(false);
                    m_pcHuanPaiTipsPanel.Find("BuyPaiBtn").gameObject.SetActive(false);
                    m_pcHuanPaiTipsPanel.Find("Confirm").gameObject.SetActive(false);
                }
            }
            else
            {
                // Outside the swap state the panel root is hidden, but its children keep their
                // last state.
                m_pcHuanPaiTipsPanel.gameObject.SetActive(false);
            }
            //定缺
            if (CurGameRoom != null && EGameRoomState_TotalMJ.eGameRoomState_DingQue == CurGameRoom.CurGameRoomState)
            {
                // Entering lack-suit turns off the swap animation object that may still be
                // running.
                transform.Find("HuansanzhangSpine").gameObject.SetActive(false);
                m_pcDingQueTipsPanel.gameObject.SetActive(true);
                // While the local seat still has to pick, the pick buttons are shown and one
                // suggestion marker is lit for the suit with the fewest tiles in hand.
                if (EGameSeatState_TotalMJ.eGameSeatState_DingQue == SelfGameSeat.GameSeatState)
                {
                    m_pcDingQueTipsPanel.Find("Tips1").gameObject.SetActive(true);
                    m_pcDingQueTipsPanel.Find("Image").gameObject.SetActive(true);
                    m_pcDingQueTipsPanel.Find("Tips2").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("Player2").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("Player3").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("Player4").gameObject.SetActive(false);

                    m_pcDingQueTipsPanel.Find("WanBtn").gameObject.SetActive(true);
                    m_pcDingQueTipsPanel.Find("TongBtn").gameObject.SetActive(true);
                    m_pcDingQueTipsPanel.Find("TiaoBtn").gameObject.SetActive(true);
                    int n32NumWEnable = 0;
                    int n32NumTEnable = 0;
                    int n32NumBEnable = 0;
                    // Hand tiles are counted by real card ID ranges: below 20, 20–29 and 30–39;
                    // IDs of 40 and above are not counted in any group.
                    for (int i = 0; i < SelfGameSeat.EnableMJList.Count; i++)
                    {
                        if (SelfGameSeat.EnableMJList[i].bRealCardID < 20)
                        {
                            ++n32NumWEnable;
                        }
                        else if (SelfGameSeat.EnableMJList[i].bRealCardID < 30)
                        {
                            ++n32NumTEnable;
                        }
                        else if (SelfGameSeat.EnableMJList[i].bRealCardID < 40)
                        {
                            ++n32NumBEnable;
                        }
                    }
                    // Ties favour WanQuan first, then the 30–39 count's TiaoQuan marker. Example:
                    // counts 6 (below 20), 3 (20–29), 5 (30–39) fail the first test, 5 <= 3 fails
                    // too, so TongQuan is lit.
                    if (n32NumWEnable <= n32NumBEnable && n32NumWEnable <= n32NumTEnable)
                        m_pcDingQueTipsPanel.Find("WanQuan").gameObject.SetActive(true);
                    else if (n32NumBEnable <= n32NumTEnable)
                        m_pcDingQueTipsPanel.Find("TiaoQuan").gameObject.SetActive(true);
                    else
                        m_pcDingQueTipsPanel.Find("TongQuan").gameObject.SetActive(true);
                }
                else if (EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameLogicProcess == SelfGameSeat.GameSeatState)
                {
                    // After the local pick, the waiting tips are shown per opponent who has
                    // already chosen, and all pick buttons and suggestion markers are turned off.
                    m_pcDingQueTipsPanel.Find("Tips1").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("Image").gameObject.SetActive(false);

                    for (uint i = 0; i < CurGameRoom.GameKindRule.un32PlayerNum; i++)
                    {
                        TotalMJ_GameSeat pcOtherGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                        // AIndex is the seat's position relative to the local seat, so the
                        // Player2..Player4 tips follow screen positions rather than absolute seat
                        // IDs.
                        uint AIndex = Common.Logic.Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, i + 1);
                        // A QuePaiCate below the enum's End value means that seat has already
                        // chosen a suit to lack.
                        if (pcOtherGameSeat.QuePaiCate < EMJCate_TotalMJ.eMJCate_TotalMJ_End)
                        {
                            // Player2 and Player4 tips need at least three players, while the
                            // Player3 tip is shown for any count.
                            if (CurGameRoom.GameKindRule.un32PlayerNum >= 3 && AIndex == 2)
                                m_pcDingQueTipsPanel.Find("Player2").gameObject.SetActive(true);
                            if (AIndex == 3)
                                m_pcDingQueTipsPanel.Find("Player3").gameObject.SetActive(true);
                            if (CurGameRoom.GameKindRule.un32PlayerNum >= 3 && AIndex == 4)
                                m_pcDingQueTipsPanel.Find("Player4").gameObject.SetActive(true);
                        }

                    }
                    
                    m_pcDingQueTipsPanel.Find("WanBtn").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("TongBtn").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("TiaoBtn").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("WanQuan").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("TongQuan").gameObject.SetActive(false);
                    m_pcDingQueTipsPanel.Find("TiaoQuan").gameObject.SetActive(false);
                }
            }
            else
            {

                m_pcDingQueTipsPanel.gameObject.SetActive(false);
            }
            //朴分
            if (CurGameRoom != null)
            {
                // Float-score only applies to play ways 8 and 10; other play ways leave the panel
                // as the earlier blocks set it.
                if (CurGameRoom.GamePlayWayID == 8 || CurGameRoom.GamePlayWayID == 10)
                {
                    // The panel is shown from the first state after NoBegin up to, but not
                    // including, PreparingBeginPlay, and only when the rule's float option is not
                    // NoPiao.
                    if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_NoBegin && CurGameRoom.CurGameRoomState < EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay)
                    {
                        if (CurGameRoom.GameKindRule.ePiao != EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_NoPiao)
                        {
                            ShowPiaoFenPanel();
                        }
                    }
                    else if (!bIfOnclickPiaoFenBtn)
                    {
                        m_pcPiapFenPanel?.gameObject.SetActive(false);
                    }
                }
            }

            //房间ID
            if (CurGameRoom == null)
            {
                transform.Find("GameRoomIDTxt").gameObject.SetActive(false);
                m_pcLocateBtn.gameObject.SetActive(false);
            }
            else
            {
                transform.Find("GameRoomIDTxt").gameObject.SetActive(true);

                // The locate button starts hidden and is re-enabled only for normal and club rooms
                // outside competition review.
                m_pcLocateBtn.gameObject.SetActive(false);//默认不显示定位按钮
                string s = "";

                if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
                {
                    // The six-digit room number is also kept in pszGRIDTxt for use elsewhere in
                    // the panel; club rooms and review leave the label text empty.
                    pszGRIDTxt = string.Format("{0:D6}", CurGameRoom.GameRoomPwd);
                    s += "房间号:" + pszGRIDTxt;
                    m_pcLocateBtn.gameObject.SetActive(true);
                }

                else if (ERoomKindID.eRoomKindID_Club == CurGameRoom.RoomKindID && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
                {
                    m_pcLocateBtn.gameObject.SetActive(true);
                }

                transform.Find("GameRoomIDTxt").gameObject.GetComponent<Text>().text = s;
            }
            // Gold rooms and the no-room case show no play-info text and no round counter.
            if (CurGameRoom == null || ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
            {
                transform.Find("GamePlayInfoTxt").gameObject.SetActive(false);
                if (m_pcDuiJuTra != null)
                {
                    m_pcDuiJuTra.gameObject.SetActive(false);
                }
                
            }
            else
            {
                string mStr = null;
                // The circle counter is hidden by default and shown only for play way 9, which
                // shows current/total circles and the raw round number.
                m_pcQuanText.transform.parent.gameObject.SetActive(false);
                if (CurGameRoom.GamePlayWayID == 9)
                {
                    m_pcQuanText.transform.parent.gameObject.SetActive(true);
                    m_pcQuanText.text = CurGameRoom.un32GameCircleNum + "/" + CurGameRoom.GameKindRule.un32CircleNum;
                    m_pcJuText.text = "X " + CurGameRoom.un32GameRoundNum.ToString();
                }
                else if (CurGameRoom.GamePlayWayID == 10)
                {
                    m_pcJuText.text = CurGameRoom.un32GameRoundNum + "/" + CurGameRoom.GameKindRule.un32RoundNum.ToString();
                }
                else
                {
                    // Only this branch assigns mStr, so for play ways 9 and 10 GamePlayInfoTxt
                    // receives a null string; the rounds read like "3/8".
                    m_pcJuText.text = mStr = CurGameRoom.un32GameRoundNum + "/" + CurGameRoom.GameKindRule.un32RoundNum;
                }


                transform.Find("GamePlayInfoTxt").GetComponent<Text>().text = mStr;

                if (GameSeatList != null)
                { mStr = GameSeatList.Count.ToString() + " / " + CurGameRoom.GameKindRule.un32PlayerNum.ToString(); }
            }

            #region 开局播放动画

            //开局播放动画
            if (CurGameRoom != null && EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay == CurGameRoom.CurGameRoomState)
            {
                // Game-start animation: plays Animation1 once, then Animation3, then hides the
                // object; each handler unhooks itself so a finished animation does not trigger the
                // next step again.
                Spine.Unity.SkeletonGraphic m_cSpineBG = transform.Find("Duijukaishi").GetComponent<Spine.Unity.SkeletonGraphic>();
                m_cSpineBG.gameObject.SetActive(true);
                m_cSpineBG.AnimationState.SetAnimation(0, "Animation1", false);

                // Both delegates are declared as null first so that each lambda can refer to
                // itself and to the other when removing and adding handlers.
                Spine.AnimationState.TrackEntryDelegate CompleteDelegate = null;
                Spine.AnimationState.TrackEntryDelegate CompleteDelegate2 = null;
                CompleteDelegate = (Spine.TrackEntry track) =>
                {
                    m_cSpineBG.AnimationState.SetAnimation(0, "Animation3", false);

                    m_cSpineBG.AnimationState.Complete -= CompleteDelegate;
                    m_cSpineBG.AnimationState.Complete += CompleteDelegate2;
                    CompleteDelegate = null;
                };
                CompleteDelegate2 = delegate (Spine.TrackEntry track)
                {
                    m_cSpineBG.gameObject.SetActive(false);
                    m_cSpineBG.AnimationState.Complete -= CompleteDelegate2;
                    CompleteDelegate = null;
                };
                m_cSpineBG.AnimationState.Complete += CompleteDelegate;
            }

            #endregion

            if (CurGameRoom != null && null != SelfGameSeat)
            {
                //宝麻将信息
                if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                {
                    // A bao tile number of 0 means there is no bao tile this round, so the whole
                    // bao panel is hidden.
                    if (CurGameRoom.BaoMJPaiInfo.bMJNO == 0)
                    {
                        if (m_pcBaoPaiInfoTra != null)
                        {
                            m_pcBaoPaiInfoTra.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        Transform m_pcBaoPaiCardTra = m_pcBaoPaiInfoTra.Find("MJPai/Card");
                        Image BaoCardImg = m_pcBaoPaiCardTra.GetComponent<Image>();

                        // The tile face is shown only when its real card ID is known and the local
                        // seat is in the ready-to-win (ting) state; otherwise a face-down tile is
                        // shown without a count.
                        if (CurGameRoom.BaoMJPaiInfo.bRealCardID == 0 || !SelfGameSeat.IfTingPai)
                        {
                            m_pcBaoPaiInfoTra.Find("MJPai").gameObject.SetActive(false);
                            m_pcBaoPaiInfoTra.Find("BaiPai").gameObject.SetActive(true);
                            m_pcBaoPaiInfoTra.Find("Text").gameObject.SetActive(false);


                        }
                        else
                        {
                            m_pcBaoPaiInfoTra.Find("MJPai").gameObject.SetActive(true);
                            m_pcBaoPaiInfoTra.Find("BaiPai").gameObject.SetActive(false);
                            m_pcBaoPaiInfoTra.Find("Text").gameObject.SetActive(true);

                            int EnableMJCount = 0;
                            // Counts visible copies of the bao tile: the local seat's own usable
                            // tiles, plus the disabled and discarded copies of seats 1 to 4.
                            for (uint i = 0; i < 4; i++)
                            {
                                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                                if (pcGameSeat == SelfGameSeat)
                                {
                                    EnableMJCount += pcGameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                                }
                                EnableMJCount += pcGameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                            }

                            // The label shows 3 minus the visible count; for example one copy in
                            // hand and one discarded gives "X1".
                            m_pcBaoPaiInfoTra.Find("Text").GetComponent<Text>().text = "X" + (3 - EnableMJCount);
                        }
                    }
                }
                // At round end the bao panel is hidden regardless of the playing-state logic
                // above.
                if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd && m_pcBaoPaiInfoTra != null)
                {
                    m_pcBaoPaiInfoTra.gameObject.SetActive(false);
                }
            }


            #region 按钮状态更新

            //解散按钮显示
            if (CurGameRoom != null && Framework_Entry.ProductID != EProductID.List_TotalMJ)
            {
                // Only the room owner in a normal room sees it, and only from PreparingBeginPlay
                // through GameRoundEnd inclusive.
                if (CurGameRoom != null
                    && CurGameRoom.OwnerUserID == SelfGameUser.GameUserID
                    && CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal
                    && (EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay <= CurGameRoom.CurGameRoomState
                        && EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd >= CurGameRoom.CurGameRoomState))
                {
                    m_pcDismissVoteBtn.gameObject.SetActive(true);
                }
                else
                {
                    m_pcDismissVoteBtn.gameObject.SetActive(false);
                }
            }
            //显示剩余牌数量
            if (CurGameRoom != null && EGameRoomState_TotalMJ.eGameRoomState_DingQue >= CurGameRoom.CurGameRoomState && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                m_pcMJCount.gameObject.SetActive(false);
            }
            else
                if (CurGameRoom != null || Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                m_pcMJCount.gameObject.SetActive(true);
            }
            #endregion

            // An open round-end panel is torn down only when the main logic has no current room;
            // either way the auto-play tip is closed and the local seat's auto-play flag is
            // cleared.
            if (null != m_pcGameRoundEndPanel)
            {
                if (Common_MainLogic.CurGameRoom == null)
                {
                    // Detaching first removes the panel from the hierarchy at once, because
                    // Destroy only takes effect at the end of the frame.
                    m_pcGameRoundEndPanel.transform.SetParent(null);
                    GameObject.Destroy(m_pcGameRoundEndPanel);
                    m_pcGameRoundEndPanel = null;
                }
                m_pcTuoGuanTipsPanel.gameObject.SetActive(false);
                if (SelfGameSeat != null)
                {
                    SelfGameSeat.IfTuoGuan = false;
                }
            }

            //回访
            if (SelfGameUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                m_pcReadyBtn.gameObject.SetActive(false);
                transform.Find("InviteBtn").gameObject.SetActive(false);
                transform.Find("ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn").gameObject.SetActive(false);
                transform.Find("ReadyForGameBtnAndChangeTableBtn/ChangeTableBtn").gameObject.SetActive(false);
                transform.Find("DismissVoteBtn").gameObject.SetActive(false);
                m_pcTuoGuanTipsPanel.Find("Cancel").gameObject.SetActive(false);
                transform.Find("TuoguanBtn").gameObject.SetActive(false);
                m_pcSpeekBtn.gameObject.SetActive(false);
                m_pcChatBtn.gameObject.SetActive(false);

                m_pcKuaiJinBtn.gameObject.SetActive(true);
                // The speed label is 0.5 divided by the review wait time; a wait of 0.25 seconds
                // shows "X2".
                m_pcKuaiJinBtn.transform.Find("Text").GetComponent<Text>().text = "X" + (0.5 / CReviewMgr.fWaitingTime);
            }

            //被踢房间 通知进度
            if (CurGameRoom != null && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_KickWaiting)
            {
                // While the room is in the kick-waiting state a one-button notice is shown, and
                // confirming it goes through OnClick_ErrorConfirm.
                Common_TipsMgr.Instance.ShowMsgBox("提示", "房间踢人中", EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) =>
                {

                    OnClick_ErrorConfirm();

                }, "确 定");

            }

            // A new ChangeTableRestart coroutine is started on every refresh, including the
            // no-room case.
            StartCoroutine(ChangeTableRestart());
        }
#endregion



    }
}
