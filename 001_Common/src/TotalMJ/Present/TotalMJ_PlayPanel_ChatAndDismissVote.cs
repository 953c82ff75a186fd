/*
 * Handles the chat, dismiss-vote, kick-out, settings-menu and round-end parts of the mahjong play
 * panel, reacting to game events and button clicks. Outgoing chat phrases and expressions share
 * one send lock (bIfCanClick and n32CountDownNum), which CountDownOnClick releases after about two
 * seconds. Incoming phrases are shown on the sender's seat relative to the local player.
 * Dismiss-vote events redraw per-seat vote state, and the result event shows a message box whose
 * confirm can leave the room. The round-end event saves the current room and seat into
 * lastCurGameRoom and lastSelfGameSeat, then a coroutine builds the result panel from them and a
 * second coroutine reveals it over a screenshot.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework;
using GamePlaza.Present;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using TotalMJ.Logic;

namespace TotalMJ.Present
{
    /// <summary>
    /// 游戏内逻辑交互面板
    /// </summary>
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>玩家聊天消息</summary>
        private void OnMJEvent_ChatPhrase(uint un32ServerGameSeatID, int n32Idx, string pszMsg)
        {
            // The seat is looked up by server seat ID, but placement uses the position relative to
            // the local player. Position 0 or below makes the method return, so the message is not
            // shown on any seat.
            var pcGameSeat = CurGameRoom.GetGameSeatByID(un32ServerGameSeatID);
            var Pos = Common.Logic.Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32ServerGameSeatID);
            if (Pos <= 0) { return; }
            // The lifetime array is zero-based and the seat dictionary is keyed from 1. For
            // example, relative position 2 writes m_pcChatPhraseLifeTime[1] = 5f and refreshes
            // TotalMJ_GameSeatTraDic[2].
            m_pafChatPhraseLifeTime[Pos - 1] = 5f;
            TotalMJ_GameSeatTraDic[Pos].RefreshChatPanel(true, pcGameSeat.GameUser, pszMsg);
            // The sound name is built from the phrase index, so index 3 plays "_chat3" for the
            // speaker's sex.
            TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_chat" + n32Idx);
        }
        /// <summary>点击：聊天按钮</summary>
        private void OnClick_ChatBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Listeners are wired lazily on the first click, so the panel's buttons do nothing
            // until the chat button has been pressed once.
            CheckInitChatPanel();
            // The panel takes the current value of the flag, and the flag is flipped afterwards.
            // isChatShow therefore always holds the state the next click will apply, and both must
            // change together.
            m_pcChatPanel.gameObject.SetActive(isChatShow);
			if (Framework_Entry.ProductID == EProductID.GoldFlower) {
	            m_pcOffBtn.gameObject.SetActive(isChatShow);
			}
            isChatShow = !isChatShow;
        }
        /// <summary>点击：聊天面板-常用语开关</summary>
        private void OnClick_ChantPanel_PhraseBtn(bool IsOn)
        {
            // Only the toggle that turns on acts, so the paired off-event of the other toggle does
            // not undo the area switch.
            if (IsOn)
            {
                TryPlaySound("GamePlaza", "sound_click");
                var pcPhraseArea = m_pcChatPanel.Find("PhraseArea");
                var pcExpressionArea = m_pcChatPanel.Find("ExpressionArea");
                pcPhraseArea.gameObject.SetActive(true);
                pcExpressionArea.gameObject.SetActive(false);
            }
        }
        /// <summary>点击：聊天面板-表情开关</summary>
        private void OnClick_ChantPanel_ExpressionBtn(bool IsOn)
        {
            // This mirrors the phrase toggle: it shows the expression area and hides the phrase
            // area when this toggle turns on.
            if (IsOn)
            {
                TryPlaySound("GamePlaza", "sound_click");
                var pcPhraseArea = m_pcChatPanel.Find("PhraseArea");
                var pcExpressionArea = m_pcChatPanel.Find("ExpressionArea");
                pcPhraseArea.gameObject.SetActive(false);
                pcExpressionArea.gameObject.SetActive(true);
            }
        }
        /// <summary>点击：聊天面板-常用语发送按钮</summary>
        private void OnClick_ChatPanel_Expression(int n32Idx, Button pcBtn)
        {
            TryPlaySound("GamePlaza", "sound_click");
            // The expression number sent to the server comes from the button's GameObject name.
            // Every expression button must therefore be named with an integer, because Int32.Parse
            // throws on any other text, even while the lock is held.
            int num = Int32.Parse(pcBtn.gameObject.name);
            // 当可以发送
            if (bIfCanClick)
            {
                if (null == TotalMJ_MainLogic.Instance) { return; }

                // The lock is taken before the request is sent. A second click inside the cooldown
                // takes the tip branch instead of sending again.
                bIfCanClick = false;
                n32CountDownNum = 2;
                // StartCoroutine runs CountDownOnClick up to its first yield at once, so
                // n32CountDownNum is already 1 when this returns. A click right after sending
                // shows "2s", and a click one second later shows "1s".
                StartCoroutine(CountDownOnClick());
                TotalMJ_MainLogic.Instance.OnUIAsk_AskChatExpression(num);
            }
            else
            {
                // The displayed wait is n32CountDownNum + 1 because the counter is decremented at
                // the start of each one-second wait, not at its end.
                Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData((n32CountDownNum + 1).ToString() + "s后可再次发送"));
            }

        }

        /// <summary>点击：聊天面板-常用语发送按钮</summary>
        private void OnClick_ChatPanel_Phrase(int n32Idx, string pszMsg)
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Unlike the expression path, the null check on the main logic comes before the
            // cooldown test, so without a main logic neither a send nor a tip happens.
            if (null == TotalMJ_MainLogic.Instance){return;}
            // 当可以发送
            if (bIfCanClick)
            {
                bIfCanClick = false;
                n32CountDownNum = 2;
                StartCoroutine(CountDownOnClick());
                // Phrases send both the button index and the label text captured when the panel
                // was initialised.
                TotalMJ_MainLogic.Instance.OnUIAsk_AskChatPhrase(n32Idx, pszMsg);
            }
            else
            {
                Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new StringData((n32CountDownNum + 1).ToString() + "s后可再次发送"));
            }
            
        }
        /// <summary>
        /// Starting from 2, the loop decrements to 1 and waits 1s, then decrements to 0 and waits
        /// 1s, then exits. The lock is therefore released about two seconds after the click. Each
        /// send starts its own coroutine on the shared counter.
        /// </summary>
        private IEnumerator CountDownOnClick()
        {
            while (n32CountDownNum > 0)
            {
                n32CountDownNum--;
                yield return new WaitForSeconds(1f);
            }

            // After the loop the counter is always 0 or below, so the lock is released whenever
            // the loop ends.
            if (n32CountDownNum <= 0)
            {
                bIfCanClick = true;
            }
        }

        private void CheckInitChatPanel()
        {
            // This guard keeps the listeners from being added again. Each repeat would stack
            // another handler on every button, and one click would then send several requests.
            if (m_bChatPanelInted) { return; }

            m_pcChatPanel.Find("PhraseBtn").GetComponent<Toggle>().onValueChanged.AddListener((bool IsOn) =>
            {
                OnClick_ChantPanel_PhraseBtn(IsOn);
            });
            m_pcChatPanel.Find("ExpressionBtn").GetComponent<Toggle>().onValueChanged.AddListener((bool IsOn) =>
            {
                OnClick_ChantPanel_ExpressionBtn(IsOn);
            });

            #region 显示 表情
            {
                //所有的表情
                var pcTempArea = m_pcChatPanel.Find("ExpressionArea").Find("Image").Find("Image");
                // Children without a Button component are skipped, so decorative children in the
                // grid are allowed.
                for (int i = 0; i < pcTempArea.childCount; i++)
                {
                    var pcTempBtn = pcTempArea.GetChild(i).GetComponent<Button>();
                    if (null == pcTempBtn) { continue; }
                    pcTempBtn.onClick.AddListener(() =>
                    {
                        OnClick_ChatPanel_Expression(i + 1, pcTempBtn);
                    });
                }
            }
            #endregion

            #region 显示 聊天短语信息
            {
                var pcTempArea = m_pcChatPanel.Find("PhraseArea").Find("Image").Find("Image");
                for (int i = 0; i < pcTempArea.childCount; i++)
                {
                    // The index is copied into a local declared inside the loop, so each phrase
                    // listener keeps its own button index.
                    int Conut = i;
                    var pcPhraseBtn = pcTempArea.GetChild(i).GetComponent<Button>();
                    if (null == pcPhraseBtn) { continue; }

                    // The phrase text is read once here. Later changes to the label are not seen
                    // by the listener.
                    string pszMsg = pcPhraseBtn.transform.Find("Text").GetComponent<Text>().text;
                    pcPhraseBtn.onClick.AddListener(() =>
                    {
                        OnClick_ChatPanel_Phrase(Conut, pszMsg);
                    });
                }
            }
            #endregion

            // The flag is set only after every listener is attached. An exception while wiring,
            // for example a missing "Text" child, leaves it false, and the wiring runs again on
            // the next click.
            m_bChatPanelInted = true;
        }

        /// <summary>某游戏玩家的地理位置改变</summary>
        private void OnGameEvent_GameUserEarthPos(Common_User pcGameUser)
        {
            // The locate panel exists only after the locate button has been pressed. Until then,
            // position updates are ignored here.
            if (null != m_pcLocatePanel)
            {
                m_pcLocatePanel.SendMessage("UpdateUI");
            }
        }
        private void OnMJEvent_DismissVoteResult(TotalMJ_GameRoom pcGameRoom)
        {
            // Results for any room other than the one this panel shows are ignored.
            if (pcGameRoom != CurGameRoom) { return; }

            // The result is copied into a local, so the message-box callback acts on the result of
            // this event, not on whatever the room holds when the player confirms.
            EDissmissVoteCate eDismissVote = pcGameRoom.DismissVotedResult;

            string strDismissVoteResultMsg = "游戏继续进行";
            if (EDissmissVoteCate.eDissmissVoteCate_Agree == eDismissVote)
            {
                strDismissVoteResultMsg = "游戏已经解散";
            }
            // Any outcome other than Agree, including None, shows "游戏继续进行", and its confirm does
            // nothing beyond closing the box.
            Common_TipsMgr.Instance.ShowMsgBox("提示", strDismissVoteResultMsg, EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) =>
            {

                if (EDissmissVoteCate.eDissmissVoteCate_Agree == eDismissVote)
                {
                    //在返回GR房间不清0
                    if (SelfGameUser.GameUserState != EUserState.eUserState_GamePlaza)
                    {
                        // The room number is cleared only if the player has not already moved to
                        // the plaza state.
                        SelfGameUser.un32GameRoomNO = 0;
                    }
                    //解散房间后发送退出房间的网络协议

                    if (null != m_pcLumpSumPanel_MivoZo && m_pcLumpSumPanel_MivoZo.gameObject.activeInHierarchy
                        || null != m_pcGameRoundEndPanel && m_pcGameRoundEndPanel.gameObject.activeInHierarchy)
                    {
                        // If a lump-sum or round-end panel is on screen, the exit goes through the
                        // round-end flow instead of leaving the room directly.
                        StartCoroutine(OnMJEvent_GameRoundEndInfo());
                    }
                    else
                    {
                        Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                        TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                    }
                }
            }, "确 定", MsgBoxType.None);
            // The vote panel is hidden as soon as the result arrives, without waiting for the box
            // to be confirmed.
            m_pcDismissVoteTipsPanel.gameObject.SetActive(false);
            EDissmissVoteCate[] acDismissVoteList = pcGameRoom.DismissVoteList;
            // Every entry of the vote array is reset to None, so a later vote list does not show
            // this round's answers.
            for (int i = 0; i < acDismissVoteList.Length; i++)
            {
                acDismissVoteList[i] = EDissmissVoteCate.eDissmissVoteCate_None;
            }
        }
        private void OnMJEvent_DismissVoteList(TotalMJ_GameRoom pcGameRoom, uint DismissVoteGameSeatID)
        {
            if (pcGameRoom != CurGameRoom) { return; }

            // Gold rooms have no dismiss vote, and seat ID 0 marks no requester. Both cases leave
            // the panel unchanged.
            if(ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID || DismissVoteGameSeatID == 0)
            {
                return;
            }

            TotalMJ_GameSeat dissmissVoteGameSeat = CurGameRoom.GetGameSeatByID(DismissVoteGameSeatID);
            // Without a seated requester there is no name to show, so nothing is drawn.
            if (dissmissVoteGameSeat == null || dissmissVoteGameSeat.GameUser == null)
            {
                return;
            }

            EDissmissVoteCate[] acDismissVoteList = pcGameRoom.DismissVoteList;
			System.Text.StringBuilder VoteString = new System.Text.StringBuilder();
            bool HadDoVote = false;

            //金花样式和血战的解散控件不一样
            if (Framework_Entry.ProductID == EProductID.GoldFlower)
            {
                //开局初始化头像 
                for (int i = 0; i < 4; i++)
                {
                    // Slots are found by name: seat i+1 uses "Background/HeadImage_" + (i+1), so
                    // seats 1 to 4 map to HeadImage_1 to HeadImage_4.
                    Transform headImage = m_pcDismissVoteTipsPanel.Find("Background/" + ("HeadImage_" + (i + 1)));
                    var gameSeat = CurGameRoom.GetGameSeatByID((uint) i + 1);
                    // Every occupied slot is first reset to the pending mark ("KaoLuZhong"), and
                    // the second loop overwrites it with the actual vote.
                    if (gameSeat.GameUser != null)
                    {
                        headImage.gameObject.SetActive(true);
                        // The avatar uses the cached sprite if there is one. Otherwise it
                        // downloads from the URL, or falls back to the plaza's "HeadImg_0" sprite
                        // when the URL is null, empty or a literal pair of quotes.
                        if (gameSeat.GameUser.GameUserHaed == null)
                        {
                            if (gameSeat.GameUser.HeaderIconURL != "\"\"" && gameSeat.GameUser.HeaderIconURL != "" && gameSeat.GameUser.HeaderIconURL != null)
                            {
                                StartCoroutine(Common_Function.SetHeadImage(gameSeat.GameUser.HeaderIconURL,
                                                                                    headImage.GetComponent<Image>(),
                                                                                    gameSeat.GameUser));
                            }
                            else
                            {
                                headImage.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                            }
                        }
                        else
                        {
                            headImage.GetComponent<Image>().sprite = gameSeat.GameUser.GameUserHaed;
                        }
                        headImage.Find("KaoLuZhong").gameObject.SetActive(true);
                        headImage.Find("TongYi").gameObject.SetActive(false);
                        headImage.Find("JuJue").gameObject.SetActive(false);
                    }
                    else
                    {
                        headImage.gameObject.SetActive(false);
                    }
                }

                // The vote array is indexed from 0 by seat ID minus 1. For example,
                // acDismissVoteList[2] is the vote of seat 3 and drives HeadImage_3.
                for (int i = 0; i < acDismissVoteList.Length; i++)
                {
                    uint k = (uint)i + 1;
                    TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(k);
                    Transform headImage = m_pcDismissVoteTipsPanel.Find("Background/" + ("HeadImage_" + (i + 1)));
                    if (gameSeat != null && gameSeat.GameUser != null)
                    {
                        //同意解散
                        if (EDissmissVoteCate.eDissmissVoteCate_Agree == acDismissVoteList[i])
                        {
                            headImage.Find("KaoLuZhong").gameObject.SetActive(false);
                            headImage.Find("TongYi").gameObject.SetActive(true);
                            headImage.Find("JuJue").gameObject.SetActive(false);
                            //自己投票了
                            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == k)
                            {
                                HadDoVote = true;
                            }
                        }
                        //拒绝解散
                        else if (EDissmissVoteCate.eDissmissVoteCate_Deny == acDismissVoteList[i])
                        {
                            headImage.Find("KaoLuZhong").gameObject.SetActive(false);
                            headImage.Find("TongYi").gameObject.SetActive(false);
                            headImage.Find("JuJue").gameObject.SetActive(true);
                            //自己投票了
                            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == k)
                            {
                                HadDoVote = true;
                            }
                        }
                    }
                }
                // The panel is brought to the front with SetAsLastSibling so it draws above the
                // other children of its parent.
                if (ERoomKindID.eRoomKindID_Gold != CurGameRoom.RoomKindID)
                {
                    m_pcDismissVoteTipsPanel.gameObject.SetActive(true);
                    m_pcDismissVoteTipsPanel.SetAsLastSibling();
                }
                if (dissmissVoteGameSeat != null)
                {
                    // The requester's name is trimmed and shown in green through rich-text color
                    // tags.
                    string DissVoteName = dissmissVoteGameSeat.GameUser.NickName.Trim();
                    //改成xx请求解散房间
                    m_pcDismissVoteTipsPanel.Find("Text").GetComponent<Text>().text = "玩家 <color=#8FF491>" + DissVoteName + "</color> 想要解散房间";
                }
            }
            else
            {
                // This branch lists the votes as text instead of avatars. For example, with seat 1
                // voting Agree and seat 3 voting Deny, the text is "name1 同意\nname3 拒绝\n", and
                // seats that have not voted are left out.
                for (int i = 0; i < acDismissVoteList.Length; i++)
                {
                    uint k = (uint)i + 1;
                    TotalMJ_GameSeat gameSeat = CurGameRoom.GetGameSeatByID(k);

                    if (gameSeat != null && gameSeat.GameUser != null)
                    {
                        if (EDissmissVoteCate.eDissmissVoteCate_Agree == acDismissVoteList[i])
                        {
                            VoteString.Append(gameSeat.GameUser.NickName + " 同意\n");

                            if (SelfGameSeat != null && SelfGameSeat.GameSeatID == k)
                            {
                                HadDoVote = true;
                            }
                        }
                        else if (EDissmissVoteCate.eDissmissVoteCate_Deny == acDismissVoteList[i])
                        {
                            VoteString.Append(gameSeat.GameUser.NickName + " 拒绝\n");
							if (SelfGameSeat != null && SelfGameSeat.GameSeatID == k)
                            {
								HadDoVote = true;
                            }
                        }
                    }
                   
                }
                // The panel is shown only for Normal rooms here, but its text is updated for every
                // room kind that reaches this point.
                if (ERoomKindID.eRoomKindID_Normal == pcGameRoom.RoomKindID)
                {
                    m_pcDismissVoteTipsPanel.gameObject.SetActive(true);
                    m_pcDismissVoteTipsPanel.SetAsLastSibling();
                }
				m_pcDismissVoteTipsPanel.Find("Text").GetComponent<Text>().text = VoteString.ToString();
            }
            // The local player can vote only once: when their seat has an answer, both buttons are
            // hidden. Otherwise both are shown.
            if (HadDoVote)
            {
                m_pcDismissVoteTipsPanel.Find("Agree").gameObject.SetActive(false);
                m_pcDismissVoteTipsPanel.Find("Deny").gameObject.SetActive(false);
            }
            else
            {
                m_pcDismissVoteTipsPanel.Find("Agree").gameObject.SetActive(true);
                m_pcDismissVoteTipsPanel.Find("Deny").gameObject.SetActive(true);
            }
        }
        private void OnMJEvent_NotifyKickoutGameRoom(int n32ReasonID, int n32ReasonTime)
        {
            string strReasonMsg = null;
            // Reason 1 (not enough gold) is handed to a plaza event and skips the countdown and
            // the message box.
            if (1 == n32ReasonID)
            {
                CGameEvent.Broadcast((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough);
                return;
            }
            // Reasons other than 1, 2 and 3 leave the message null but still start the countdown
            // and show the box.
            if (2 == n32ReasonID)
            {
                strReasonMsg = "你的金豆过多，请退出房间";
            }
            else if (3 == n32ReasonID)
            {
                strReasonMsg = "玩家破产了，请退出房间";
                TotalMJ_MainLogic.Instance.ShowErrorInfo(0, "服务器会尽快为你匹配玩家!");
            }
            // IsAdopt is set before the countdown starts, for every reason except 1.
            TotalMJ_MainLogic.Instance.IsAdopt = true;
            // The countdown leaves the room on its own. The box's confirm button runs
            // OnClick_ErrorConfirm separately.
            StartCoroutine(KickoutGameRoomCountDown(strReasonMsg, n32ReasonTime));
            Common_TipsMgr.Instance.ShowMsgBox("提示", strReasonMsg, EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) =>
            {
                OnClick_ErrorConfirm();
            }, "确 定", MsgBoxType.None);
        }
        private IEnumerator KickoutGameRoomCountDown(string pszReasonMsg, int CountDown)
        {
            // The loop runs 30 times, decrementing before the check, so the exit fires only when
            // CountDown starts between 2 and 31. For example, 5 becomes 4, 3, 2, 1, and the exit
            // fires on the fourth pass, after three one-second waits.
            for (int i = 0; i < 30; i++)
            {
                CountDown--;
				// The exit runs at most once, since CountDown passes 1 only once, and it is
				// skipped if the main logic is gone by then.
				if(CountDown == 1 && null != TotalMJ_MainLogic.Instance)
				{
					Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                    TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
				}
                yield return new WaitForSeconds(1f);
            }
        }
        private void OnMJEvent_NotifyBackToGamePlazaBeacuseOfGSFail()
        {
            // Confirming only sets the user state to the plaza. No exit request is sent from here.
            Common_TipsMgr.Instance.ShowMsgBox("提示", "游戏服务器出现错误，点击确定返回游戏广场", EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) =>
            {
                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
            }, "确 定", MsgBoxType.None);
        }
        /// <summary>
        /// Loctae定位
        /// </summary>
        private void OnClick_LocateBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Only one locate panel is created. Later clicks do nothing while the stored panel
            // reference is non-null.
            if (null != m_pcLocatePanel) { return; }

            GameObject pcPanelPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_LocatePanel");
            if (null == pcPanelPrefab)
            {
                Debug.LogWarning("MJ_MainUI.OnClick_LocateBtn() can not find MJ_LocatePanel.");
                return;
            }

            // The panel is parented to this window and stretched to fill it: both offsets are
            // zero, and scale and rotation are reset.
            GameObject pcPanel_ = Instantiate(pcPanelPrefab);
            pcPanel_.transform.SetParent(transform);
            pcPanel_.transform.localScale = Vector3.one;
            pcPanel_.transform.localPosition = Vector3.zero;
            RectTransform pcRectTransform = pcPanel_.GetComponent<RectTransform>();
            pcRectTransform.offsetMax = new Vector2(0, 0);
            pcRectTransform.offsetMin = new Vector2(0, 0);
            pcPanel_.transform.localRotation = Quaternion.Euler(Vector3.zero);
            m_pcLocatePanel = pcPanel_.AddComponent<TotalMJ_LocatePanel>();

        }
        /// <summary>玩家设置</summary>
        private void OnClick_SettingBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // GameSet takes the current isShow and then the flag flips. Other handlers also flip
            // isShow, so the menu's next state depends on every handler that touched the flag.
            transform.Find("GameSet").gameObject.SetActive(isShow);
            isShow = !isShow;
        }
        /// <summary>游戏信息</summary>
        private void OnClick_Game_PlayInfoBtn()
        {
            if(CurGameRoom == null)
            {
                return;
            }

            // The rule panel does nothing when no room is active.
            isShow = !isShow;
            TryPlaySound("GamePlaza", "sound_click");
            TotalMJ_RulePanel pcPanel_ = (TotalMJ_RulePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.ETotalMJ_TotalMJ_RulePanel, (GameObject panel) =>
            {
                return panel.AddComponent<TotalMJ_RulePanel>();
            },true, ECanvesOrder.eCanvesOrder_High, EPanelAnimationType.ePanelAnimationType_NMiddle);
            // The room is assigned before initUI is called.
            pcPanel_.CurGameRooml = CurGameRoom;
            pcPanel_.initUI();
        }
        /// <summary>音效</summary>
        private void OnClick_SoundSettingBtn()
        {
			// Outside GoldFlower, opening the sound settings closes the GameSet menu.
			if (Framework_Entry.ProductID != EProductID.GoldFlower) {
	            transform.Find("GameSet").gameObject.SetActive(false);
			}
            isShow = !isShow;
            TryPlaySound("GamePlaza", "sound_click");
            var pcSetPanel = (GamePlaza_GameSetPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameSetPanel, (GameObject panel) =>
            {
                return panel.AddComponent<GamePlaza_GameSetPanel>();
            }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            //关闭相应功能按钮
            pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(false);
            pcSetPanel.transform.Find("TransparentBg/Right/JipaiToggle").gameObject.SetActive(false);
            pcSetPanel.transform.Find("TransparentBg/Right/TipsToggle").gameObject.SetActive(false);
            //如果room==null 则是在游戏广场打开的界面 ---在此情况下血战界面没有解散房间功能
            if(CurGameRoom == null && Framework_Entry.ProductID == EProductID.GoldFlower)
            {
                pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(false);
            }
            else
            {
                if (CurGameRoom != null)
                {
                    if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Normal || ERoomKindID.eRoomKindID_Club == CurGameRoom.RoomKindID)
                    {
						if (Framework_Entry.ProductID == EProductID.GoldFlower) {
                            pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(true);
                            // Listeners are cleared before adding, so reopening the settings panel
                            // does not stack several dismiss handlers on the one button.
                            pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").GetComponent<Button>().onClick.RemoveAllListeners();
                            pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").GetComponent<Button>().onClick.AddListener(()=> {
                                OnClick_DismissVoteBtn(pcSetPanel.gameObject);
                            });
						}
                    }
                }
				// GoldFlower gold rooms never show the dismiss button.
				if (CurGameRoom != null && Framework_Entry.ProductID == EProductID.GoldFlower && ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID)
                {
                    pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(false);
                }
            }
			// This check comes last and compares enum values as integers, so any user state at or
			// after eUserState_TotalMJSending hides the dismiss button again.
			if (CurGameRoom != null && Framework_Entry.ProductID == EProductID.GoldFlower && (int)SelfGameUser.GameUserState >= (int)EUserState.eUserState_TotalMJSending){
                pcSetPanel.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(false);
            }
        }

        /// <summary>托管</summary>
        private void OnClick_TuoguanSettingBtn()
        {
			// Outside GoldFlower, the GameSet menu is closed before auto-play is toggled.
			if (Framework_Entry.ProductID != EProductID.GoldFlower) {
				transform.Find("GameSet").gameObject.SetActive(false);
			}
			isShow = !isShow;
            // The request asks for the opposite of the seat's current auto-play state and plays
            // the matching sound. With no room, nothing is sent.
            if (CurGameRoom != null && !SelfGameSeat.IfTuoGuan)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_SetTuoGuan(true);
                TryPlaySound("GamePlaza", "tuoguan.mp3");
            }
            if (CurGameRoom != null && SelfGameSeat.IfTuoGuan)
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_SetTuoGuan(false);
                TryPlaySound("GamePlaza", "tuoguan_cancel.mp3");
            }


        }
        private void OnClick_FatalErrorPanel_BackToGamePlaza()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Only the user state is changed here. Scene changes follow from whatever reacts to
            // that state.
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
        }
        private IEnumerator IE_OnMJEvent_GameRoundEndInfo(MJInfo_TotalMJ m_pcBaoPaiInfo)
        {
            // In GoldFlower, a round with no hu records waits 2s when the "bIfJumpGSJHAni"
            // preference is set. Every other case waits one fixed update.
            if(Framework_Entry.ProductID == EProductID.GoldFlower && lastCurGameRoom.HuPaiRecordList.Count == 0 && Framework_CUtils.ReadPlayerPrefs("bIfJumpGSJHAni", false))
            {
                yield return new WaitForSeconds(2f);
            }
            else
            {
                yield return new WaitForFixedUpdate();
            }
            if (Framework_Entry.ProductID == EProductID.GoldFlower)
            {
                // Any leftover GangShangJieHua object is destroyed before the result panel is
                // built.
                if (m_pcGangShangJieHua != null)
                {
                    Destroy(m_pcGangShangJieHua.gameObject);
                }
                // Only one round-end panel is created. If one already exists, this call builds
                // nothing and leaves last* as they are.
                if (null == m_pcGameRoundEndPanel)
                {
                    GameObject pcGameRoundEndPanelPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_GameRoundEndPanel");
                    if (null == pcGameRoundEndPanelPrefab)
                    {
                        Debug.LogWarning("MJ_MainUI.CheckShowGameHallPanel() can not find MJ_GameRoundEndPanel.");
                        yield return 0.5;
                    }

                    GameObject pcGameRoundEndPanel_ = Instantiate(pcGameRoundEndPanelPrefab);
                    if (m_pcGangShangJieHua != null)
                    {
                        pcGameRoundEndPanel_.gameObject.SetActive(false);
                    }
                    pcGameRoundEndPanel_.transform.SetParent(transform);
                    pcGameRoundEndPanel_.transform.localScale = Vector3.one;
                    pcGameRoundEndPanel_.transform.localPosition = Vector3.zero;
                    RectTransform pcRectTransform = pcGameRoundEndPanel_.GetComponent<RectTransform>();
                    pcRectTransform.offsetMax = new Vector2(0, 0);
                    pcRectTransform.offsetMin = new Vector2(0, 0);
                    pcGameRoundEndPanel_.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    m_pcGameRoundEndPanel = pcGameRoundEndPanel_.AddComponent<TotalMJ_GameRoundEndPanel>();
                    // The panel reads the saved last* snapshot, because CurGameRoom and
                    // SelfGameSeat may already have been reset by ResetUIElement.
                    m_pcGameRoundEndPanel.CurGameRoom = lastCurGameRoom;
                    m_pcGameRoundEndPanel.SelfGameSeat = lastSelfGameSeat;
                    m_pcGameRoundEndPanel.BaoPaiInfo = m_pcBaoPaiInfo;
                    if (m_pcDiText.text != "")
                    {
                        // The base score is parsed from the multiplier label with "X " removed.
                        // For example, "X 5" gives 5. An empty label leaves n32Difen at its
                        // default.
                        m_pcGameRoundEndPanel.n32Difen = int.Parse(m_pcDiText.text.Replace("X ", ""));
                    }
                    //等到动画播放结束 显示面板
                    m_pcGameRoundEndPanel.gameObject.SetActive(false);
                    // The panel is hidden first so the screenshot taken by
                    // curThumbToGameRoundPanel shows only the table. That coroutine then turns the
                    // panel on.
                    StartCoroutine(curThumbToGameRoundPanel());
                    pcGameRoundEndPanel_.transform.Find("ClostBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClick_CloseGameRoundEndPanel();
                    });
                    pcGameRoundEndPanel_.transform.Find("Btn/NextGameRoundBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClick_NextGameRoundBtnBtn();
                    });
                    // The snapshot is cleared once the panel holds its own references.
                    lastCurGameRoom = null;
                    lastSelfGameSeat = null;
                }
            }
        }
        //进入监听战绩继续游戏面板监听
        private IEnumerator curThumbToGameRoundPanel()
        {
            //等场景全部画面画出后
            yield return new WaitForEndOfFrame();
            // WaitForEndOfFrame comes first because ReadPixels copies the finished frame. If the
            // panel has been destroyed in the meantime, no capture is taken.
            if (m_pcGameRoundEndPanel != null)
            {
                //截取指定位置的屏幕像素存储成纹理 也保证了显示内容显示在面板中央
                Rect rect = new Rect(0, 0, Screen.width, Screen.height);
                // The full screen is copied into an RGB24 texture without mipmaps. Apply uploads
                // the pixels before the sprite is created.
                Texture2D nT2D = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
                nT2D.ReadPixels(rect, 0, 0);
                nT2D.Apply();
                // The capture becomes the panel's background image, with its pivot at the
                // bottom-left.
                m_pcGameRoundEndPanel.GetComponent<Image>().sprite = Sprite.Create(nT2D, new Rect(0f, 0f, nT2D.width, nT2D.height), Vector2.zero);
                m_pcGameRoundEndPanel.gameObject.SetActive(true);
            }
        }
        private void OnMJEvent_GameRoundEndInfo(MJInfo_TotalMJ m_pcBaoPaiInfo)
        {
            // The counters, call button, ting detail and bao-pai views are hidden as soon as the
            // round ends.
            TotalMJ_MainLogic.Instance.IsAdopt = true;
            m_pcMJCount.gameObject.SetActive(false);
            m_JiaoPaiBtn.gameObject.SetActive(false);
            m_pcTingPaiDetailPanel.gameObject.SetActive(false);
            m_pcBaoPaiInfoTra.gameObject.SetActive(false);
            // The room and seat are saved before ResetUIElement runs.
            lastCurGameRoom = CurGameRoom;
            lastSelfGameSeat = SelfGameSeat;
            // The coroutine reaches its first yield right away, so the panel is always built after
            // ResetUIElement.
            StartCoroutine(IE_OnMJEvent_GameRoundEndInfo(m_pcBaoPaiInfo));
            ResetUIElement();
        }

    }
}
