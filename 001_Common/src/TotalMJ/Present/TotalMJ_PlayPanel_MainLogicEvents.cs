/*
 * Drives the seat, tile and round-end display of the mahjong table panel from events raised by
 * TotalMJ_MainLogic, and forwards tile-swap and tile-buy clicks back to it. Room and own-user data
 * are read through the CurGameRoom and SelfGameUser properties, both backed by
 * TotalMJ_MainLogic.Instance. Absolute seat IDs are converted by
 * Function_TotalMJ.GetRelativeGameSeatID into screen-relative IDs, which pick the "GameSeatFocus_"
 * node where effects and floating numbers are attached. Several steps run as coroutines: the
 * bankruptcy countdown, delayed voice lines, round-end panels and the rotating tip list, so their
 * effects land one or more seconds after the triggering event.
 */
using Framework;
using Common.Present;
using Common.Logic;
using GamePlaza.Present;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TotalMJ.Logic;
using DG.Tweening;

namespace TotalMJ.Present
{
    /// <summary>
    /// 扎地麻将游戏牌桌主界面.
    /// </summary>
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        #region 私有方法.


        /// <summary>
        /// 开始倒计时.
        /// </summary>
        /// <returns></returns>
        private IEnumerator startCountDown(int n32CountDown)
        {

            // The counter is decremented before the seats are processed, so a start value of 3
            // runs four one-second ticks that see 2, 1, 0 and -1, and then the loop exits.
            while (n32CountDown >= 0)
            {
                n32CountDown--;
               
                // The countdown stops as soon as the own user has gold again.
                if (SelfGameUser.Gold > 0)
                {
                    break;
                }
                // Indexes 0 to 3 stand for absolute seat IDs 1 to 4.
                for (int i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat pcGameSeat = null;
                    // Falls back to seat 1 when the own user is missing or not yet seated, so the
                    // relative-seat conversion always gets a nonzero own seat.
                    uint un32SelfGameSeatID = 1;
                    if (CurGameRoom != null)
                    {
                        pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                    }
                    if (SelfGameUser != null)
                    {
                        if (SelfGameUser.CurPosInfo.un32GameSeatID != 0)
                        {
                            un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;
                        }
                    }
                    // TotalMJ_GameSeatTraDic is keyed by absolute seat ID, so it must hold entries
                    // for IDs 1 to 4 or the indexer throws before the null-seat check below.
                    TotalMJ_GameSeatTra pcGameSeatTra = this.TotalMJ_GameSeatTraDic[(uint)( i + 1)];
                    if (pcGameSeat == null)
                    {
                        continue;
                    }
                    // A bankrupt seat gets its waiting and debt images refreshed, and then the
                    // scan ends for this tick, so seats with higher IDs are not refreshed in that
                    // second.
                    if (pcGameSeat.IfBankrupt == true)
                    {
                        pcGameSeatTra.SetWaitingImg(pcGameSeat.IfWaitPay, pcGameSeat.GameUser,n32CountDown);
                        pcGameSeatTra.SetDebtImg(pcGameSeat.IfBankrupt, pcGameSeat.GameUser);
                        break;
                    }

                    // Seats whose relative ID comes out as 0 are skipped.
                    if (Function_TotalMJ.GetRelativeGameSeatID(this.CurGameRoom.GameKindRule.un32PlayerNum, un32SelfGameSeatID, (uint)(i + 1)) != 0)
                    {
                        // This branch runs on the last two ticks, when the counter is 0 and then
                        // -1. The first pass marks the own seat bankrupt, so the second pass stops
                        // at the bankrupt check above.
                        if (n32CountDown <= 0)
                        {                            
                            // Only the own seat is forced into bankruptcy on timeout, and only
                            // when its gold is still zero or less.
                            if (pcGameSeat.GameUserID == SelfGameSeat.GameUserID && SelfGameUser.Gold <= 0)
                            {
                                SelfGameSeat.IfBankrupt =  true;
                                SelfGameSeat.IfWaitPay = false;
                                pcGameSeatTra.SetWaitingImg(false, SelfGameSeat.GameUser, n32CountDown);                               
                                pcGameSeatTra.SetDebtImg(true, SelfGameSeat.GameUser);
                                // Tells the main logic that the own user went bankrupt, then
                                // closes the quick-buy window if it is open, since buying is no
                                // longer useful.
                                TotalMJ_MainLogic.Instance.OnUIAsk_AskBankrup();
                                if (Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_QuickBuy) != null &&
                                    Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_QuickBuy).m_eStatus == EWindowStatus.eWindowStatus_Opened)
                                {
                                    Common_UIMgr.Instance.CloseWindow(EWindowType.ECommon_Common_QuickBuy);
                                }
                                // The timeout branch stops the seat scan once the own seat has
                                // been handled.
                                break;
                            }
                        }
                        else
                        {
                            // While time remains, each occupied seat's waiting or debt indicator
                            // is refreshed with the current count.
                            if (pcGameSeat != null)
                            {
                                if (pcGameSeat.GameUser != null)
                                {
                                    // The waiting image, with the remaining seconds, is shown only
                                    // for a seat that is waiting to pay, not bankrupt and owes a
                                    // positive amount. Any other non-bankrupt seat has its debt
                                    // image hidden.
                                    if (pcGameSeat.IfWaitPay == true && pcGameSeat.IfBankrupt == false && pcGameSeat.n64DebtGoldNum > 0)
                                    {
                                        pcGameSeatTra.SetWaitingImg(true, pcGameSeat.GameUser, n32CountDown);
                                    }
                                    else if (pcGameSeat.IfBankrupt == false)
                                    {
                                        pcGameSeatTra.SetDebtImg(false, pcGameSeat.GameUser);
                                    }                                                              
                                }                                                         
                            }
                        }                     
                    }                  
                }
                // One tick per real second. Destroying or disabling the panel stops the coroutine.
                yield return new WaitForSeconds(1);
            }
        }
        #endregion


        #region TotalMJ_MainLogic事件处理函数
        /// <summary>
        /// 玩家账户变更通知..
        /// </summary>
        /// <param name="un32GameSeatID">玩家游戏位置</param>
        /// <param name="n64AccountChange">游戏币账户变化量</param>
        private void OnMJEvent_GameUserAccountChange(uint un32GameSeatID, long n64AccountChange)
        {
            // Changes for seats that map to relative ID 0 are ignored.
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(this.CurGameRoom.GameKindRule.un32PlayerNum, this.SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            if (un32RelativeGameSeatID == 0)
            {
                return;
            }

            // Any account change clears the own seat's bankrupt and waiting flags once the own
            // gold is positive, whichever seat the change belongs to.
            if (this.SelfGameUser.Gold > 0 && this.SelfGameSeat != null)
            {
                this.SelfGameSeat.IfBankrupt = false;
                this.SelfGameSeat.IfWaitPay = false;
            }
            // The floating number is parented under the focus node of the changed seat, found by
            // its relative ID.
            Transform tra = this.transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);

            //round info
            if (Framework_Entry.ProductID == EProductID.ECompany_CQMJ_Fenvozo && this.CurGameRoom.CurGameRoomState > EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay && this.CurGameRoom.CurGameRoomState < EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd)
            {
                // Floating gain or loss numbers appear only for this product and only in room
                // states strictly between preparing-to-play and round end.
                GameObject IncreasePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_FloatPanelPlus_MivoZo");
                GameObject DecreasePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_FloatPanelReduce_MivoZo");

                // A negative change keeps its own minus sign from ToString. A change of zero shows
                // nothing.
                if (0 > n64AccountChange && null != DecreasePrefab)
                {
                    GameObject go = GameObject.Instantiate(DecreasePrefab);
                    go.transform.SetParent(tra);
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    go.transform.Find("Content").GetComponent<Text>().text = n64AccountChange.ToString();
                    // The label waits 0.5 s, then rises 1200 local units over 3 s. The destroy
                    // delay of 3.5 s equals delay plus duration, so the object is removed right as
                    // the tween ends.
                    go.transform.DOLocalMoveY(go.transform.localPosition.y + 1200, 3f).SetDelay(0.5f);
                    GameObject.Destroy(go, 3.5f);
                }

                // Positive changes are shown with a leading "+", for example 500 becomes "+500".
                if (0 < n64AccountChange && null != IncreasePrefab)
                {
                    GameObject go = GameObject.Instantiate(IncreasePrefab);
                    go.transform.SetParent(tra);
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);

                    go.transform.Find("Content").GetComponent<Text>().text = "+" + n64AccountChange.ToString();
                    go.transform.DOLocalMoveY(go.transform.localPosition.y + 1200, 3f).SetDelay(0.5f);
                    GameObject.Destroy(go, 3.5f);
                }
            }
        }
        /// <summary>
        /// 听牌列表
        /// </summary>
        /// <param name="pcGameSeat">玩家游戏位置</param>
        private void OnMJEvent_TingPaiList(TotalMJ_GameSeat pcGameSeat)
        {
            // Operation tips are shown only for the own seat, while it has not yet declared ting
            // and has at least one ting candidate.
            if (pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID && SelfGameSeat.IfTingPai == false &&
                SelfGameSeat.CurTingPaiList.Count > 0)
            {
                CheckShowOperationTips(pcGameSeat);                                
            }
            //勾选亮倒麻将按钮
            if (8 == CurGameRoom.GamePlayWayID && pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID && SelfGameSeat.IfShowHandMJPai == false &&
                  SelfGameSeat.CurTingPaiList.Count > 0)
            {
                // In play way 8, the liang-dao button is shown to the own seat while its hand is
                // not yet revealed and it has ting candidates.
                m_pcLiangDaoBtn.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 玩家听牌标记
        /// </summary>
        /// <param name="un32GameSeatID">玩家游戏位置</param>
        private void OnMJEvent_TingPaiFlag(uint un32GameSeatID)
        {

            // An unknown seat ID ends the handler without any UI change.
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);

            Transform pTraGameSeatFocus = this.transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);

            // For the own seat, the ting button is shown, the ting image is hidden and
            // IfOnClickTingBtn is set.
            if (this.SelfGameSeat != null && pcGameSeat.GameSeatID == this.SelfGameSeat.GameSeatID)
            {
                m_pcAddOPPanel_TingPaiBtn.gameObject.SetActive(true);
                TingPaiImage.gameObject.SetActive(false);

                SelfGameSeat.IfOnClickTingBtn = true; 
            }
            if (Framework_Entry.ProductID == EProductID.ECompany_CQMJ_Fenvozo)
            {
                GameObject TingEFKPrefab = null;

                // The ting effect is attached to the seat's focus node and destroyed after one
                // second.
                TingEFKPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Ting(New)");

                if (null != TingEFKPrefab)
                {

                    var TingEFKGo = GameObject.Instantiate(TingEFKPrefab);
                    TingEFKGo.transform.SetParent(pTraGameSeatFocus);
                    TingEFKGo.transform.localPosition = Vector3.zero;
                    TingEFKGo.transform.localScale = Vector3.one;
                    TingEFKGo.transform.localRotation = Quaternion.Euler(Vector3.zero);

                    GameObject.Destroy(TingEFKGo, 1f);
                }
            }
            //播报玩家说听牌
            int TingPaipropabilit = UnityEngine.Random.Range(0, 10);           
                 // Random.Range(0, 10) yields 0 to 9. Values 0 to 2 pick "_Ting0", 4 picks
                 // "_Ting1", 6 picks "_Ting2", and 3, 5 and 7 to 9 pick "_Ting3". The voice plays
                 // only for this product, although the number is drawn for every product.
                 if (Framework_Entry.ProductID == EProductID.ECompany_CQMJ_Fenvozo)
                {
                    if (TingPaipropabilit < 3)
                    {
                        StartCoroutine(TryPlayGameUserSoundTingPai(un32GameSeatID, "_Ting0"));
                    }
                    else if (TingPaipropabilit > 3 && TingPaipropabilit < 5)
                    {
                        StartCoroutine(TryPlayGameUserSoundTingPai(un32GameSeatID, "_Ting1"));
                    }
                    else if (TingPaipropabilit > 5 && TingPaipropabilit < 7)
                    {
                        StartCoroutine(TryPlayGameUserSoundTingPai(un32GameSeatID, "_Ting2"));
                    }
                    else
                    {
                        StartCoroutine(TryPlayGameUserSoundTingPai(un32GameSeatID, "_Ting3"));
                    }
                }
          
           // The seat's UI elements are refreshed after every ting flag, whichever product is
           // running.
           ResetUIElement_GameSeat(un32GameSeatID);

        }

        /// <summary>
        /// 播报玩家听牌
        /// </summary>
        /// <param name="un32GameSeatID"></param>
        /// <param name="SoundName"></param>
        /// <returns></returns>
        private IEnumerator TryPlayGameUserSoundTingPai(uint un32GameSeatID, string SoundName)
        {
            // The seat is looked up before the one-second wait, and the sound uses that seat's
            // user sex when the wait ends.
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);

            yield return new WaitForSeconds(1);
            TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", SoundName);
        }



        /// <summary>
        /// 请求玩家救济金信息 赠送玩家的破产信息
        /// </summary>
        /// <param name="m_JiuJiJInBaseInfo">救济金信息</param>
        private void OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo(JiuJiJInBaseInfo m_JiuJiJInBaseInfo)
        {
            // An IsGot value of 1 means nothing is opened.
            if (m_JiuJiJInBaseInfo.IsGot == 1)
            {
                return;
            }
            else
            {
                // Passes the count of grants already taken today plus one, for example 0 taken
                // gives 1.
                GamePlaza_Function.OpenJiujijinPanel(m_JiuJiJInBaseInfo.un32ToDayGotTimes + 1);
            }

        }



        /// <summary>
        /// 游戏服务器断开，返回大厅前触发清理UI表现
        /// </summary>
        private void OnGamePlazaEvent_NotifyConnectClose()
        {

        }


        /// <summary>
        /// 游戏牌桌初始化
        /// </summary>
        private void OnMJEvent_InitScene()
        {
            // Each table initialization resets the quick-begin wait timer to 30.
            m_fWaitQuickBeginGameTimer = 30;
        }


        private void OnGameEvent_NotifyActiveFriendsLis(List<GamePlazaFriendInfo> GamePlazaFriendInfoList)
        {
            // The list is kept in m_pcGamePlazaFriendInfoList for AddOnLinreFriend to read.
            m_pcGamePlazaFriendInfoList = GamePlazaFriendInfoList;

            if (GamePlazaFriendInfoList.Count == 0)
            {

                // GameObject.Find only finds active objects, so the "OnLinrePanel" path must be
                // active in the scene for this call to succeed. An empty list shows the
                // placeholder text.
                GameObject.Find("OnLinrePanel/Background/Text").SetActive(true);
            }
            else
            {
                GameObject.Find("OnLinrePanel/Background/Text").SetActive(false);

                StartCoroutine(AddOnLinreFriend());

            }

        }


        /// <summary>
        /// 游戏局结束显示
        /// </summary>
        private void OnMJEvent_GameRoomEndInfo()
        {
            // Round-end display runs as a coroutine so it can wait before showing panels.
            StartCoroutine(OnMJEvent_GameRoundEndInfo());
        }

        /// <summary>
        /// 当局结束显示
        /// </summary>
        private IEnumerator OnMJEvent_GameRoundEndInfo()
        {
            // For this product, a round with no hu records waits 2.1 s. Every other case waits 0.5
            // s.
            if (Framework_Entry.ProductID == EProductID.ECompany_CQMJ_Fenvozo && CurGameRoom.HuPaiRecordList.Count == 0)
            {
                yield return new WaitForSeconds(2.1f);
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }
            // The room is captured now, so the button listener and the coroutine below use the
            // room as it was when the round ended.
            TotalMJ_GameRoom pcGameRoom = CurGameRoom;
            //金币场 只显示返回大厅按钮 没有当局结束界面时直接回到大厅
            if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold && Application.identifier == "com.tencent.tmgp.dalnotix")
                {
                    // In gold rooms of one specific application identifier, only the
                    // return-to-hall button is left. With no round-end panel, the user state is
                    // set to the plaza and the room is exited directly.
                    if (m_pcGameRoundEndPanel != null)
                    {
                        m_pcGameRoundEndPanel.transform.Find("ClostBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                        m_pcGameRoundEndPanel.transform.Find("Btn/NextGameRoundBtn").gameObject.SetActive(false);
                        m_pcGameRoundEndPanel.transform.Find("Btn/ZongZhanJiBtn").gameObject.SetActive(false);
                        m_pcGameRoundEndPanel.transform.Find("Btn/ReturnHallBtn").gameObject.SetActive(true);
                    }
                    else
                    {
                        Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                        TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                    }
                }
                else if (m_pcGameRoundEndPanel != null)
                {
                    // In any other case with an open round-end panel, the next-round button is
                    // hidden and the total-record button opens the summary panel when clicked.
                    m_pcGameRoundEndPanel.transform.Find("ClostBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                    m_pcGameRoundEndPanel.transform.Find("Btn/NextGameRoundBtn").gameObject.SetActive(false);
                    m_pcGameRoundEndPanel.transform.Find("Btn/ZongZhanJiBtn").gameObject.SetActive(true);
                    m_pcGameRoundEndPanel.transform.Find("Btn/ZongZhanJiBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {

                        StartCoroutine(IE_OnMELNOLIAEvent_LumpSumPanel(pcGameRoom));
                    }
                    );
                }
                else
                {
                    // With no round-end panel, the summary panel is shown directly.
                    StartCoroutine(IE_OnMELNOLIAEvent_LumpSumPanel(pcGameRoom));
                }
          
        }

        private IEnumerator IE_OnMELNOLIAEvent_LumpSumPanel(TotalMJ_GameRoom pcGameRoom)
        {
            // Waits 0.5 s before building the summary panel.
            yield return new WaitForSeconds(0.5f);
            // Each product builds its own summary panel only once, because the field null checks
            // keep a single instance. This variant also needs the captured room to be non-null.
            if (pcGameRoom != null && Framework_Entry.ProductID == EProductID.ECompany_CQMJ_Fenvozo && null == m_pcLumpSumPanel_MivoZo)
            {
                //加载总战绩prefab.
                GameObject pcGameRoomEndPanelPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "Common_LumpSumPanel");
                if (null == pcGameRoomEndPanelPrefab)
                {
                    Debug.LogWarning("MELNOLIA_MainUI.CheckShowGameHallPanel() can not find MELNOLIA_GameRoundEndPanel.");
                    yield return 0.5f;
                }

                //创建一个prefab.
                GameObject pcGameRoomEndPanelPrefabObj = (Transform.Instantiate(pcGameRoomEndPanelPrefab)) as GameObject;
                pcGameRoomEndPanelPrefabObj.transform.SetParent(transform);
                pcGameRoomEndPanelPrefabObj.transform.localScale = Vector3.one;
                pcGameRoomEndPanelPrefabObj.transform.localPosition = Vector3.zero;
                RectTransform gRect = pcGameRoomEndPanelPrefabObj.GetComponent<RectTransform>();
                // Zero offsets make the panel's RectTransform fill its parent when its anchors are
                // set to stretch.
                gRect.offsetMax = new Vector2(0, 0);
                gRect.offsetMin = new Vector2(0, 0);
                pcGameRoomEndPanelPrefabObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                // This panel gets the captured room and the own user's month-card flag.
                m_pcLumpSumPanel_MivoZo = pcGameRoomEndPanelPrefabObj.AddComponent<TotalMJ_LumpSumPanel_MivoZo>();
                m_pcLumpSumPanel_MivoZo.IfBuyMonthCard = this.SelfGameUser.IfBuyMonthCard;
                m_pcLumpSumPanel_MivoZo.CurGameRoom = pcGameRoom;
            }
            // The other two variants are given the room read from CurGameRoom at this moment, not
            // the captured one.
            if (Framework_Entry.ProductID == EProductID.ECompany_ZDMJ_Fenvozo && null == m_pcLumpSumPanel_CQMJ)
            {
                //加载总战绩prefab.
                GameObject pcGameRoomEndPanelPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_LumpSumPanel");
                if (null == pcGameRoomEndPanelPrefab)
                {
                    Debug.LogWarning("MELNOLIA_MainUI.CheckShowGameHallPanel() can not find MELNOLIA_GameRoundEndPanel.");
                    yield return 0.5f;
                }

                //创建一个prefab.
                GameObject pcGameRoomEndPanelPrefabObj = (Transform.Instantiate(pcGameRoomEndPanelPrefab)) as GameObject;
                pcGameRoomEndPanelPrefabObj.transform.SetParent(transform);
                pcGameRoomEndPanelPrefabObj.transform.localScale = Vector3.one;
                pcGameRoomEndPanelPrefabObj.transform.localPosition = Vector3.zero;
                pcGameRoomEndPanelPrefabObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                RectTransform gRect = pcGameRoomEndPanelPrefabObj.GetComponent<RectTransform>();
                gRect.offsetMax = new Vector2(0, 0);
                gRect.offsetMin = new Vector2(0, 0);
                m_pcLumpSumPanel_CQMJ = pcGameRoomEndPanelPrefabObj.AddComponent<TotalMJ_LumpSumPanel_CQMJ>();
                m_pcLumpSumPanel_CQMJ.CurGameRoom = this.CurGameRoom;
            }

            // The PDK product uses the same TotalMJ prefab with the base TotalMJ_LumpSumPanel
            // component.
            if (Framework_Entry.ProductID == EProductID.ECompany_PDK_Fenvozo && null == m_pcLumpSumPanel)
            {
                //加载总战绩prefab.
                GameObject pcGameRoomEndPanelPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_LumpSumPanel");
                if (null == pcGameRoomEndPanelPrefab)
                {
                    Debug.LogWarning("MELNOLIA_MainUI.CheckShowGameHallPanel() can not find MELNOLIA_GameRoundEndPanel.");
                    yield return 0.5f;
                }

                //创建一个prefab.
                GameObject pcGameRoomEndPanelPrefabObj = (Transform.Instantiate(pcGameRoomEndPanelPrefab)) as GameObject;
                pcGameRoomEndPanelPrefabObj.transform.SetParent(transform);
                pcGameRoomEndPanelPrefabObj.transform.localScale = Vector3.one;
                pcGameRoomEndPanelPrefabObj.transform.localPosition = Vector3.zero;
                pcGameRoomEndPanelPrefabObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                RectTransform gRect = pcGameRoomEndPanelPrefabObj.GetComponent<RectTransform>();
                gRect.offsetMax = new Vector2(0, 0);
                gRect.offsetMin = new Vector2(0, 0);
                m_pcLumpSumPanel = pcGameRoomEndPanelPrefabObj.AddComponent<TotalMJ_LumpSumPanel>();
                m_pcLumpSumPanel.CurGameRoom = this.CurGameRoom;
            }
        }


        /// <summary>
        /// 牌桌麻将数量
        /// </summary>
        private void OnMJEvent_TableMJNum(uint TableMJNum)
        {          
                // The tile counter is made visible on every update.
                m_pcMJCount.gameObject.SetActive(true);
           
            // Three-digit counts use font size 31 and smaller counts use 40, so values above 99
            // fit the label.
            if (TableMJNum > 99)
            {
                m_pcMJCount.Find("Text").GetComponent<Text>().fontSize = 31;
            }
            else
            {
                m_pcMJCount.Find("Text").GetComponent<Text>().fontSize = 40;
            }
            m_pcMJCount.Find("Text").GetComponent<Text>().text = TableMJNum.ToString();
            // The count is also stored in TableMJCount.
            TableMJCount = (int)TableMJNum;

        }
        #endregion

        #region 本地属性.
        /// <summary>
        /// 游戏房间.
        /// </summary>
        public TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                // The room is read from the main logic on every access, and is null when no main
                // logic instance exists.
                if (null != TotalMJ_MainLogic.Instance)
                {
                    return TotalMJ_MainLogic.Instance.CurGameRoom;
                }
                return null;
            }
        }
        /// <summary>
        /// 自己玩家信息.
        /// </summary>
        public Common_User SelfGameUser
        {
            get
            {
                // The own user is cached on the first successful read and is not refreshed
                // afterwards, even if the main logic's SelfGameUser changes.
                if (null==m_pcSelfGameUser)
                {
                    if (null != TotalMJ_MainLogic.Instance)
                    {
                        m_pcSelfGameUser = TotalMJ_MainLogic.Instance.SelfGameUser;
                    }                   
                }               
                return m_pcSelfGameUser;
            }
        }
        #endregion

        #region 用户操作UI消息响应.

        /// <summary>
        /// 玩家状态改变.
        /// </summary>
        /// <param name="un32GameSeatID">状态改变玩家的游戏位置</param>
        private void OnGameSeatStateChange(uint un32GameSeatID)
        {
            // A seat state change only refreshes that seat's UI elements.
            ResetUIElement_GameSeat(un32GameSeatID);
        }

        /// <summary>
        /// 换牌按钮.
        /// </summary>
        private void OnClick_HuanPaiConfirmBtn()
        {
            // The click sound plays before any check, so it is heard even when the click is
            // rejected.
            TryPlaySound("GamePlaza", "sound_click");
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            // The request is dropped silently when the own seat is missing or in TuoGuan.
            if (pcSelfGameSeat == null || pcSelfGameSeat.IfTuoGuan == true)
            {
                return;
            }

            // abMJNO holds the IDs sent to the main logic. abRealMJNO holds the real card IDs,
            // which are used only for the suit check.
            byte[] abMJNO = new byte[3];
            byte[] abRealMJNO = new byte[3];
            int iCount = 0;
            for (int i = 0; i < pcSelfGameSeat.EnableMJList.Count; i++)
            {
                MJInfo_TotalMJ pcMJInfo = pcSelfGameSeat.EnableMJList[i];
                if (pcMJInfo.IfSelected)
                {
                    // Selected tiles are taken in EnableMJList order.
                    abRealMJNO[iCount] = pcMJInfo.bRealCardID;
                    abMJNO[iCount] = pcMJInfo.bMJNO;
                    iCount++;
                }

                // Stopping at three keeps the writes inside the three-slot arrays. Any extra
                // selected tiles are ignored.
                if (iCount >= 3)
                {
                    break;
                }
            }

            // Fewer than three selected tiles shows an error and sends nothing.
            if (3 > iCount)
            {
                TotalMJ_MainLogic.Instance.ShowErrorInfo(0, "请选择三张麻将!");
                return;
            }

            // The suit category is the real card ID rounded down to a multiple of ten. For
            // example, 23 and 27 both give 20 and match, while 23 and 31 give 20 and 30 and are
            // rejected.
            EMJCate_TotalMJ eFirstMJCate = (EMJCate_TotalMJ)((abRealMJNO[0] / 10 * 10));
            EMJCate_TotalMJ eSecondMJCate = (EMJCate_TotalMJ)((abRealMJNO[1] / 10 * 10));
            EMJCate_TotalMJ eThirdMJCate = (EMJCate_TotalMJ)((abRealMJNO[2] / 10 * 10));
            if (eFirstMJCate != eSecondMJCate || eSecondMJCate != eThirdMJCate)
            {
                TotalMJ_MainLogic.Instance.ShowErrorInfo(0, "请选择三张同花色的麻将!");
                return;
            }
            // Only the tile numbers are sent. The real IDs stay local.
            TotalMJ_MainLogic.Instance.OnUIAask_HuanPaiConfirmBtn(abMJNO);
        }

        /// <summary>
        /// 买牌按钮.
        /// </summary>
        private void OnClick_BuyPaiConfirmBtn()
        {
            // Uses the same selection rules as the swap button, but buying has no same-suit
            // requirement.
            TryPlaySound("GamePlaza", "sound_click");
            if (CurGameRoom == null)
            {
                return;
            }
            TotalMJ_GameSeat pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null || pcSelfGameSeat.IfTuoGuan == true)
            {
                return;
            }

            // The first three selected tiles in EnableMJList order are collected, and fewer than
            // three is rejected.
            byte[] abMJNO = new byte[3];
            byte[] abRealMJNO = new byte[3];
            int iCount = 0;
            for (int i = 0; i < pcSelfGameSeat.EnableMJList.Count; i++)
            {
                MJInfo_TotalMJ pcMJInfo = pcSelfGameSeat.EnableMJList[i];
                if (pcMJInfo.IfSelected)
                {
                    abRealMJNO[iCount] = pcMJInfo.bRealCardID;
                    abMJNO[iCount] = pcMJInfo.bMJNO;
                    iCount++;
                }

                if (iCount >= 3)
                {
                    break;
                }
            }

            if (3 > iCount)
            {
                TotalMJ_MainLogic.Instance.ShowErrorInfo(0, "请选择三张麻将!");
                return;
            }
            // Passes the three selected tile numbers to the main logic.
            TotalMJ_MainLogic.Instance.OnUIAask_BuyPaiConfirmBtn(abMJNO);
        }
        #endregion

        private IEnumerator ShowChangeTraList()
        {
            // The rotating display runs only for this product.
            if (Framework_Entry.ProductID != EProductID.ECompany_CQMJ_Fenvozo)
            {
                yield break;            
            }
            // IfImplementShowChangeTraList is cleared for the whole run, so calls made while a
            // rotation is in progress do nothing.
            if (m_pcShowChangeTraList != null&&IfImplementShowChangeTraList)
            {
                IfImplementShowChangeTraList = false;
                // Each element is shown alone in turn. After the loop, the last element stays
                // visible.
                for (int i = 0; i < m_pcShowChangeTraList.Length; i++)
                {
                    m_pcShowChangeTraList[i].gameObject.SetActive(true);
                    for (int j = i - 1; j >= 0; j--)
                    {
                        m_pcShowChangeTraList[j].gameObject.SetActive(false);
                    }
                    for (int j = i + 1; j < m_pcShowChangeTraList.Length; j++)
                    {
                        m_pcShowChangeTraList[j].gameObject.SetActive(false);
                    }
                    // Each element stays visible for ten one-second waits, so three elements take
                    // about 30 s.
                    for (int k = 0; k < 10; k++)
                    {
                        yield return new WaitForSeconds(1);
                    }     
                }
                // Setting the flag back to true allows the next call to start a new rotation.
                IfImplementShowChangeTraList = true;
            }
        }
    }
}
