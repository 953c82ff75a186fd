/*
 * Keeps the mahjong play panel's laizi and pizi tile display in step with the current room, and
 * manages the panel's subscriptions to game, plaza and framework events. CheckAddGameEventListener
 * and CheckRemoveGameEventListener register and unregister one fixed set of handlers on three
 * event buses. They share the m_bIfListenerAdd flag, so a call does nothing when the panel is
 * already in the state it asks for. OnDestroy runs the removal. CheckShowLaiZiMJinfo reads
 * CurGameRoom's state, play-way ID and card IDs, picks the tiles to show and sizes the info
 * background to fit them; SelfGameSeat looks up and caches the local player's seat.
 */
namespace TotalMJ.Present
{
	#region 命名空间

	using System.Collections.Generic;
	#region Unity
	using UnityEngine;
	using UnityEngine.UI;
	#endregion

	using Framework;
	using Common;
	using Common.Logic;
	using Common.Present;
	using TotalMJ.Logic;
	using DG.Tweening;
	using Spine.Unity;
	using GamePlaza.Logic;

    #endregion
    // ReSharper disable once CheckNamespace
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        #region Public
        /// <summary>
        /// 检查显示赖子麻将信息
        /// </summary>
        private void CheckShowLaiZiMJinfo()
        {

            // Without the info widget there is nothing to update, so every later step, including
            // the pizi layout, is skipped.
            if (null == m_pcLaiZiMJInfo)
            {
                return;
            }
        
            // With no room there is no tile data, so the widget is hidden and does not keep
            // showing values from an earlier room.
            if(null == CurGameRoom)
            {
                m_pcLaiZiMJInfo.gameObject.SetActive(false);
                return;
            }
            // Relies on the enum's ordering: any room state whose value is below
            // eGameRoomState_Playing counts as not yet playing, so the widget stays hidden until
            // play starts.
            if (EGameRoomState_TotalMJ.eGameRoomState_Playing> CurGameRoom.CurGameRoomState)
            {
                m_pcLaiZiMJInfo.gameObject.SetActive(false);
                return;

            }
            // Play-way 8 hides the widget outright and returns before the pizi layout is touched.
            if (8 == CurGameRoom.GameKindRule.n32GamePlayWayID)
            {
                m_pcLaiZiMJInfo.gameObject.SetActive(false);
                return;
            }
            // Only play-ways 5, 6 and 7 switch the widget on. For any play-way other than these
            // and 8, the widget's active state is left as it was, but execution still falls
            // through to the pizi handling below.
            if (5 == CurGameRoom.GameKindRule.n32GamePlayWayID
                || 6 == CurGameRoom.GameKindRule.n32GamePlayWayID
                || 7 == CurGameRoom.GameKindRule.n32GamePlayWayID )
            {
                m_pcLaiZiMJInfo.gameObject.SetActive(true);
                // The laizi tile image is the first child of the laizi button; GetChild(0) throws
                // if the button has no children.
                Transform laiZitransform = m_pcLaiZiMJBtnTrans.GetChild(0);
                // The child's name is compared with the card ID as text, so a child already named
                // after the current ID (e.g. "25" for LaiZiCardID 25) keeps its sprite and no
                // lookup is made. This method never renames the child.
                if (laiZitransform.name != CurGameRoom.LaiZiCardID.ToString())
                {
                    // A zero card ID is treated as not yet known. It is logged and the method
                    // returns, so the pizi part of the layout is not updated on this call.
                    if (0 == CurGameRoom.LaiZiCardID)
                    {
                        Debug.LogError("CurGameRoom.LaiZiCardID为0");
                        return;
                    }
                    // Sprites come from the static dictionary on TotalMJ_MJPai, keyed by card ID.
                    laiZitransform.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[CurGameRoom.LaiZiCardID];
                }
              
            }
            // Both lookups use paths under this panel's transform. Find returns null when a path
            // is missing, and the GetComponent call on the BG path would then throw.
            Transform PiZiTipsTF = transform.Find("LaiZiMJInfo/PiZiTips");
            RectTransform rectTransform = transform.Find("LaiZiMJInfo/BG").GetComponent<RectTransform>();
            // Zero means no pizi card found yet; the loops below use it to test whether the first
            // slot is still empty.
            byte Piaizi1 = 0;
            byte Piaizi2 = 0;
            // The tile images are the first children of the two pizi buttons. They are fetched
            // before the play-way check so that each branch below can set their sprites.
            Transform btn1 = m_pcPiZiMJBtn1Trans.GetChild(0);
            Transform btn2 = m_pcPiZiMJBtn2Trans.GetChild(0);
            // Only play-way 5 shows pizi tiles. Its block returns at the end, so the hiding steps
            // after it run only for the other play-ways that reach this point.
            if (5 == CurGameRoom.GameKindRule.n32GamePlayWayID)
            {

           
            // Only the first button is filled here. The second is hidden and the background
            // narrowed to 265 to fit a single pizi tile. The list is read at indexes 0 and 1, so
            // it must hold at least two entries or indexing throws.
            if(EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_QiPiShiLai == CurGameRoom.GameKindRule.eLaiPi)
            {
                if (41 != CurGameRoom.PiZiCardIDList[0])
                {
                    Piaizi1 = CurGameRoom.PiZiCardIDList[0];
                }
                if (41 != CurGameRoom.PiZiCardIDList[1])
                {
                    Piaizi1 = CurGameRoom.PiZiCardIDList[1] ;
                }
                btn1.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[Piaizi1];
                m_pcPiZiMJBtn2Trans.gameObject.SetActive(false);
                rectTransform.sizeDelta = new Vector2(265, 104);
            }
            // Both buttons are shown and the background widened to 330.
            if (EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiYiPiShiLai == CurGameRoom.GameKindRule.eLaiPi)
            {               
                for (int i = 0; i < CurGameRoom.PiZiCardIDList.Length; i++)
                {
                    // Entries equal to 41 or 0 are skipped. The first accepted entry fills Piaizi1
                    // and every later one overwrites Piaizi2; e.g. {0, 12, 41, 23, 35} gives
                    // Piaizi1 = 12 and Piaizi2 = 35.
                    if (41 != CurGameRoom.PiZiCardIDList[i] && 0 != CurGameRoom.PiZiCardIDList[i])
                    {
                        if (0 == Piaizi1)
                            Piaizi1 = CurGameRoom.PiZiCardIDList[i];
                        else
                            Piaizi2 = CurGameRoom.PiZiCardIDList[i];
                    }
                       
                }
               
                // Both buttons are activated explicitly because the one-pizi branch hides the
                // second button and the path for other play-ways hides both, possibly on an
                // earlier call.
                m_pcPiZiMJBtn1Trans.gameObject.SetActive(true);
                m_pcPiZiMJBtn2Trans.gameObject.SetActive(true);
                
                btn1.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[Piaizi1];
                btn2.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[Piaizi2];
                rectTransform.sizeDelta = new Vector2(330, 104);
            }
            if (EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiWuPiShiLai == CurGameRoom.GameKindRule.eLaiPi)
            {
                // Unlike the previous mode, this filter skips 41 and 42 as well as 0. The first
                // match fills Piaizi1 and every later match overwrites Piaizi2.
                for (int i = 0; i < CurGameRoom.PiZiCardIDList.Length; i++)
                {
                    // Traced example: {41, 42, 12, 0, 23} gives Piaizi1 = 12 and Piaizi2 = 23.
                    if (41 != CurGameRoom.PiZiCardIDList[i] && 42 != CurGameRoom.PiZiCardIDList[i] && 0 != CurGameRoom.PiZiCardIDList[i])
                    {
                        if (0 == Piaizi1)
                            Piaizi1 = CurGameRoom.PiZiCardIDList[i];
                        else
                            Piaizi2 = CurGameRoom.PiZiCardIDList[i];
                    }

                }

                // Reactivated for the same reason as in the previous mode, since an earlier
                // one-pizi layout or another play-way may have hidden them.
                m_pcPiZiMJBtn1Trans.gameObject.SetActive(true);
                    m_pcPiZiMJBtn2Trans.gameObject.SetActive(true);
                    
                    btn1.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[Piaizi1];
                    btn2.GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[Piaizi2];
                    rectTransform.sizeDelta = new Vector2(330, 104);

                rectTransform.sizeDelta = new Vector2(330, 104);
            }
            // Leaves play-way 5 with its pizi layout in place. If eLaiPi matches none of the three
            // modes, the buttons and background keep whatever state an earlier call gave them.
            return;
            }
            // Reached for play-ways 6 and 7 and for any play-way not handled above other than 8.
            // The pizi tips and both buttons are hidden, and the background gets 150, the
            // narrowest of the three widths used here (150, 265, 330).
            PiZiTipsTF.gameObject.SetActive(false);
            m_pcPiZiMJBtn1Trans.gameObject.SetActive(false);
            m_pcPiZiMJBtn2Trans.gameObject.SetActive(false);
            rectTransform.sizeDelta = new Vector2(150f, 104f);

        }

