/*
 * Turns model and framework events into changes on the mahjong play panel. It handles
 * magic-expression effects that fly between seat anchors, the bao tile display and its remaining
 * count, pass cleanup, the friend invite list, disconnect badges, gold and bankruptcy prompts,
 * pause exits and layered back-key closing. Handlers read shared state from CurGameRoom,
 * SelfGameUser and SelfGameSeat. They convert absolute seat IDs into on-screen seat indices with
 * Function_TotalMJ.GetRelativeGameSeatID and forward requests to TotalMJ_MainLogic. Some handlers
 * defer work with coroutines: a delayed quick-buy prompt, repeated magic sends, and friend rows
 * built one frame at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Framework;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using GamePlaza.Present;
using TotalMJ.Logic;
using DG.Tweening;
using Spine.Unity;
using Spine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Expects a list shaped as [0, expression id, source user ID, target user ID]. For example
        /// [0, 4, 101, 102] becomes [4, 101, 102] after the marker is removed. It passes all checks
        /// if both users are seated, and then the "Magic_4" effect flies for 0.8 s, with its sound
        /// played at launch.
        /// </summary>
        private void OnGameEvent_NotifyMagicExpression(CGameEventDataBase cData)
        {
            CGameEventDataList<uint> pcData = (CGameEventDataList<uint>)cData;
            // Only lists whose first element is 0 are handled; any other leading value returns
            // without showing anything.
            if (0 != pcData.list[0])
            {
                return;
            }
            
            // The marker is removed from the event's own list, not a copy, so every index below
            // refers to the shifted positions.
            pcData.list.RemoveAt(0);

            // Exactly three values must remain after the marker is removed.
            if (3 != pcData.list.Count)
            {
                return;
            }

            // Expression ids above 12 are dropped.
            if (pcData.list[0] < 0
                || pcData.list[0] > 12)
            {
                return;
            }

            // Both users must currently occupy a seat in this room, since their seats supply the
            // start and end anchors.
            if (null == CurGameRoom.GetGameSeatByUserID(pcData.list[1])
                || null == CurGameRoom.GetGameSeatByUserID(pcData.list[2]))
            {
                return;
            }
            // Seat numbers are converted to the local player's view, because the node names
            // GameSeat_N below are laid out by view position rather than by absolute seat.
            uint SrcGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(pcData.list[1]).GameSeatID);
            uint DestGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(pcData.list[2]).GameSeatID);
            // The asset name is built from the id, so id 7 loads "Magic_7" from the GamePlaza
            // bundle. The transform is reset to identity under this panel before its world
            // position is set from an anchor.
            GameObject Obj = Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "Magic_" + pcData.list[0].ToString()));
            Obj.transform.SetParent(transform);
            Obj.transform.localScale = Vector3.one;
            Obj.transform.localPosition = Vector3.zero;
            Obj.transform.localEulerAngles = Vector3.zero;
            // The effect starts at the anchor of the seat found from list[1] and moves to the
            // anchor of the seat found from list[2].
            var Src = transform.Find("GameSeat_" + SrcGameSeatID.ToString() + "/2DUI/Face").GetComponent<RectTransform>();
            var Dest = transform.Find("GameSeat_" + DestGameSeatID.ToString() + "/2DUI/Face").GetComponent<RectTransform>();

            // With the "HeadToggle" preference off (its default), the Face anchors found above are
            // replaced by the GameRoleHead seat nodes. Both paths must exist in the hierarchy.
            if (!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                Src = transform.Find("GameRoleHead/GameSeat_" + SrcGameSeatID.ToString()).GetComponent<RectTransform>();
                Dest = transform.Find("GameRoleHead/GameSeat_" + DestGameSeatID.ToString()).GetComponent<RectTransform>();
            }

            Obj.GetComponent<RectTransform>().position = Src.position;

            TrackEntry pcCurTrackEntry = Obj.GetComponent<SkeletonGraphic>().AnimationState.GetCurrent(0);
            // Id 2 plays its "animation" clip during the flight, while every other id plays "fly"
            // first. On arrival, all of them switch to "animation".
            if (pcData.list[0] != 2)
            {
                Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "fly", false);
            }
            else
            {
                Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "animation", false);
            }


            // Flight time is 0.5 s by default and 0.8 s for id 4, whose sound is played at launch
            // instead of on arrival.
            float time = 0.5f;
            if (pcData.list[0] == 4)
            {
                time = 0.8f;
                TryPlaySound("GamePlaza", "magic_" + pcData.list[0].ToString() + ".mp3");
            }

            Obj.gameObject.SetActive(true);
            // The tween moves the object to the destination anchor's world position, and the
            // callback runs once when it arrives.
            OBVOLIXDoTweenAgent.DOMove(Obj.transform, Dest.position, time).OnComplete(() =>
            {
                if (pcData.list[0] != 4)
                {
                    TryPlaySound("GamePlaza", "magic_" + pcData.list[0].ToString() + ".mp3"); 
                }
                Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "animation", false);
                // The handler is added after the arrival clip starts and destroys the effect when
                // a track completes on this object's own AnimationState.
                Obj.GetComponent<SkeletonGraphic>().AnimationState.Complete += (TrackEntry) =>
                {
                    Destroy(Obj);
                };
            });

        }
        #region 重写框架方法
        /// <summary>
        /// Acts only when the app is paused (data true); resuming does nothing. With no room, it
        /// always exits. In a gold room it also exits in several cases: when the state is round-end
        /// or later, waiting for ready, or preparing, unless the round-end panel is showing; or in
        /// any state when the local user no longer has a seat. Other room kinds that have a room
        /// are left alone.
        /// </summary>
        private void OnFrameworkEvent_ApplicationPause(CFrameworkEventDataBase cRawData)
        {
            bool Pause = (cRawData as CFrameworkBoolData).data;
            if (Pause == true)
            {
                if (CurGameRoom != null)
                {
                    if (CurGameRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                    {
                        // The >= comparison relies on enum order, so every state declared after
                        // GameRoundEnd also counts.
                        if (CurGameRoom.CurGameRoomState >= EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd
                            || CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady
                            || CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_PreparingBeginPlay)
                        {
                            // While the round-end results are visible, the player stays in the
                            // room even though the state qualifies for exit.
                            if (m_pcGameRoundEndPanel != null && m_pcGameRoundEndPanel.gameObject.activeInHierarchy == true)
                            {
                                return;
                            }
                            TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                            return;
                        }                        
                    }
                    // This is reached in gold rooms during states not listed above, such as play,
                    // and exits only when the seat lookup for the local user fails.
                    if(CurGameRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && CurGameRoom.GetGameSeatByUserID(SelfGameUser.GameUserID) == null)
                    {
                        TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                    }
                }
                else 
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                }
            }

        }


        #endregion

        #region 游戏魔法表情
    
        /// <summary>
        /// Input is [expression id, target user ID]. It builds [id, target, extra count, extra user
        /// IDs...] over seats 1 to 4, skipping empty seats, the local user and the target. For
        /// example, with self = 10, target = 20 and others 30 and 40, the request becomes [id, 20,
        /// 2, 30, 40].
        /// </summary>
        private void OnCommonEvent_AskMagicExpression(CGameEventDataBase cData)
        {
            CGameEventDataList<uint> pcData = (CGameEventDataList<uint>)cData;

            if (pcData.list[0] < 0
                || pcData.list[0] > 12)
            {
                return;
            }

            if (null == CurGameRoom.GetGameUserByID(pcData.list[1]))
            {
                return;
            }

            List<uint> list = new List<uint>();
            list.Add(pcData.list[0]);
            list.Add(pcData.list[1]);
            // This is a placeholder for the count of extra recipients, incremented once for each
            // user appended below.
            list.Add(0);

            for (uint un32GameSeatID = 1; un32GameSeatID <= 4; ++un32GameSeatID)
            {
                if (null != CurGameRoom.GetGameSeatByID(un32GameSeatID)
                    && null != CurGameRoom.GetGameSeatByID(un32GameSeatID).GameUser
                    && CurGameRoom.GetGameSeatByID(un32GameSeatID).GameUser.GameUserID != SelfGameUser.GameUserID
                    && CurGameRoom.GetGameSeatByID(un32GameSeatID).GameUser.GameUserID != pcData.list[1])
                {
                    list[2]++;
                    list.Add(CurGameRoom.GetGameSeatByID(un32GameSeatID).GameUser.GameUserID);
                }
            }

            // When the "MagicShilianfa" preference is on, the same request list is sent repeatedly
            // by a coroutine instead of once.
            if (Framework_CUtils.ReadPlayerPrefs("MagicShilianfa",false))
            {
                StartCoroutine(OnClick_Shilianfa(list));
            }
            else
            {
                TotalMJ_MainLogic.Instance.OnUIAsk_AskMagicExpression(list);
            }

        }
        /// <summary>
        /// Runs up to 10 passes and checks the condition again on each pass. Because &amp;&amp;
        /// binds tighter than ||, a pass sends when all three pack checks hold (key 4, item 16, num
        /// at least 1) or when gold exceeds 500. Only a pass that sends waits 0.5 s, so passes that
        /// fail finish in the same frame.
        /// </summary>
        IEnumerator OnClick_Shilianfa(List<uint> GameRoomUsers)
        {
            for (int i = 0; i < 10; i++)
            {
                if (Common_MainLogic.PackListItem.ContainsKey(4)
                    && Common_MainLogic.PackListItem[4].ContainsKey(16)
                    && Common_MainLogic.PackListItem[4][16].num >= 1
                    || SelfGameUser.Gold > 500)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_AskMagicExpression(GameRoomUsers);
                    yield return new WaitForSeconds(0.5f);
                }
            }
        }
        #endregion

        #region 换三张事件
        /// <summary>
        /// 游戏事件：换三张完成
        /// </summary>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone)]
        private void OnMJGameEvent_HuanSanZhangAskDone(TotalMJ_GameSeat pcThisGameSeat, byte bMJNO1, byte bMJNO2, byte bMJNO3)
        {
           // Only a completion whose converted seat is 1 hides the swap tips panel and shows the
           // HuansanzhangSpine node; completions from other seats change nothing here.
           uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcThisGameSeat.GameSeatID);
            if (1 == un32RelativeGameSeatID)
            {
                m_pcHuanPaiTipsPanel.gameObject.SetActive(false);
                transform.Find("HuansanzhangSpine").gameObject.SetActive(true);
            }
        }
        #endregion

        #region 钻石函数
        /// <summary>
        /// 游戏事件：游戏钻石不足
        /// </summary>
        [ModelEvent((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough)]
        private void OnGamePlazaEvent_GoldIsNotEnough()
        {
            // The prompt is delayed 0.5 s, or 3 s while GangShangJieHuaMJList has entries. That is
            // the same list that opens the gang overlay in
            // OnMJEvent_NotifyGangShangJieHuaMJPaiList.
            float time = 0.5f;
            if (CurGameRoom.GangShangJieHuaMJList.Count > 0)
            {
                time = 3f;
            }
            StartCoroutine(ShowQuickBuyPanel(time));
        }
        /// <summary>
        /// 弹出商店购买界面
        /// </summary>
        /// <returns></returns>
        IEnumerator ShowQuickBuyPanel(float time)
        {
            // Waits the given number of seconds, then hands off to
            // GamePlaza_Function.GoldIsNotEnough.
            yield return new WaitForSeconds(time);
            GamePlaza_Function.GoldIsNotEnough();
        }

        /// <summary>
        /// 游戏事件：取消钻石支付
        /// </summary>
        [ModelEvent((int)EGameEventDefine.eGamePlazaEvent_CancelGoldPay)]
        private void OnGamePlazaEvent_CancelGoldPay()
        {
            // During play with a known room and seat, this may declare bankruptcy. In any other
            // state, it checks the gold room's minimum instead.
            if (CurGameRoom != null && SelfGameSeat != null && CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
            {
                // The IfBankrupt flag keeps the bankruptcy request to a single send. It is set
                // right after asking, IfWaitPay is cleared, and then the local seat's UI is
                // rebuilt from those flags.
                if (!SelfGameSeat.IfBankrupt && SelfGameSeat.IfWaitPay && SelfGameUser.Gold <= 0)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_AskBankrup();
                    SelfGameSeat.IfBankrupt = true;
                    SelfGameSeat.IfWaitPay = false;
                    ResetUIElement_GameSeat(SelfGameUser.CurPosInfo.un32GameSeatID);
                }
            }
            else
            {
                // The current gold room's minimum is compared with the user's gold; for example, a
                // minimum of 1000 against 800 gold shows the tip and exits.
                if (GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_Low > Common_MainLogic.SelfUser.Gold)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("您的金豆不满足房间最低要求，即将退出房间");
                    TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
                }
            }
        }

        #endregion
        /// <summary>
        /// 开始游戏创建杠开界面
        /// </summary>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_GangShangKaiHuaMJPaiList)]
        private void OnMJEvent_NotifyGangShangJieHuaMJPaiList()
        {
            // The overlay is built only when the list has entries and the "bIfJumpGSJHAni"
            // preference is not set.
            if (CurGameRoom.GangShangJieHuaMJList.Count > 0)
            {
                if (!Framework_CUtils.ReadPlayerPrefs("bIfJumpGSJHAni",false))
                {
                    GameObject original = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_GangShangJieHua");

                    if (null == original)
                    {

                        Debug.LogWarning("YDR_MainUI.CheckShowGameHallPanel() can not find YDR_GameRoundEndPanel.");
                    }

                    GameObject obj = Instantiate(original);
                    obj.transform.SetParent(transform);
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // The component is added at runtime, and CurGameRoom is assigned on the next
                    // lines, after Unity has already run its Awake during AddComponent.
                    m_pcGangShangJieHua = obj.AddComponent<TotalMJ_GangShangJieHua>();
                    // The JumpView toggle writes the preference on every change, so a later call
                    // to this handler skips the overlay once it is checked.
                    obj.transform.Find("JumpView").GetComponent<Toggle>().onValueChanged.AddListener(delegate(bool bol) 
                    {
                        Framework_CUtils.SavePlayerPrefs("bIfJumpGSJHAni",bol);
                    });
                    m_pcGangShangJieHua.CurGameRoom = CurGameRoom;
                    // The user-info and rule windows are closed so they do not cover the overlay.
                    if (null != Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo))
                    {
                        Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo);
                    }
                    if (null != Common_UIMgr.Instance.GetWindow(EWindowType.ETotalMJ_TotalMJ_RulePanel))
                    {
                        Common_UIMgr.Instance.CloseWindow(EWindowType.ETotalMJ_TotalMJ_RulePanel);
                    }
                }
            }
        }

        #region 设置开关改变
        /// <summary>
        /// Only the key names in the dictionary are checked; the stored preferences are read for
        /// the actual values. A YuYinToggle change takes priority and returns. A HeadToggle change
        /// re-applies seat info to every seat view present in TotalMJ_GameSeatTraDic.
        /// </summary>
        [ModelEvent((int)CEventBaseCategory.GAME_EVENT, (int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange)]
        private void OnGameEvent_SetToggleChange(CGameEventDataBase cEvent)
        {
            CGameEventData<Dictionary<string, bool>> pc = (CGameEventData<Dictionary<string, bool>>)cEvent;


            if (pc.value.ContainsKey("YuYinToggle"))
            {
                // Reads the saved preference (default true) instead of the value carried in the
                // event.
                m_pcSpeekBtn.interactable = Framework_CUtils.ReadPlayerPrefs("YuYinToggle",true);
                return;
            }
            if (pc.value.ContainsKey("HeadToggle"))
            {
                if (CurGameRoom != null)
                {

                    for (uint un32RelativeGameSeatID = 0; un32RelativeGameSeatID < 4; ++un32RelativeGameSeatID)
                    {
                        if (TotalMJ_GameSeatTraDic.ContainsKey(un32RelativeGameSeatID + 1))
                        {
                            // The loop index plus one is mapped through GetRelativeGameSeatID to
                            // choose which view dictionary entry receives the seat data.
                            uint GameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32RelativeGameSeatID + 1);
                            TotalMJ_GameSeatTraDic[GameSeatID].SetGameSeatInfo(CurGameRoom.GetGameSeatByID(un32RelativeGameSeatID + 1));
                        }

                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 游戏事件：用户状态改变
        /// </summary>
        [ModelEvent((int)CEventBaseCategory.GAME_EVENT, (int)EGameEventDefine.eGameEventDefine_UserStateChange)]
        private void OnGameEvent_UserStateChange(CGameEventDataBase cEvent)
        {
            // Re-broadcasts as a plaza event with no payload, so listeners refresh user states on
            // the table from their own data.
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange);//刷新牌桌显示用户状态
        }
        #region 游戏事件  设置网络状态
        /// <summary>
        /// 游戏事件：设置游戏用户的网络状态
        /// </summary>
        /// <param name="u32GameSeatID"></param>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_GameUserConnectionState)]
        private void OnMJEvent_GameUserConnectionState(uint u32GameSeatID)
        {
            // Ignores unknown seats, the local seat and seats that convert to 0. Otherwise it
            // shows or hides the disconnect badge on the matching seat view according to IfOnLine.
            TotalMJ_GameSeat pcUserInfoGameSeat = CurGameRoom.GetGameSeatByID(u32GameSeatID);

            if (null == pcUserInfoGameSeat)
            {
                return;
            }
            if(pcUserInfoGameSeat.GameSeatID == SelfGameSeat.GameSeatID)
            {
                return;
            }
            
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, u32GameSeatID);

            if (0 == un32RelativeGameSeatID)
            {
                return;
            }
            // The dictionary indexer requires the converted seat ID to be present as a key.
            TotalMJ_GameSeatTra pc = TotalMJ_GameSeatTraDic[un32RelativeGameSeatID];
            if (pcUserInfoGameSeat.IfOnLine == false)
            {
                pc.ShowDuanXianTra(true, pcUserInfoGameSeat.GameUser);
            }
            else
            {
                pc.ShowDuanXianTra(false, pcUserInfoGameSeat.GameUser);
            }
        }
        #endregion

        #region 游戏事件 退出当前游戏界面
        /// <summary>
        /// 游戏事件 退出当前游戏界面
        /// </summary>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_EscapeCurGame)]
        private void OnMJEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // Each back press closes exactly one layer, in priority order: the round-end panel
            // (destroyed), the online friend panel (hidden), the settings, user-info and rule
            // windows (closed), and the locate panel (destroyed). Only when none of these is open
            // does it fall through to OnClick_ExitBtn. The IfEscapeAPP argument is not read here.
            if (null != m_pcGameRoundEndPanel)
            {
                if (m_pcGameRoundEndPanel.gameObject.activeSelf)
                {
                    Destroy(m_pcGameRoundEndPanel.gameObject);
                    // The field is cleared after Destroy so the next press does not find the
                    // destroyed panel and can move on to the next layer.
                    m_pcGameRoundEndPanel = null;
                    return;
                }
            }

            if (m_pcOnlinrePanel.gameObject.activeSelf)
            {
                m_pcOnlinrePanel.gameObject.SetActive(false);
                return;
            }

            if (null != Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameSetPanel)
                && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameSetPanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
            {
                Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_GameSetPanel);
                return;
            }
            if (null != Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo)
                && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo).m_eStatus == EWindowStatus.eWindowStatus_Active)
            {
                Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo);
                return;
            }

            if (null != Common_UIMgr.Instance.GetWindow(EWindowType.ETotalMJ_TotalMJ_RulePanel)
                && Common_UIMgr.Instance.GetWindow(EWindowType.ETotalMJ_TotalMJ_RulePanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
            {
                Common_UIMgr.Instance.CloseWindow(EWindowType.ETotalMJ_TotalMJ_RulePanel);
                return;
            }


            if (m_pcLocatePanel != null)
            {
                if (m_pcLocatePanel.gameObject.activeSelf)
                {
                    Destroy(m_pcLocatePanel.gameObject);
                    m_pcLocatePanel = null;
                    return;
                } 
            }
            OnClick_ExitBtn();
        }
        #endregion

        #region 游戏事件  点击手牌显示
        /// <summary>
        /// 游戏事件  点击手牌显示
        /// </summary>
        /// <param name="un32GameSeatID"></param>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList)]
        private void OnMJEvent_ShowHandMJPaiList(uint un32GameSeatID)
        {
            // Only the JLMJ product hides the liang dao and return buttons here; no other product
            // changes anything.
            if (Framework_Entry.ProductID == EProductID.eProductID_JLMJ)
            {
                m_pcLiangDaoBtn.gameObject.SetActive(false);
                m_pcLiangDaoReturnBtn.gameObject.SetActive(false);
            }
        }
        #endregion

        #region 游戏事件：游戏用户出麻将
        /// <summary>
        /// 游戏事件：游戏用户出麻将
        /// </summary>
        /// <param name="un32GameSeatID"></param>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ)]
        private void OnMJGameEvent_GameUserDiscardMJ(uint un32GameSeatID, MJInfo_TotalMJ pcDiscardMJInfo)
        {
            // The eat hint is hidden only when the discard comes from the local seat.
            if (SelfGameSeat != null && un32GameSeatID == SelfGameSeat.GameSeatID)
            {
                mEatPaiHintPanel.gameObject.SetActive(false);
            }

            // When a bao card is set, this recounts how many of its copies are visible. For each
            // of seats 1 to 4 it adds the disabled and discarded count, and for the local seat it
            // also adds the tiles in hand. The label shows 3 minus the total; for example, one in
            // hand plus one discarded elsewhere shows X1. The same calculation appears in
            // OnMJEvent_BaoMJInfo.
            if (CurGameRoom.BaoMJPaiInfo.bRealCardID != 0)
            {
                int EnableMJ = 0;
                for (uint i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat m_pcTmpGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                    if (m_pcTmpGameSeat == SelfGameSeat)
                    {
                        EnableMJ += m_pcTmpGameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                    }
                    EnableMJ += m_pcTmpGameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                }
                m_pcBaoPaiInfoTra.Find("Text").GetComponent<Text>().text = "X" + (3 - EnableMJ);
                GetHuHitCardNum();
            }
            uint relativeSeqID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            if (EGameRoomState_TotalMJ.eGameRoomState_Playing == CurGameRoom.CurGameRoomState)
            {
                // In play ways 1 and 2 this counts tiles in pcTempGameSeat.EnableMJList whose
                // suit, bRealCardID/10*10, equals QuePaiCate; for example, 23 becomes 20. If any
                // match while the local seat has not won, the QuepaiTips node is shown and handed
                // to UIActiveFalse with a 2 s delay.
                if (CurGameRoom.GamePlayWayID == 1 || CurGameRoom.GamePlayWayID == 2)
                {
                    if (relativeSeqID == 1 && !pcSelfGameSeat.IfHuPai)
                    {
                        int Number = 0;
                        for (int i = 0; i < pcTempGameSeat.EnableMJList.Count; i++)
                        {
                            if (pcTempGameSeat.EnableMJList[i].bRealCardID / 10 * 10 == (int)pcTempGameSeat.QuePaiCate)
                            {
                                Number++;
                            }
                        }
                        if (Number > 0 && SelfGameSeat != null && !SelfGameSeat.IfHuPai)
                        {
                            transform.Find("QuepaiTips").gameObject.SetActive(true);
                            StartCoroutine(UIActiveFalse(transform.Find("QuepaiTips"), false, 2f));
                        }
                    }
                }
            }
        }
        #endregion
        #region 游戏过程过牌
        /// <summary>
        /// 游戏事件：过牌
        /// </summary>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_Pass)]
        private void OnMJEvent_Pass()
        {
            // The click sound plays before the trusteeship check, so it sounds even when the pass
            // is ignored.
            TryPlaySound("GamePlaza", "sound_click");
            if (SelfGameSeat != null && SelfGameSeat.IfTuoGuan)
            {
                return;
            }
            if (null != TotalMJ_MainLogic.Instance)
            {
                m_pcPengPaiPanel.gameObject.SetActive(false);
                mEatPaiHintPanel.gameObject.SetActive(false);
                // Children are gathered first and destroyed afterwards, so the removal loop does
                // not depend on the live child list of the peng panel.
                List<GameObject> temp = new List<GameObject>();
                for (int i = 0; i < m_pcPengPaiPanel.childCount; i++)
                {
                    temp.Add(m_pcPengPaiPanel.GetChild(i).gameObject);
                }
                for (int i = 0; i < temp.Count; i++)
                {
                    Destroy(temp[i]);
                }
                // The logic layer is told about the pass only after the local peng and eat UI is
                // cleared.
                TotalMJ_MainLogic.Instance.OnUIAsk_PassOperation();
            }
        }
        #endregion

        #region 游戏事件：通知飘赖子牌信息
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo)]
        private void OnMJEvent_NotifyLaiZiPiMJInfo()
        {
            CheckShowLaiZiMJinfo();
        }
        #endregion
        #region 游戏事件：通知好友列表信息
        /// <summary>
        /// 游戏事件：通知好友列表信息
        /// </summary>
        [ModelEvent((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendListInfo)]
        private void OnMJEvent_NotifyFriendListInfo(List<FriendListInfo> friendListInfos)
        {
            // The list is rebuilt from scratch with only the friends whose Status is true. When
            // nobody is online, only the empty-list text is shown, and the row-building coroutine
            // is not started.
            m_pcOnlineFriendListInfo.Clear();
            for (int i = 0; i < friendListInfos.Count; i++)
            {
                FriendListInfo friendInfo = friendListInfos[i];
                if (friendInfo.Status == true)
                {
                    m_pcOnlineFriendListInfo.Add(friendInfo);
                }
            }
            if (m_pcOnlineFriendListInfo.Count == 0)
            {
                GameObject.Find("OnLinrePanel/Background/Text").SetActive(true);
                return;
            }

            GameObject.Find("OnLinrePanel/Background/Text").SetActive(false);
            StartCoroutine(AddOnLinreFriend_JLMJ());
        }
        /// <summary>
        /// 协程添加好友对象
        /// </summary>
        /// <returns></returns>
        IEnumerator AddOnLinreFriend_JLMJ()
        {
            // Existing rows are destroyed before new ones are added, so repeated notifications do
            // not stack duplicates.
            Transform m_pcContent = transform.Find("OnLinrePanel/Background/ScollRect/Mask/Content");
            List<GameObject> temp = new List<GameObject>();
            string str = "";
            for (int i = 0; i < m_pcContent.childCount; i++)
            {
                temp.Add(m_pcContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < temp.Count; i++)
            {
                Destroy(temp[i]);
            }
            GameObject OnLinreFriendlist = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "OnLinreList");
            //设置容器的大小
            //当数量较少的时候，隐藏滑动
            if (m_pcOnlineFriendListInfo.Count <= 3)
            {
                m_pcContent.GetComponent<RectTransform>().sizeDelta = new Vector2(1042.5f, 435);
            }
            else
            {
                m_pcContent.GetComponent<RectTransform>().sizeDelta = new Vector2(1042.5f, 145 * m_pcOnlineFriendListInfo.Count);
            }
            for (int i = 0; i < m_pcOnlineFriendListInfo.Count; i++)
            {
                // Friends who already occupy a seat in this room get no invite row.
                if (null == CurGameRoom.GetGameSeatByUserID(m_pcOnlineFriendListInfo[i].UserID))
                {
                    // Each row gets its own local variable, so every button closure below invites
                    // the friend of its own row and not the last one in the loop.
                    FriendListInfo pcGamePlazaFriendInfo = new FriendListInfo();
                    pcGamePlazaFriendInfo = m_pcOnlineFriendListInfo[i];
                    GameObject pcFriendList = Instantiate(OnLinreFriendlist);
                    pcFriendList.transform.SetParent(m_pcContent);
                    pcFriendList.transform.localScale = Vector3.one;
                    pcFriendList.transform.localPosition = Vector3.zero;
                    pcFriendList.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    pcFriendList.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = (Sprite)Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0", null);

                    pcFriendList.transform.Find("NameText").GetComponent<Text>().text = pcGamePlazaFriendInfo.UserName;
                    pcFriendList.transform.Find("IDText").GetComponent<Text>().text = pcGamePlazaFriendInfo.UserID.ToString();
                    pcFriendList.transform.Find("Text").GetComponent<Text>().text = str;
                    // An nSex of 1 shows the Boy mark, and any other value shows the Girl mark.
                    pcFriendList.transform.Find("Boy").gameObject.SetActive(pcGamePlazaFriendInfo.nSex == 1);
                    pcFriendList.transform.Find("Girl").gameObject.SetActive(pcGamePlazaFriendInfo.nSex != 1);


                    // Sends the friend's ID with the room password, then swaps the button for
                    // HasInviteBtn so the row cannot be clicked to invite again.
                    pcFriendList.transform.Find("InviteBtn").GetComponent<Button>().onClick.AddListener(delegate
                    {
                        GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCS_InviteForFriendsRoom(pcGamePlazaFriendInfo.UserID, CurGameRoom.GameRoomPwd);//邀请朋友进房
                        pcFriendList.transform.Find("InviteBtn").gameObject.SetActive(false);
                        pcFriendList.transform.Find("HasInviteBtn").gameObject.SetActive(true);


                    });
                    // Yields one frame after each row that is created, so building a long list is
                    // spread across frames.
                    yield return new WaitForEndOfFrame();
                }

            }
        }
        #endregion

        #region 游戏事件：切换下一场
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_ChangeTable)]
        private void OnMJEvent_ChangeTable()
        {
            // Restarts the next-match countdown at 10 seconds.
            fCountDown = 10f;
        }
        #endregion
        #region 游戏事件：推送商品列表信息
        [ModelEvent((int)EGamePlazaEvent.eGamePlazaEvent_NotifyShopItemList)]
        private void OnGamePlazaEvent_NotifyShopItemList(List<ShopItemiInfo> ShopItemiInfosList)
        {
            // Keeps the list reference as passed, not a copy.
            m_pcShopItemiInfoList = ShopItemiInfosList;
        }
        #endregion
        #region 游戏事件：显示宝牌信息
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo)]
        private void OnMJEvent_BaoMJInfo(MJInfo_TotalMJ BaoPaiMJInfo, bool b_IfHuanBao)
        {
            if (CurGameRoom != null)
            {
                if (CurGameRoom != null)
                {
                    // The dabao effect plays when dabao is not yet active or when this is a bao
                    // change. It is spawned under GameSeatFocus_1 and destroyed after 1 s, and on
                    // JLMJ its frame player is started.
                    if (CurGameRoom.IfDaBao == false || b_IfHuanBao == true)
                    {
                        //显示大宝动画


                        GameObject obj = null;
                        
                        Transform pcGameSeatTra = transform.Find("GameSeatFocus_1");
                        // The dictionary indexer requires a "Dabao" entry to be present.
                        obj = m_pcSpecialEffectDic["Dabao"];

                        if(null != obj)
                        {
                            GameObject GameEffect = Instantiate(obj);
                            GameEffect.transform.SetParent(pcGameSeatTra);
                            GameEffect.transform.localPosition = Vector3.zero;
                            GameEffect.transform.localScale = Vector3.one;
                            GameEffect.transform.localRotation = Quaternion.Euler(Vector3.zero);

                            if (Framework_Entry.ProductID == EProductID.eProductID_JLMJ)
                            {
                                FramesPlayer pcTexturePlayer = GameEffect.GetComponent<FramesPlayer>();
                                if (null != pcTexturePlayer)
                                {
                                    pcTexturePlayer.Play();
                                }
                            }
                            Destroy(GameEffect,1f);
                        }
                    }
                }
                // The new bao info is stored before the display logic so the count below uses the
                // new card.
                CurGameRoom.BaoMJPaiInfo = BaoPaiMJInfo;
                // A bMJNO of 0 hides the bao panel. Otherwise, when the real card is unknown (0)
                // or the local seat is not ting, the card back is shown without a count. In the
                // remaining case the face, the remaining count and the sprite are shown.
                if (BaoPaiMJInfo.bMJNO == 0)
                {
                    m_pcBaoPaiInfoTra.gameObject.SetActive(false);
                }
                else
                {
                    Image m_pcBaoMJPaiSpr = m_pcBaoPaiInfoTra.Find("MJPai/Card").GetComponent<Image>();

                    if (BaoPaiMJInfo.bRealCardID == 0||SelfGameSeat.IfTingPai == false)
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

                        int EnableMJ = 0;
                        for (uint i = 0; i < 4; i++)
                        {
                            TotalMJ_GameSeat m_pcTmpGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                            if(m_pcTmpGameSeat == SelfGameSeat)
                            {
                                EnableMJ += m_pcTmpGameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                            }
                            EnableMJ += m_pcTmpGameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                        }
                        m_pcBaoPaiInfoTra.Find("Text").GetComponent<Text>().text = "X" + (3 - EnableMJ);
                        GetHuHitCardNum();
                        // The sprite dictionary must contain the real card ID as a key.
                        m_pcBaoMJPaiSpr.sprite = TotalMJ_MJPai.s_pcMJSpriteDic[BaoPaiMJInfo.bRealCardID];
                    }
                }

                // At round end the bao panel is hidden regardless of the branches above.
                if (CurGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_GameRoundEnd)
                {
                    m_pcBaoPaiInfoTra.gameObject.SetActive(false);
                }
            }
        }
        #endregion
        #region 游戏事件：请还钻石通知

        /// <summary>
        /// 游戏事件：请还钻石通知
        /// </summary>
        /// <returns></returns>
        [ModelEvent((int)EMJEvent_CQMJ.eMJEvent_RepayDebtInfo)]
        private void OnMJEvent_RepayDebtInfo(int m_n32BankruptWaitingTimer)
        {
            // Converts milliseconds to whole seconds by integer division, so 15500 becomes 15. The
            // value is stored as the room state timer and starts the countdown coroutine.
            int time = m_n32BankruptWaitingTimer / 1000;
            CurGameRoom.GameRoomStateTimer = time;
            StartCoroutine(startCountDown(time));

        }
        #endregion
    }
}
