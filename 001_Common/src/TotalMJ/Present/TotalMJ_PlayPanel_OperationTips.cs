/*
 * Partial play-panel code that drives the local player's claim-option panel (win, kong, pung,
 * chow, ready-hand and pass buttons), maps seat IDs to seat nodes, builds 2D tiles, and fills the
 * ready-hand detail panel with winning tiles, multipliers and remaining counts. It also handles
 * the quick-begin matching wait panel, sound playback and the expression sprite cache.
 * CheckHandleWaitQuickBeginGamePanel and CheckDismissVoteTimer subtract Time.deltaTime, so they
 * count down in seconds only when called once per frame. m_fWaitQuickBeginGameTimer is reset to 30
 * by the continue button and counted down by the wait-panel check. tempUserState is set to
 * Matching while waiting and switched to Competiting after the ready request is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using Framework;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using TotalMJ.Logic;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// 检测显示自己的操作提示面板
        /// </summary>
        /// <param name="pcGameSeat">目标玩家</param>
        private void CheckShowOperationTips(TotalMJ_GameSeat pcGameSeat)
        {
            // Reference comparison: only the local player's own seat object can drive this panel,
            // so a call for any other seat leaves the panel as it is.
            if (pcGameSeat != SelfGameSeat)
            {
                Debug.Log("CheckShowOperationTips() if (pcGameSeat != SelfGameSeat)");
                return;
            }
            bool bNeedShowOpPanel = true;
            if (bNeedShowOpPanel)
            {
                // The panel is a candidate only while the seat waits for this user's operation; in
                // any other state every later check is skipped and the panel is hidden.
                if (EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation != pcGameSeat.GameSeatState)
                {
                    bNeedShowOpPanel = false;
                }
            }
            EUserOperationCate_TotalMJ eOperationCatePeng = EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;
            EUserOperationCate_TotalMJ eOperationCateGang = EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;
            EUserOperationCate_TotalMJ eOperationCateHu = EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;
            EUserOperationCate_TotalMJ eOperationCateEat = EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;
            if (bNeedShowOpPanel)
            {
                // CurOperationCateTip is treated as a bit set: each line masks out one option,
                // giving that option's flag or None. For example, a tip holding Peng and Hu yields
                // non-None for those two only.
                eOperationCatePeng = pcGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Peng;
                eOperationCateGang = pcGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Gang;
                eOperationCateHu = pcGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Hu;
                eOperationCateEat = pcGameSeat.CurOperationCateTip & EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_Eat;
                // With no pung, kong, win or chow flag set, nothing is offered and the panel stays
                // hidden, unless the play-way 9 rule below turns it back on.
                if (EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None == eOperationCatePeng
                && EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None == eOperationCateGang
                && EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None == eOperationCateHu
                && EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None == eOperationCateEat)
                {
                    bNeedShowOpPanel = false;
                }
                // In play way 9, a self seat that has not declared ready yet but has candidate
                // ready-hand tiles still gets the panel, because it can declare ready. This is
                // reached only inside the waiting-state branch.
                if (9 == CurGameRoom.GamePlayWayID && pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID
                    && false == SelfGameSeat.IfTingPai
                    && SelfGameSeat.CurTingPaiList.Count > 0)
                {
                    bNeedShowOpPanel = true;
                }
            }

            // The count starts at zero and is only compared against zero below; it is not used to
            // size or lay out anything else here.
            int n32OpBtnNum = 0;
            if (bNeedShowOpPanel)
            {
                // Each non-empty tip list adds one for its category plus one per tip. For example,
                // 1 pung tip and 2 win tips give 2 + 3 = 5, and the pass slot then makes 6.
                if (0 < pcGameSeat.CurPengPaiTips.Count)
                {
                    n32OpBtnNum++;
                    n32OpBtnNum += pcGameSeat.CurPengPaiTips.Count;
                }
                if (0 < pcGameSeat.CurGangPaiTips.Count)
                {
                    n32OpBtnNum++;
                    n32OpBtnNum += pcGameSeat.CurGangPaiTips.Count;
                }
                if (0 < pcGameSeat.CurHuPaiTips.Count)
                {
                    n32OpBtnNum++;
                    n32OpBtnNum += pcGameSeat.CurHuPaiTips.Count;
                }
                if (0 < pcGameSeat.CurEatPaiTips.Count)
                {
                    n32OpBtnNum++;
                    n32OpBtnNum += pcGameSeat.CurEatPaiTips.Count;
                }
                // Same play-way 9 ready-hand condition as above, adding one slot for the ready
                // button.
                if (9 == CurGameRoom.GamePlayWayID && pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID
                    && false == SelfGameSeat.IfTingPai
                    && SelfGameSeat.CurTingPaiList.Count > 0)
                {
                    ++n32OpBtnNum;
                }
            }
            // Flags can be set while every tip list is empty; the count is then 0 and the panel is
            // hidden anyway. A non-zero count gets one more slot for the pass button.
            if (0 >= n32OpBtnNum)
            {
                bNeedShowOpPanel = false;
            }
            else
            {
                n32OpBtnNum++;
            }
            // This single exit covers every path that decided not to show the panel, so a panel
            // left from an earlier prompt is always hidden here.
            if (false == bNeedShowOpPanel)
            {
                m_pcOperationTipsPanel.gameObject.SetActive(false);
                return;
            }

            int n32TheMJBeginIdx = 0;
            m_pcOperationTipsPanel.gameObject.SetActive(true);
            // Pass and its label are shown whenever the panel is shown, whichever options exist.
            m_pcOPPanel_PassBtn.gameObject.SetActive(true);
            GuoImage.gameObject.SetActive(true);

            //胡牌按钮
            if (0 < pcGameSeat.CurHuPaiTips.Count)
            {
                m_pcOPPanel_HuPaiBtn.gameObject.SetActive(true);
                HuImage.gameObject.SetActive(true);
                // Listeners are cleared first so repeated calls do not stack handlers on the
                // button. The lambda reads CurHuPaiTips[0] when clicked, not now, and passes only
                // the first win tip.
                m_pcOPPanel_HuPaiBtn.onClick.RemoveAllListeners();
                m_pcOPPanel_HuPaiBtn.onClick.AddListener(() => OnClick_HuPaiMJBtn(pcGameSeat.CurHuPaiTips[0].sTarMJPaiInfo.bMJNO, pcGameSeat.CurHuPaiTips[0].sTarMJPaiInfo.bRealCardID));
            }
            else
            {
                m_pcOPPanel_HuPaiBtn.gameObject.SetActive(false);
                HuImage.gameObject.SetActive(false);
            }

            //天听杠、贴听杠按钮
            Transform pcMJPanel = m_pcOperationTipsPanel.transform.Find("GangPaiSelectPanel");
            // Set when any kong tip is of the LiangJianGang category. In that case the LiangJian
            // button replaces the ordinary kong button; the kong label image is shown in both
            // cases.
            bool IfDunOrGong = false;
            if (0 < pcGameSeat.CurGangPaiTips.Count)
            {
                for (int i = 0; i < pcGameSeat.CurGangPaiTips.Count; ++i)
                {
                    if (pcGameSeat.CurGangPaiTips[i].eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_LiangJianGang)
                    {
                        IfDunOrGong = true;
                    }
                }
                if (IfDunOrGong)
                {
                    // The LiangJian button is optional and each branch checks it for null. When it
                    // is null in this branch, the ordinary kong button is left in its earlier
                    // state.
                    if (null != m_pcOPPanel_LiangJian)
                    {
                        m_pcOPPanel_LiangJian.gameObject.SetActive(true);
                        m_pcOPPanel_GangPaiBtn.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (null != m_pcOPPanel_LiangJian)
                    {
                        m_pcOPPanel_LiangJian.gameObject.SetActive(false);
                    }
                    m_pcOPPanel_GangPaiBtn.gameObject.SetActive(true);
                }
                GangImage.gameObject.SetActive(true);
            }
            else
            {
                if (null != m_pcOPPanel_LiangJian)
                {
                    m_pcOPPanel_LiangJian.gameObject.SetActive(false);
                }
                m_pcOPPanel_GangPaiBtn.gameObject.SetActive(false);
                GangImage.gameObject.SetActive(false);
            }
            //吃按钮
            if (0 < pcGameSeat.CurEatPaiTips.Count)
            {
                m_pcOPPanel_EatBtn.gameObject.SetActive(true);
                EatImage.gameObject.SetActive(true);
            }
            else
            {
                m_pcOPPanel_EatBtn.gameObject.SetActive(false);
                EatImage.gameObject.SetActive(false);
            }

            //碰按钮
            if (0 < pcGameSeat.CurPengPaiTips.Count)
            {
                m_pcOPPanel_PengPaiBtn.gameObject.SetActive(true);
                PengImage.gameObject.SetActive(true);
            }
            else
            {
                m_pcOPPanel_PengPaiBtn.gameObject.SetActive(false);
                PengImage.gameObject.SetActive(false);
            }

            //听牌按钮
            if (EProductID.eProductID_hbmj == Framework_Entry.ProductID &&
                pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID
                && false == SelfGameSeat.IfTingPai
                && SelfGameSeat.CurTingPaiList.Count > 0
                && 9 == CurGameRoom.GamePlayWayID)
            {
                m_pcAddOPPanel_TingPaiBtn.gameObject.SetActive(true);
                TingPaiImage.gameObject.SetActive(true);
            }
            else
            {
                m_pcAddOPPanel_TingPaiBtn.gameObject.SetActive(false);
                TingPaiImage.gameObject.SetActive(false);
            }

            //隐藏没用到的节点
            for (int i = n32TheMJBeginIdx; i <= 4; ++i)
            {
                string strName = "MJBtn" + i;
                Transform trans = pcMJPanel.Find(strName);
                if (null != trans)
                {
                    trans.gameObject.SetActive(false);
                }
            }

        }

        /// <summary>
        /// 获得自己游戏座位的Transform对象
        /// </summary>
        /// <param name="un32ServerGameSeatID"></param>
        /// <returns></returns>
        private Transform GetLocalGameSeatTransByServerGameSeatID(uint un32ServerGameSeatID)
        {
            // Falls back to seat 1 as the self seat when no self user exists, so the mapping below
            // still has a reference seat.
            uint un32SelfGameSeatID = 1;
            if (null != SelfGameUser)
            {
                un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;
            }
            if (null == CurGameRoom)
            {
                return null;
            }
            // Converts the server seat into a local seat through
            // Function_TotalMJ.GetRelativeGameSeatID, using the room's player count and the self
            // seat. A result of 0 is treated as no seat, and the method returns null.
            uint un32LocalGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, un32SelfGameSeatID, un32ServerGameSeatID);
            if (0 == un32LocalGameSeatID)
            {
                return null;
            }
            return GetLocalGameSeatTransByLocalGameSeatID(un32LocalGameSeatID);
        }
        /// <summary>
        /// 通过本地游戏座位ID获得游戏座位节点
        /// </summary>
        /// <param name="un32LocalGameSeatID"></param>
        /// <returns></returns>
        private Transform GetLocalGameSeatTransByLocalGameSeatID(uint un32LocalGameSeatID)
        {
            // Accepts local seat IDs 1 to 4 only; since the parameter is unsigned, the first test
            // matches only 0. A key in range but missing from TotalMJ_GameSeatTraDic makes the
            // indexer throw KeyNotFoundException.
            if (0 >= un32LocalGameSeatID || 4 < un32LocalGameSeatID)
            {
                return null;
            }
            return TotalMJ_GameSeatTraDic[un32LocalGameSeatID].transform;
        }

        /// <summary>
        /// 生成2D麻将
        /// </summary>
        /// <param name="bCardID"></param>
        /// <param name="un32GameSeatID"></param>
        /// <param name="un32Dir"></param>
        /// <returns></returns>
        private GameObject Create2DMJ(byte bCardID, uint un32GameSeatID, uint un32Dir)
        {
            GameObject pcMJPrv = null;
            GameObject pcMJ = null;
            string strMJName;
            // Only seat 1 gets a tile; any other seat ID returns null. The prefab name appends the
            // direction, for example direction 2 loads "TotalMJ_2DMJ_1_2" from the "TotalMJ"
            // bundle.
            if (1 == un32GameSeatID)
            {
                strMJName = "TotalMJ_2DMJ_1_" + un32Dir;
                pcMJPrv = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", strMJName);
                if (null != pcMJPrv)
                {
                    pcMJ = GameObject.Instantiate(pcMJPrv);
                    // Resets the instance's rotation to identity, then sets the Card child's
                    // sprite from the shared sprite dictionary keyed by card ID.
                    pcMJ.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    pcMJ.transform.Find("Card").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[bCardID];
                }
            }

            return pcMJ;
        }

        /// <summary>
        /// 准备开始下一局继续等待点击
        /// </summary>
        private void OnClick_ContinueWaitQuickBeginGameBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // Gives the matching wait another 30 seconds; CheckHandleWaitQuickBeginGamePanel
            // counts this value down.
            m_fWaitQuickBeginGameTimer = 30;
        }
        /// <summary>
        /// 不继续等待开局了
        /// </summary>
        private void OnClick_CancelWaitQuickBeginGameBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            // The cancel request and the switch back to the plaza user state both happen only when
            // the plaza logic instance exists; otherwise the click only plays the sound.
            if (null != GamePlaza.Logic.GamePlaza_MainLogic.Instance)
            {
                GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskCancelWaitQuickBeginGame();
                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
            }
        }
        /// <summary>
        /// 到大厅界面去
        /// </summary>
        private void OnClick_ErrorConfirm()
        {
            TryPlaySound("GamePlaza", "sound_click");
            if (null != TotalMJ_MainLogic.Instance)
            {
                // Leaves the game through the main logic; nothing happens beyond the click sound
                // when that instance is null.
                TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
            }
        }

        /// <summary>
        /// 处理等待匹配中的界面表现
        /// </summary>
        private void CheckHandleWaitQuickBeginGamePanel()
        {
            if (null == SelfGameUser)
            {
                return;
            }
            // Once a room exists, the wait panel is always hidden. In a gold room, if this panel
            // last saw the Matching state and the seat state is below ePlayed, a single ready
            // request is sent; switching tempUserState to Competiting keeps it from being sent
            // again on later frames.
            if (null != Common_MainLogic.CurGameRoom)
            {
                if(CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold)
                {
                    if(tempUserState==EUserState.eUserState_Matching && SelfGameSeat.GameSeatState<EGameSeatState_TotalMJ.ePlayed)
                    {
                        TotalMJ_MainLogic.Instance.OnUIAsk_ReadyForPlay();
                        tempUserState = EUserState.eUserState_Competiting;
                    }
                }
                m_pcWaitQuickBeginGamePanel.gameObject.SetActive(false);
                return;
            }
            // With no room, the panel shows only while the self user is matching; any other state
            // hides it.
            if (EUserState.eUserState_Matching != SelfGameUser.GameUserState)
            {
                m_pcWaitQuickBeginGamePanel.gameObject.SetActive(false);
                return;
            }
            // Records that matching was seen, which is what later arms the one-time ready request
            // once a room appears.
            tempUserState = EUserState.eUserState_Matching;
            m_pcWaitQuickBeginGamePanel.gameObject.SetActive(true);
            if (m_pcChangeTableBtn.gameObject.activeInHierarchy)
            {
                m_pcChangeTableBtn.gameObject.SetActive(false);
            }
            // Counts down by frame time and stores whole seconds for display; for example 12.7
            // remaining stores 12.
            m_fWaitQuickBeginGameTimer -= Time.deltaTime;
            un32Timer = (uint)m_fWaitQuickBeginGameTimer;
            MyImage.gameObject.SetActive(true);
            // While time remains, MyImage stays visible and the method returns; once the timer
            // reaches 0 or less, MyImage is hidden until the continue button resets the timer.
            if (0 < m_fWaitQuickBeginGameTimer)
            {
                return;
            }
            MyImage.gameObject.SetActive(false);
        }

        private int TryPlayGameUserSound(byte bSex, string pszModelName, string pszSoundName)
        {
            // The folder prefix is joined directly to the sound name with no separator. Sex 1
            // selects the male voice and every other value the female voice.
            string strSexFloder = "woman";
            if (EProductID.eProductID_ty== Framework_Entry.ProductID)
            {
                // Under the ty product, LanguageEnabled set to 1 picks the "woman"/"man" folders;
                // any other value, including 0 from PlayerPrefs when the key is missing, picks the
                // "ptwoman"/"ptman" folders.
                if (PlayerPrefs.GetInt("LanguageEnabled") == 1)
                {//粤语
                    strSexFloder = "woman";
                    if (1 == bSex)
                    {
                        strSexFloder = "man";
                    }
                }
                else
                {//普通话
                    strSexFloder = "ptwoman";
                    if (1 == bSex)
                    {
                        strSexFloder = "ptman";
                    }
                }
            }
            else
            {
                if (1 == bSex)
                {
                    strSexFloder = "man";
                }
            }
            string strSoundName = strSexFloder + pszSoundName;
            // Returns whatever TryPlaySound returns, which is always 0.
            return TryPlaySound(pszModelName, strSoundName);
        }
        private int TryPlaySound(string pszModelName, string pszSoundName)
        {
            // The return value carries no result of the play call; callers always get 0.
            Common_AudioMgr.Instance.PlayClipByGame(pszModelName, pszSoundName);
            return 0;
        }

        /// <summary>
        /// 执行查听牌数据
        /// </summary>
        private void CheckShowTingPaiDetaiInfo(bool bIfShowPanel)
        {
            // With no list at all, the panel is hidden and nothing else runs. An empty list also
            // hides the panel, but still goes on to resize it and hide all 28 tile nodes below.
            if (null == m_pcDetailHuPaiInfoList)
            {
                m_pcTingPaiDetailPanel.gameObject.SetActive(false);
                return;
            }

            if (0 >= m_pcDetailHuPaiInfoList.Count)
            {
                m_pcTingPaiDetailPanel.gameObject.SetActive(false);
            }
            else
            {
                // For a non-empty list, visibility follows the caller's flag, while the layout and
                // contents below are refreshed either way.
                m_pcTingPaiDetailPanel.gameObject.SetActive(bIfShowPanel);
            }

            ScrollRect cScrollRect = m_pcTingPaiDetailPanel.Find("ScrolRect").GetComponent<ScrollRect>();
            RectTransform rct_TingPaiDetailPanel = m_pcTingPaiDetailPanel.GetComponent<RectTransform>();
            RectTransform rct_ScroRect = m_pcTingPaiDetailPanel.Find("ScrolRect").GetComponent<RectTransform>();
            RectTransform rct_ScroRectMask = m_pcTingPaiDetailPanel.Find("ScrolRect/Mask").GetComponent<RectTransform>();
            RectTransform rct_ScroRectImage = cScrollRect.transform.Find("Mask/Image").GetComponent<RectTransform>();

            Text text = m_pcTingPaiDetailPanel.Find("Conut").GetComponent<Text>();
            Text MoreText = m_pcTingPaiDetailPanel.Find("Text (1)/Text").GetComponent<Text>();
            Vector2 vT2 = Vector2.zero;
            Vector3 vP3 = Vector3.zero;
            // Resets the scroll content to the origin so each refresh starts scrolled back to the
            // first tile.
            rct_ScroRectImage.localPosition = vP3;
            vP3.y = m_pcTingPaiDetailPanel.localPosition.y;
            text.text = m_pcDetailHuPaiInfoList.Count.ToString();
            if (EProductID.eProductID_hbmj == Framework_Entry.ProductID)
            {
                Transform MoreHu = m_pcTingPaiDetailPanel.Find("MoreHu");
                // The hbmj layout uses 160 units per tile in the content and turns on horizontal
                // scrolling from 2 tiles. For example, 3 tiles give a 480-wide content; more than
                // 2 also widens the panel to 490 and shows the "more" hints.
                if (m_pcDetailHuPaiInfoList.Count >= 2)
                {
                    if (m_pcDetailHuPaiInfoList.Count > 2) 
                    {
                        vT2.x = 490; vT2.y = 240;
                        rct_TingPaiDetailPanel.sizeDelta = vT2;
                        MoreText.gameObject.SetActive(true);
                        MoreHu.gameObject.SetActive(true);
                    }
                    else
                    {
                        vT2.x = 465; vT2.y = 240;
                        rct_TingPaiDetailPanel.sizeDelta = vT2;
                        MoreText.gameObject.SetActive(false);
                        MoreHu.gameObject.SetActive(false);
                    }
                    vT2.x = 325; vT2.y = 215;
                    rct_ScroRect.sizeDelta = vT2;
                    vT2.x = 320; vT2.y = 210;
                    rct_ScroRectMask.sizeDelta = vT2;
                    vT2.x = 160 * m_pcDetailHuPaiInfoList.Count; vT2.y = 215;
                    rct_ScroRectImage.sizeDelta = vT2;
                    cScrollRect.horizontal = true;
                }
                else
                {
                    // Zero or one tile: a narrow fixed panel whose content is exactly one tile
                    // wide, with horizontal scrolling off.
                    vT2.x = 310; vT2.y = 240;
                    rct_TingPaiDetailPanel.sizeDelta = vT2;
                    vT2.x = 170; vT2.y = 215;
                    rct_ScroRect.sizeDelta = vT2;
                    vT2.x = 160; vT2.y = 210;
                    rct_ScroRectMask.sizeDelta = vT2;
                    vT2.x = 160; vT2.y = 215;
                    rct_ScroRectImage.sizeDelta = vT2;
                    cScrollRect.horizontal = false;
                    MoreText.gameObject.SetActive(false);
                    MoreHu.gameObject.SetActive(false);
                }
            }
            else
            {
                // Other products use 310 units per tile; for example 4 tiles give 1240. A count of
                // 0 matches neither branch and leaves the earlier sizes unchanged.
                if (m_pcDetailHuPaiInfoList.Count == 1)
                {
                    vT2.x = 310; vT2.y = 235;
                    rct_ScroRectImage.sizeDelta = vT2;
                    cScrollRect.horizontal = false;
                    MoreText.gameObject.SetActive(false);
                }
                if (m_pcDetailHuPaiInfoList.Count > 1)
                {
                    vT2.x = 310 * m_pcDetailHuPaiInfoList.Count; vT2.y = 235;
                    rct_ScroRectImage.sizeDelta = vT2;
                    cScrollRect.horizontal = true;
                    MoreText.gameObject.SetActive(true);
                }
            }
            for (int i = 0; i < m_pcDetailHuPaiInfoList.Count; i++)
            {
                if (EProductID.eProductID_hbmj == Framework_Entry.ProductID)
                {
                    // Tile nodes are named MJ1, MJ2 and so on, so list index i fills node MJ(i+1).
                    Transform pcMJNodeTrans = cScrollRect.transform.Find("Mask/Image/" + "MJ" + (i + 1));
                    Text Bstx = pcMJNodeTrans.Find("BeiShu").GetComponent<Text>();
                    Text Cstx = pcMJNodeTrans.Find("ZhangShu/Text").GetComponent<Text>();
                    if (null != pcMJNodeTrans)
                    {
                        pcMJNodeTrans.gameObject.SetActive(true);
                        byte TingCardID = m_pcDetailHuPaiInfoList[i].sTarMJPaiInfo.bRealCardID;
                        // A card ID of 0 skips filling, but only after the node was activated, so
                        // its image and texts keep whatever they showed before.
                        if (0 == TingCardID)
                        {
                            continue;
                        }
                        Sprite CardSprite = TotalMJ_MJPai.s_pcMJSpriteDic[TingCardID];
                        pcMJNodeTrans.transform.Find("Card").GetComponent<Image>().sprite = CardSprite;
                        // Shows the remaining count of that tile from SurplusMJNun, and the
                        // multiplier with the "倍" suffix.
                        Cstx.text = SurplusMJNun(TingCardID).ToString();
                        Bstx.text = m_pcDetailHuPaiInfoList[i].n32FenShu.ToString() + "倍";
                        // All five win-type badges are hidden first so badges from an earlier
                        // refresh do not remain. They are re-enabled only in play way 9, one per
                        // flag, and both seven-pairs flags share badge 5.
                        pcMJNodeTrans.Find("HuTypeImge_1").gameObject.SetActive(false);
                        pcMJNodeTrans.Find("HuTypeImge_2").gameObject.SetActive(false); 
                        pcMJNodeTrans.Find("HuTypeImge_3").gameObject.SetActive(false); 
                        pcMJNodeTrans.Find("HuTypeImge_4").gameObject.SetActive(false); 
                        pcMJNodeTrans.Find("HuTypeImge_5").gameObject.SetActive(false);
                        if (CurGameRoom.GamePlayWayID == 9)
                        {
                            if (m_pcDetailHuPaiInfoList[i].bIfBianHu)
                            {
                                pcMJNodeTrans.Find("HuTypeImge_1").gameObject.SetActive(true);//偏操
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfDanDiao)
                            {
                                pcMJNodeTrans.Find("HuTypeImge_2").gameObject.SetActive(true);//单钓
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfJiaHu)
                            {
                                pcMJNodeTrans.Find("HuTypeImge_3").gameObject.SetActive(true);//夹胡
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfDaDuiZhi)
                            {
                                pcMJNodeTrans.Find("HuTypeImge_4").gameObject.SetActive(true);//对对
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfLongQiDui || m_pcDetailHuPaiInfoList[i].bIfQiaoQiDui)
                            {
                                pcMJNodeTrans.Find("HuTypeImge_5").gameObject.SetActive(true);//七对
                            }
                        }
                    }
                }
                // Layout for these two products: the card sits under MJBG/Card, the count text is
                // ZhangShu itself, and the multiplier has no suffix.
                if (EProductID.eProductID_DDZDragon == Framework_Entry.ProductID || EProductID.eProductID_ty == Framework_Entry.ProductID)
                {
                    Transform pcMJNodeTrans = cScrollRect.transform.Find("Mask/Image/" + "MJ" + (i + 1));
                    Text Bstx = pcMJNodeTrans.Find("BeiShu").GetComponent<Text>();
                    Text Cstx = pcMJNodeTrans.Find("ZhangShu").GetComponent<Text>();
                    if (null != pcMJNodeTrans)
                    {
                        pcMJNodeTrans.gameObject.SetActive(true);
                        byte TingCardID = m_pcDetailHuPaiInfoList[i].sTarMJPaiInfo.bRealCardID;
                        Sprite CardSprite = TotalMJ_MJPai.s_pcMJSpriteDic[TingCardID];
                        pcMJNodeTrans.transform.Find("MJBG/Card").GetComponent<Image>().sprite = CardSprite;
                        Bstx.text = m_pcDetailHuPaiInfoList[i].n32FenShu.ToString();
                        Cstx.text = SurplusMJNun(TingCardID).ToString();
                    }
                }
            }
            // Hides nodes MJ(Count+1) through MJ28. This assumes the hierarchy holds MJ1 to MJ28
            // and the list has no more than 28 entries.
            for (int i = m_pcDetailHuPaiInfoList.Count; i < 28; i++)
            {
                cScrollRect.transform.Find("Mask/Image/" + "MJ" + (i + 1)).gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// 通过聊天表情的序号获取精灵对象
        /// </summary>
        /// <param name="n32Idx"></param>
        /// <returns></returns>
        private Sprite GetExpressionSpriteByIdx(int n32Idx)
        {
            Sprite pcSprite = null;
            // The cache is built once, on first use, from the expression buttons and is never
            // rebuilt. Children without a Button are skipped, so positions count only button
            // children.
            if (null == m_pcExpressionList)
            {
                m_pcExpressionList = new List<Sprite>();
                Transform pcExpTrans = m_pcChatPanel.Find("ExpressionArea").Find("Image").Find("Image");
                for (int i = 0; i < pcExpTrans.childCount; ++i)
                {
                    Button pcBtn = pcExpTrans.GetChild(i).GetComponent<Button>();
                    if (null == pcBtn)
                    {
                        continue;
                    }
                    Sprite pcTmpSprite = pcBtn.transform.GetComponent<Image>().sprite;
                    m_pcExpressionList.Add(pcTmpSprite);
                }
            }
            // The index is 1-based: 1 returns the first cached sprite. 0, negative values or
            // values past the cache size return null.
            if (0 < n32Idx && m_pcExpressionList.Count >= n32Idx)
            {
                pcSprite = m_pcExpressionList[n32Idx - 1];
            }
            return pcSprite;
        }
        /// <summary>
        /// 解散房间投票倒计时
        /// </summary>
        private void CheckDismissVoteTimer()
        {
            if (null == CurGameRoom)
            {
                return;
            }
            // The countdown runs only while time remains and the vote panel is active. After it
            // reaches 0, every later call returns here and the text stays at "0".
            if (0 >= CurGameRoom.DismissVoteTimer)
            {
                return;
            }
            //如果解散、举报玩家投票面板没有显示
            if (!m_pcDismissVoteTipsPanel.gameObject.activeSelf)
            {
                return;
            }
            CurGameRoom.DismissVoteTimer -= Time.deltaTime;
            // Clamps at 0 so the display never goes negative. It shows whole seconds by
            // truncation, for example 4.6 shows "4".
            if (0 > CurGameRoom.DismissVoteTimer)
            {
                CurGameRoom.DismissVoteTimer = 0;
            }
            int n32Tmp = (int)CurGameRoom.DismissVoteTimer;
            m_pcDismissVoteTipsPanel.Find("TimerTxt").GetComponent<Text>().text = n32Tmp.ToString();
        }
    }
}