        #endregion
        #region Private
        /// <summary>
        /// 销毁时移除游戏事件监听
        /// </summary>
        private void OnDestroy()
        {
            // Removal is guarded by m_bIfListenerAdd, so destroying a panel that never registered
            // its listeners does nothing here.
            CheckRemoveGameEventListener();
        }
        /// <summary>
        /// 当前自身游戏座位
        /// </summary>
        private TotalMJ_GameSeat SelfGameSeat
        {
            get
            {
                // Returns null when the room or the local user is missing. In that case the cached
                // pcSelfGameSeat keeps its previous value.
                if (null == CurGameRoom || null == SelfGameUser)
                {
                    return null;
                }

                // Each read looks the seat up again by the user's current seat ID and also stores
                // it in pcSelfGameSeat, so that field holds the seat from the latest successful
                // read of this property.
                return pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
            }
        }

        /// <summary>
        /// 检查添加游戏事件监听
        /// </summary>
        private void CheckAddGameEventListener()
        {
            // Repeated calls do nothing until CheckRemoveGameEventListener clears the flag, so no
            // handler is added twice.
            if (m_bIfListenerAdd)
            {
                return;
            }

			// Common_GameEvent handlers receive the base event data; OnGameEvent_BankRuptRet,
			// registered here, takes CGameEventDataBase and casts it itself.
			Common_GameEvent.AddListener((int)EGameEventDefine.eTotalMJEvent_BankRuptRet, OnGameEvent_BankRuptRet);
			Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_UserStateChange, OnGameEvent_UserStateChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);
			//游戏事件
			CGameEvent.AddListener<TotalMJ_GameSeat, byte, byte, byte>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone, OnMJGameEvent_HuanSanZhangAskDone);
			// Each typed listener on CGameEvent is paired with a RemoveListener call below that
			// uses the same type arguments, event ID and handler. A new listener needs such a
			// pair, or it stays registered after the panel is destroyed.
			CGameEvent.AddListener<int>((int)EMJEvent_CQMJ.eMJEvent_RepayDebtInfo, OnMJEvent_RepayDebtInfo);
			CGameEvent.AddListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_InitScene, OnMJEvent_InitScene);
			CGameEvent.AddListener<List<GamePlazaFriendInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyActiveFriendsLis, OnGameEvent_NotifyActiveFriendsLis);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom, OnGameEvent_GameUserLeaveGameRoom);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserEnterGameRoom, OnGameEvent_GameUserEnterGameRoom);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameSeatStateChange, OnGameSeatStateChange);
			CGameEvent.AddListener<ulong>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnGameRoomStateChange);

			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_DingQueAskDone, OnGameEvent_DingQueAskDone);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserDingQueResult, OnGameEvent_GameUserDingQueResult);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_OperationTips, OnGameEvent_OperationTips);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomDetainInfo, OnMJGameEvent_GameRoomDetainInfo);
			CGameEvent.AddListener<uint, string>((int)EMJEvent_CQMJ.eMJEvent_GameUserChat, OnMJGameEvent_GameUserChat);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
			CGameEvent.AddListener<uint, uint, float[]>((int)EMJEvent_CQMJ.eMJEvent_GameUserSpeek, OnGameEvent_GameUserSpeek);
			CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatJaoPaiList, OnGameEvent_GameSeatJaoPaiList);
			CGameEvent.AddListener<CPengPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserPengPai, OnMJGameEvent_GameUserPengPai);
			CGameEvent.AddListener<CEatPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserEatPai, OnMJGameEvent_GameUserEatPai);
			CGameEvent.AddListener<CGangPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserGangPai, OnMJGameEvent_GameUserGangPai);
			CGameEvent.AddListener<CMJHuPaiRecord_TotalMJ, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserHuPai, OnMJGameEvent_GameUserHuPai);
			CGameEvent.AddListener<SGameAccountRecord_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameAccount, OnMJGameEvent_GameAccount);
			CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatTuoGuanChange, OnMJGameEvent_GameSeatTuoGuanChange);
			CGameEvent.AddListener<byte, List<SMJHuPaiInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo, OnMJGameEvent_TingPaiDetailInfo);
			CGameEvent.AddListener<byte>((int)EMJEvent_CQMJ.eMJEvent_SelectExchangeMJPai, OnMJGameEvent_SelectExchangeMJPai);
			CGameEvent.AddListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_SelectMJPai, OnMJEvent_SelectMJPai);
			CGameEvent.AddListener<uint, int>((int)EMJEvent_CQMJ.eMJEvent_ChatExpression, OnMJEvent_ChatExpression);
			CGameEvent.AddListener<uint, int, string>((int)EMJEvent_CQMJ.eMJEvent_ChatPhrase, OnMJEvent_ChatPhrase);
			CGameEvent.AddListener<Common_User>((int)EMJEvent_CQMJ.eMJEvent_GameUserEarthPos, OnGameEvent_GameUserEarthPos);
			CGameEvent.AddListener<TotalMJ_GameRoom>((int)EMJEvent_CQMJ.eMJEvent_DismissVoteResult, OnMJEvent_DismissVoteResult);
			CGameEvent.AddListener<TotalMJ_GameRoom, uint>((int)EMJEvent_CQMJ.eMJEvent_DismissVoteList, OnMJEvent_DismissVoteList);
			CGameEvent.AddListener<int, int>((int)EMJEvent_CQMJ.eMJEvent_NotifyKickoutGameRoom, OnMJEvent_NotifyKickoutGameRoom);
			// Plaza events use EGamePlazaEvent values cast to int on the same CGameEvent bus, so
			// their IDs share one int key space with the EMJEvent_CQMJ IDs.
			CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyBackToGamePlazaBeacuseOfGSFail, OnMJEvent_NotifyBackToGamePlazaBeacuseOfGSFail);
			CGameEvent.AddListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndInfo, OnMJEvent_GameRoundEndInfo);
			CGameEvent.AddListener<uint, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_DealMJPaiList, OnMJEvent_DealMJPaiList);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_TableMJNum, OnMJEvent_TableMJNum);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomEndInfo, OnMJEvent_GameRoomEndInfo);
			CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);
			CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyConnectClose, OnGamePlazaEvent_NotifyConnectClose);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_TingPaiFlag, OnMJEvent_TingPaiFlag);
			CGameEvent.AddListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_TingPaiList, OnMJEvent_TingPaiList);
			CGameEvent.AddListener<uint, long>((int)EMJEvent_CQMJ.eMJEvent_GameUserAccountChange, OnMJEvent_GameUserAccountChange);
			CGameEvent.AddListener<MJInfo_TotalMJ, bool>((int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo, OnMJEvent_BaoMJInfo);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_Pass, OnMJEvent_Pass);
			CGameEvent.AddListener<List<ShopItemiInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyShopItemList, OnGamePlazaEvent_NotifyShopItemList);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_ChangeTable, OnMJEvent_ChangeTable);
			CGameEvent.AddListener<List<FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendListInfo, OnMJEvent_NotifyFriendListInfo);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo, OnMJEvent_NotifyLaiZiPiMJInfo);
			CGameEvent.AddListener<uint, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ, OnMJGameEvent_GameUserDiscardMJ);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList, OnMJEvent_ShowHandMJPaiList);
			CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnMJEvent_OnCilckEscape);
			CGameEvent.AddListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserConnectionState, OnMJEvent_GameUserConnectionState);
			CGameEvent.AddListener((int)EMJEvent_CQMJ.eMJEvent_GangShangKaiHuaMJPaiList,OnMJEvent_NotifyGangShangJieHuaMJPaiList);//刚上杠后，通知自己，杠上杠开完的牌列表
			//金币不足
			CGameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough, OnGamePlazaEvent_GoldIsNotEnough);
			// 取消支付
			CGameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_CancelGoldPay, OnGamePlazaEvent_CancelGoldPay);
			// 框架事件
			Framework_Event.AddListener(EFrameworkEventDefine.ApplicationPause, OnFrameworkEvent_ApplicationPause);
            // The two magic-expression events go through Common_GameEvent, not CGameEvent, so they
            // must be removed from that bus as well.
            Common_GameEvent.AddListener((int)ECommonEvent.eCommonEvent_AskMagicExpression, OnCommonEvent_AskMagicExpression);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMagicExpression, OnGameEvent_NotifyMagicExpression);
            // Set only after every registration has run.
            m_bIfListenerAdd = true;
        }
        /// <summary>
        /// 检查删除游戏事件监听
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            // Mirrors the add guard: nothing is removed unless the add method has run since the
            // last removal.
            if (!m_bIfListenerAdd)
            {
                return;
            }
			// Removal order differs from registration order. Lines are matched to their
			// AddListener calls by bus, event ID, handler and type arguments, not by position.
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eTotalMJEvent_BankRuptRet, OnGameEvent_BankRuptRet);
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_UserStateChange, OnGameEvent_UserStateChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);
			//游戏事件
			CGameEvent.RemoveListener<TotalMJ_GameSeat, byte, byte, byte>((int)EMJEvent_CQMJ.eMJEvent_HuanSanZhangAskDone, OnMJGameEvent_HuanSanZhangAskDone);
			CGameEvent.RemoveListener<int>((int)EMJEvent_CQMJ.eMJEvent_RepayDebtInfo, OnMJEvent_RepayDebtInfo);
			CGameEvent.RemoveListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_InitScene, OnMJEvent_InitScene);

			CGameEvent.RemoveListener<List<GamePlazaFriendInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyActiveFriendsLis, OnGameEvent_NotifyActiveFriendsLis);

			CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameUserStateChange, OnGameEvent_GameUserStateChange);
			CGameEvent.RemoveListener<uint, List<MJInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_DealMJPaiList, OnMJEvent_DealMJPaiList);
			CGameEvent.RemoveListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameRoundEndInfo, OnMJEvent_GameRoundEndInfo);
			CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyBackToGamePlazaBeacuseOfGSFail, OnMJEvent_NotifyBackToGamePlazaBeacuseOfGSFail);
			CGameEvent.RemoveListener<int, int>((int)EMJEvent_CQMJ.eMJEvent_NotifyKickoutGameRoom, OnMJEvent_NotifyKickoutGameRoom);
			CGameEvent.RemoveListener<TotalMJ_GameRoom>((int)EMJEvent_CQMJ.eMJEvent_DismissVoteResult, OnMJEvent_DismissVoteResult);
			CGameEvent.RemoveListener<TotalMJ_GameRoom, uint>((int)EMJEvent_CQMJ.eMJEvent_DismissVoteList, OnMJEvent_DismissVoteList);
			CGameEvent.RemoveListener<Common_User>((int)EMJEvent_CQMJ.eMJEvent_GameUserEarthPos, OnGameEvent_GameUserEarthPos);
			CGameEvent.RemoveListener<uint, int>((int)EMJEvent_CQMJ.eMJEvent_ChatExpression, OnMJEvent_ChatExpression);
			CGameEvent.RemoveListener<uint, int, string>((int)EMJEvent_CQMJ.eMJEvent_ChatPhrase, OnMJEvent_ChatPhrase);
			CGameEvent.RemoveListener<MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_SelectMJPai, OnMJEvent_SelectMJPai);
			CGameEvent.RemoveListener<byte>((int)EMJEvent_CQMJ.eMJEvent_SelectExchangeMJPai, OnMJGameEvent_SelectExchangeMJPai);
			CGameEvent.RemoveListener<byte, List<SMJHuPaiInfo_TotalMJ>>((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo, OnMJGameEvent_TingPaiDetailInfo);
			CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatTuoGuanChange, OnMJGameEvent_GameSeatTuoGuanChange);
			CGameEvent.RemoveListener<SGameAccountRecord_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameAccount, OnMJGameEvent_GameAccount);
			CGameEvent.RemoveListener<CPengPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserPengPai, OnMJGameEvent_GameUserPengPai);
			CGameEvent.RemoveListener<CEatPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserEatPai, OnMJGameEvent_GameUserEatPai);
			CGameEvent.RemoveListener<CGangPaiInfo>((int)EMJEvent_CQMJ.eMJEvent_GameUserGangPai, OnMJGameEvent_GameUserGangPai);
			CGameEvent.RemoveListener<CMJHuPaiRecord_TotalMJ, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserHuPai, OnMJGameEvent_GameUserHuPai);
			CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_GameSeatJaoPaiList, OnGameEvent_GameSeatJaoPaiList);
			CGameEvent.RemoveListener<uint, uint, float[]>((int)EMJEvent_CQMJ.eMJEvent_GameUserSpeek, OnGameEvent_GameUserSpeek);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);
			CGameEvent.RemoveListener<uint, string>((int)EMJEvent_CQMJ.eMJEvent_GameUserChat, OnMJGameEvent_GameUserChat);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomDetainInfo, OnMJGameEvent_GameRoomDetainInfo);

			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_OperationTips, OnGameEvent_OperationTips);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserDingQueResult, OnGameEvent_GameUserDingQueResult);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_DingQueAskDone, OnGameEvent_DingQueAskDone);
			CGameEvent.RemoveListener<ulong>((int)EMJEvent_CQMJ.eMJEvent_GameRoomStateChange, OnGameRoomStateChange);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameSeatStateChange, OnGameSeatStateChange);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserEnterGameRoom, OnGameEvent_GameUserEnterGameRoom);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserLeaveGameRoom, OnGameEvent_GameUserLeaveGameRoom);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_TableMJNum, OnMJEvent_TableMJNum);
			CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyConnectClose, OnGamePlazaEvent_NotifyConnectClose);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GameRoomEndInfo, OnMJEvent_GameRoomEndInfo);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_TingPaiFlag, OnMJEvent_TingPaiFlag);
			CGameEvent.RemoveListener<TotalMJ_GameSeat>((int)EMJEvent_CQMJ.eMJEvent_TingPaiList, OnMJEvent_TingPaiList);
			CGameEvent.RemoveListener<uint, long>((int)EMJEvent_CQMJ.eMJEvent_GameUserAccountChange, OnMJEvent_GameUserAccountChange);
			CGameEvent.RemoveListener<MJInfo_TotalMJ, bool>((int)EMJEvent_CQMJ.eMJEvent_BaoMJInfo, OnMJEvent_BaoMJInfo);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_Pass, OnMJEvent_Pass);
			CGameEvent.RemoveListener<List<ShopItemiInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyShopItemList, OnGamePlazaEvent_NotifyShopItemList);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_ChangeTable, OnMJEvent_ChangeTable);
			CGameEvent.RemoveListener<List<FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendListInfo, OnMJEvent_NotifyFriendListInfo);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_LaiZiPiMJInfo, OnMJEvent_NotifyLaiZiPiMJInfo);
			CGameEvent.RemoveListener<uint, MJInfo_TotalMJ>((int)EMJEvent_CQMJ.eMJEvent_GameUserDiscardMJ, OnMJGameEvent_GameUserDiscardMJ);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_ShowHandMJPaiList, OnMJEvent_ShowHandMJPaiList);
			CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnMJEvent_OnCilckEscape);
			CGameEvent.RemoveListener<uint>((int)EMJEvent_CQMJ.eMJEvent_GameUserConnectionState, OnMJEvent_GameUserConnectionState);
			CGameEvent.RemoveListener((int)EMJEvent_CQMJ.eMJEvent_GangShangKaiHuaMJPaiList, OnMJEvent_NotifyGangShangJieHuaMJPaiList);
			//金币不足
			CGameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough, OnGamePlazaEvent_GoldIsNotEnough);
			// 取消支付
			CGameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_CancelGoldPay, OnGamePlazaEvent_CancelGoldPay);
			// 框架事件
			Framework_Event.RemoveListener(EFrameworkEventDefine.ApplicationPause, OnFrameworkEvent_ApplicationPause);
            Common_GameEvent.RemoveListener((int)ECommonEvent.eCommonEvent_AskMagicExpression, OnCommonEvent_AskMagicExpression);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMagicExpression, OnGameEvent_NotifyMagicExpression);
            // Cleared last, so a later CheckAddGameEventListener call registers the full set
            // again.
            m_bIfListenerAdd =false;
        }
        /// <summary>
        /// 银行破产返回确认
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_BankRuptRet(Common.Logic.CGameEventDataBase cData)
        {
			// The event data is cast to IntData directly; any other CGameEventDataBase subtype
			// arriving here throws InvalidCastException.
			IntData pcIntData = (IntData)cData;
			// The int payload is used as a seat ID. The cast is unchecked unless the build enables
			// checking, so a negative value wraps: -1 becomes 4294967295.
			ResetUIElement_GameSeat((uint)pcIntData.m_n32IntData);
        }
        #endregion
    }
}
