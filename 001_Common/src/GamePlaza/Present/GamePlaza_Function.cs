/*
 * Static helpers that open plaza windows through Common_UIMgr.ShowWnd, usually after sending the
 * OnUIAsk_ requests that relate to them, so each request goes out before its panel appears.
 * ShowWnd takes a factory lambda that adds the panel component to the new GameObject. Its return
 * value is cast to the concrete panel type so the caller can set fields or call init methods on
 * the shown panel. GoldIsNotEnough and OpenJiujijinPanel share the static bifOpenJJJ flag, so only
 * one grant message box can wait for an answer at a time. InitClubInfo merges new club data into
 * the club panel and raises tips by comparing old and new values. GameRuleToText turns a TotalMJ
 * rule object into a game name and a multi-line rule description.
 */
using System;
using System.Collections.Generic;
using Common.Present;
using Common.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_Function
    {
        /// <summary>
        /// Sends the welfare-related requests in one batch: task list, wheel info, treasure info,
        /// sign record, the HTTP watch-AD post tagged "gameplaza", and alms base info. It only
        /// sends requests and opens no window.
        /// </summary>
        public static void initWelfareInfo()
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTaskList();
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_WheelOfFortuneInfo();
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_TreasureInfo();
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_SignRecord();
            Common.Logic.Common_MainLogic.PostToHttp_WatchAD("gameplaza");
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_eMsgToCSFromGC_AskGameUserAlmsBaseInfo();
        }
        
        /// <summary>
        /// A zero ID stands for the local player, so callers can open their own profile without
        /// knowing the ID.
        /// </summary>
        public static void OpenUserInfoPanel(uint un32UserID = 0)
        {
            if (un32UserID == 0)
            {
                // After this, un32UserID is never zero. The info request and initUI both get the
                // same resolved ID.
                un32UserID = Common.Logic.Common_MainLogic.SelfUser.GameUserID;
            }
            
            // The info request is sent before the window is shown. The shown window is cast to
            // GamePlaza_UserInfo so initUI can be called on it directly.
            Logic.GamePlaza_MainLogic.Instance.OnUIAsk_UserInfo(un32UserID);
            ((GamePlaza_UserInfo)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_UserInfo, (GameObject panel) => { return panel.AddComponent<GamePlaza_UserInfo>();}, true, ECanvesOrder.eCanvesOrder_High, EPanelAnimationType.ePanelAnimationType_NMiddle)).initUI(un32UserID); 
        }

        /// <summary>
        /// Shows the window at the middle canvas order with the middle animation, and sends no data
        /// request first.
        /// </summary>
        public static void OpenShimingPanel()
        {
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ShimingPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_ShimingPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_NMiddle);
        }

        /// <summary>
        /// Closes the share window only when it exists and is active. Because &amp;&amp;
        /// short-circuits, the null test runs before m_eStatus is read, so a missing window closes
        /// nothing and does not throw.
        /// </summary>
        public static void CloseSharePanel()
        {
            if (null != Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SharePanel) && EWindowStatus.eWindowStatus_Active == Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SharePanel).m_eStatus)
            {
                Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_SharePanel);
            }
        }

        /// <summary>
        /// PositionStr is assigned on the panel after ShowWnd returns. The default "gameplaza"
        /// matches the tag that initWelfareInfo passes to PostToHttp_WatchAD.
        /// </summary>
        public static void OpenSharePanel(string PositionStr = "gameplaza")
        {
            ((GamePlaza_SharePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_SharePanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_SharePanel>(); }, true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_Small)).PositionStr = PositionStr;
        }

        /// <summary>
        /// Guard shared by the two gold-shortage methods. It is set when the grant box opens and
        /// cleared in that box's callback, so repeated calls while the box is up return early
        /// instead of stacking boxes.
        /// </summary>
        static bool bifOpenJJJ = false;
        /// <summary>
        /// Chooses between the free grant box and the quick-buy panel. The grant path needs all
        /// three conditions: current gold plus 2000 reaches the room's GoldRoom_Low, fewer than 3
        /// grants have been taken today, and n32ContinueIrrigationDays is 0 or less.
        /// </summary>
        public static void GoldIsNotEnough()
        {
            // Example: GoldRoom_Low 3000 and Gold 1500 give 3500 ≥ 3000, so with one grant used
            // the grant path is taken. With Gold 500 the sum is 2500, which falls short, and
            // quick-buy opens instead.
            if (Logic.GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_Low <= Common_MainLogic.SelfUser.Gold + 2000 && Common.Logic.Common_MainLogic.TodayJiujijinInfo.un32ToDayGotTimes < 3 && Logic.GamePlaza_MainLogic.Instance.pcTreasureInfo.n32ContinueIrrigationDays <= 0)
            {
                // OpenJiujijinPanel reads today's count from TodayJiujijinInfo itself, not from
                // this argument. It also checks bifOpenJJJ, so when a box is already pending
                // nothing opens, and this method still returns without showing quick-buy.
                OpenJiujijinPanel(Common.Logic.Common_MainLogic.TodayJiujijinInfo.un32ToDayGotTimes);
                return;
            }
            
            // Fallback path when the grant conditions fail. The window is shown first, then given
            // the current gold room.
            Common.Present.Common_QuickBuy panel = (Common.Present.Common_QuickBuy) Common.Present.Common_UIMgr.Instance.ShowWnd(Common.Present.EWindowType.ECommon_Common_QuickBuy, (GameObject p) => { return p.AddComponent<Common.Present.Common_QuickBuy>(); }, true, Common.Present.ECanvesOrder.eCanvesOrder_Normal, Common.Present.EPanelAnimationType.ePanelAnimationType_Small);
            panel.GoldRoomInfo = Logic.GamePlaza_MainLogic.Instance.CurGoldRoom;
            // GoldRoomInfo is assigned before LoadPanel is called, so the panel already holds the
            // room when it loads.
            panel.LoadPanel();
        }

        /// <summary>
        /// Shows the two-button grant confirmation unless one of three things holds: treasure days
        /// are positive, 3 grants are already used today, or a grant box is already pending. The
        /// times parameter is not read. The text shows today's count plus one, so a count of 0
        /// shows claim 1 of 3 and a count of 2 shows claim 3 of 3.
        /// </summary>
        public static void OpenJiujijinPanel(uint times = 1)
        {
            if (Logic.GamePlaza_MainLogic.Instance.pcTreasureInfo.n32ContinueIrrigationDays > 0 || Common.Logic.Common_MainLogic.TodayJiujijinInfo.un32ToDayGotTimes >= 3 || bifOpenJJJ)
            {
                return;
            }
            
            // Set before the box is shown and cleared only inside the callback. It stays true
            // while the box waits, and if the callback never runs, later calls keep returning
            // early.
            bifOpenJJJ = true;
            // Clears message boxes of type None before the new box is shown.
            Common.Present.Common_TipsMgr.Instance.CloseMsgBoxByType(MsgBoxType.None);
            Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "您的金豆不足，系统赠送给您2000豆。" + "\n今天第" + (Common.Logic.Common_MainLogic.TodayJiujijinInfo.un32ToDayGotTimes + 1).ToString() + "次领取，一共可领取3次", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                // Confirm sends the award request, then asks for the alms base info again.
                if (bIfConfirm)
                {
                    Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_eMsgToCSFromGC_AskGameUserAlmsAwards();
                    Logic.GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCSFromGC_AskGameUserAlmsBaseInfo();
                }
                else
                {
                    // Cancel sends no award request and broadcasts the cancel-gold-pay event
                    // instead.
                    Common.Logic.CGameEvent.Broadcast((int)EGameEventDefine.eGamePlazaEvent_CancelGoldPay);
                }
                // Runs after either button, releasing the guard so a later shortage can open the
                // box again.
                bifOpenJJJ = false;
            }, "确 定");
        }

        /// <summary>
        /// Asks for the task list before showing the task window. This is the same request
        /// initWelfareInfo sends.
        /// </summary>
        public static void OpenTaskPanel()
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTaskList();
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TaskPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_TaskPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
        }

        /// <summary>
        /// Returns the shown panel so the caller can configure it. No data request is sent.
        /// </summary>
        public static GamePlaza_SignPanel OpenSignPanel()
        {
            return (GamePlaza_SignPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_SignPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_SignPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
        }

        /// <summary>
        /// Same pattern as OpenSignPanel: middle canvas order, small animation, panel returned and
        /// no request sent.
        /// </summary>
        public static GamePlaza_SetPanel OpenSetPanel()
        {
            return (GamePlaza_SetPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_SetPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_SetPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
        }

        /// <summary>
        /// Uses no animation and passes an extra 500 argument to ShowWnd, as OpenPackPanel does.
        /// </summary>
        public static GamePlaza_NewShopPanel OpenNewShopPanel()
        {
            return (GamePlaza_NewShopPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_NewShopPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_NewShopPanel>(); }, true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_None, 500);
        }

        /// <summary>
        /// Closes the welfare window first if it is present and active, using the same
        /// null-then-status test as CloseSharePanel. It then asks for knapsack and collection info
        /// before showing the pack window.
        /// </summary>
        public static void OpenPackPanel()
        {
            if(null != Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WelfarePanel) && EWindowStatus.eWindowStatus_Active == Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WelfarePanel).m_eStatus)
            {
                Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_WelfarePanel);
            }
            Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
            Logic.GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_PackPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_PackPanel>(); }, true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_None, 500);
        }
        
        public static GamePlaza_MailPanel OpenMailPanel()
        {
            // The mail list request goes out before the window is shown. The panel is returned to
            // the caller.
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailListV2();
            return (GamePlaza_MailPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_MailPanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_MailPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
        }

        /// <summary>
        /// 打开商城,并且显示相应界面
        /// </summary>
        /// <param name="shopItemTypeID"></param>
        /// <returns></returns>
        public static Common_ShopPanel OpenShopPanel(EShopPanelType shopItemTypeID = EShopPanelType.eShopPanelType_Gold)
        {
            // The window is shown first. eShopPanelType is then set, and ShowDifferencePanel runs
            // only after that assignment, so it sees the requested type. Gold is the default.
            Common_ShopPanel panel = (Common_ShopPanel) Common_UIMgr.Instance.ShowWnd(EWindowType.ECommon_Common_ShopPanel, (GameObject p) => { return p.AddComponent<Common_ShopPanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            panel.eShopPanelType = shopItemTypeID;
            panel.ShowDifferencePanel();
            return panel;
        }
     
        /// <summary>
        /// Returns true when the player is not in a game room, meaning the caller may go on. The
        /// player counts as in a room only when both the server ID and the room ID are non-zero.
        /// </summary>
        public static bool CheckUserInGameRoom()
        {
            if (Common_MainLogic.SelfUser.CurPosInfo.un32GameServerID != 0 && Common_MainLogic.SelfUser.CurPosInfo.un64GameRoomID != 0)
            {
                // When in a room, a two-button box offers to rejoin. False is returned at once,
                // before the player answers.
                Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "您当前已经在房间之中，前去看看？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        // The join request is sent only if the plaza logic instance exists. The
                        // room ID and password are read when the button is pressed, not when the
                        // box opened.
                        if (null != Logic.GamePlaza_MainLogic.Instance)
                        {
                            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinGameRoom(Common_MainLogic.SelfUser.CurPosInfo.un64GameRoomID, Common_MainLogic.SelfUser.CurPosInfo.n32GameRoomPwd);
                        }

                    }
                }, "确 定");
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sets the model's local rotation from the VEC_Stand field of the collection table row.
        /// The field holds "x|y|z" offsets that are added to a base of (14, -180, 0).
        /// </summary>
        public static void SetGameRoleStandVec(int collectionID, Transform GameRole)
        {
            // Base Euler angles, used as they are when the field is empty or malformed.
            Vector3 StandVec3 = new Vector3(0 + 14, 0 + -180, 0);  
            // The row is looked up by the collection ID as a string. An empty field skips parsing.
            if (Common_MainLogic.CollectionInfo[collectionID.ToString()]["VEC_Stand"] != "")
            {
                string[] vecStrList = Common_MainLogic.CollectionInfo[collectionID.ToString()]["VEC_Stand"].Split(new string[]{"|"}, StringSplitOptions.None);
                // Only exactly three parts are applied. For example, "0|30|0" gives Euler (14,
                // -150, 0). Two or four parts leave the base rotation. float.Parse throws on a
                // part that is not a number.
                if (vecStrList.Length == 3)
                {
                    StandVec3 = new Vector3(float.Parse(vecStrList[0]) + StandVec3.x, float.Parse(vecStrList[1]) + StandVec3.y, float.Parse(vecStrList[2]) + StandVec3.z); 
                }  
            }
            // The rotation is applied to localRotation, so it is relative to the model's parent.
            GameRole.localRotation = Quaternion.Euler(StandVec3);
        }

        /// <summary>
        /// Private. Within this class only InitClubInfo calls it, to get the club panel it then
        /// fills.
        /// </summary>
        private static GamePlaza_TeahousePanel OpenClubPanel()
        {
            return (GamePlaza_TeahousePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TeahousePanel, (GameObject panel) => { return panel.AddComponent<GamePlaza_TeahousePanel>(); }, true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_None);
        }

        /// <summary>
        /// 初始化亲友圈信息
        /// </summary>
        public static void InitClubInfo(Common.Logic.Common_Club m_pcClubInfo)
        {
            // The panel is shown first so that the data it already holds can be read as the
            // comparison baseline.
            GamePlaza_TeahousePanel gp = OpenClubPanel();
            // If the panel already holds the same club ID, its current data becomes the baseline.
            // Otherwise the new data is compared against itself, no difference is found, and no
            // change tips fire for a different club.
            var pcOldClubInfo = gp.GamrPlazaClubInfo.ClubInfo.ClubID == m_pcClubInfo.ClubInfo.ClubID ? gp.GamrPlazaClubInfo : m_pcClubInfo;
            // pcOldClubInfo was captured before this assignment, so the comparisons below still
            // see the previous values.
            gp.GamrPlazaClubInfo = m_pcClubInfo;

            // Set when the description or any of the three view flags differs from the baseline.
            // It is reported only if the user is owner after the update.
            bool isModify = false;

            if (pcOldClubInfo.ClubInfo.ClubDescribe != m_pcClubInfo.ClubInfo.ClubDescribe)
            {
                isModify = true;
            }
            // The ClubInfo fields are copied one by one from the new data into the panel's data.
            gp.GamrPlazaClubInfo.ClubInfo.ClubDescribe = m_pcClubInfo.ClubInfo.ClubDescribe;
            gp.GamrPlazaClubInfo.ClubInfo.ClubID = m_pcClubInfo.ClubInfo.ClubID;
            gp.GamrPlazaClubInfo.ClubInfo.ClubName = m_pcClubInfo.ClubInfo.ClubName;
            gp.GamrPlazaClubInfo.ClubInfo.ClubPwd = m_pcClubInfo.ClubInfo.ClubPwd;
            gp.GamrPlazaClubInfo.ClubInfo.CoinerHeadID = m_pcClubInfo.ClubInfo.CoinerHeadID;
            gp.GamrPlazaClubInfo.ClubInfo.CoinerHeadURl = m_pcClubInfo.ClubInfo.CoinerHeadURl;
            gp.GamrPlazaClubInfo.ClubInfo.CoinerNickName = m_pcClubInfo.ClubInfo.CoinerNickName;
            gp.GamrPlazaClubInfo.ClubInfo.CoinerTime = m_pcClubInfo.ClubInfo.CoinerTime;
            gp.GamrPlazaClubInfo.ClubInfo.eClubApplicationType = m_pcClubInfo.ClubInfo.eClubApplicationType;
            gp.GamrPlazaClubInfo.ClubInfo.EClubMemberPosition = m_pcClubInfo.ClubInfo.EClubMemberPosition;
            // Owner-only tips compare open floor counts. Fewer floors than before shows the
            // deletion tip. More floors shows the new-floor tip and also broadcasts the floor
            // success event. Example: old 3 and new 2 gives the deletion tip; equal counts give
            // neither tip.
            if (pcOldClubInfo.eMyCurrentIdentity == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner
                && pcOldClubInfo.n32OpenFloors > m_pcClubInfo.n32OpenFloors)
            {
                Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("楼层删除成功！"));
            }
            if (pcOldClubInfo.eMyCurrentIdentity == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner
                && pcOldClubInfo.n32OpenFloors < m_pcClubInfo.n32OpenFloors)
            {
                Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("新的楼层开通成功！"));
                Common.Logic.CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SuccessInOpeningFloors);
            }
            // Floor, room card and member figures are copied without any tip.
            gp.GamrPlazaClubInfo.n32OpenFloors = m_pcClubInfo.n32OpenFloors;
            gp.GamrPlazaClubInfo.n32CurrentFloor = m_pcClubInfo.n32CurrentFloor;
            gp.GamrPlazaClubInfo.n32GameRoomCard = m_pcClubInfo.n32GameRoomCard;
            gp.GamrPlazaClubInfo.ClubGameRoleNum = m_pcClubInfo.ClubGameRoleNum;
            gp.GamrPlazaClubInfo.IfShowRecommendClub = m_pcClubInfo.IfShowRecommendClub;
            // Each of the three view flags is compared before it is copied, so isModify reflects
            // the baseline values.
            if (pcOldClubInfo.IfViewMembers != m_pcClubInfo.IfViewMembers)
            {
                isModify = true;
            }
            gp.GamrPlazaClubInfo.IfViewMembers = m_pcClubInfo.IfViewMembers;
            if (pcOldClubInfo.IfViewRecord != m_pcClubInfo.IfViewRecord)
            {
                isModify = true;
            }
            gp.GamrPlazaClubInfo.IfViewRecord = m_pcClubInfo.IfViewRecord;
            if (pcOldClubInfo.IfViewRankingList != m_pcClubInfo.IfViewRankingList)
            {
                isModify = true;
            }
            gp.GamrPlazaClubInfo.IfViewRankingList = m_pcClubInfo.IfViewRankingList;
            // When the old identity was owner and the new one is not, the transfer success tip is
            // shown.
            if (pcOldClubInfo.eMyCurrentIdentity == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner 
                && m_pcClubInfo.eMyCurrentIdentity != Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner)
            {
                Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("转入亲友圈成功！"));
            }
            gp.GamrPlazaClubInfo.eMyCurrentIdentity = m_pcClubInfo.eMyCurrentIdentity;
            gp.GamrPlazaClubInfo.OpenFloorsTypeList = m_pcClubInfo.OpenFloorsTypeList;
            // The modify tip checks the new identity. A user who just stopped being owner gets the
            // transfer tip but no modify tip, even if flags changed.
            if (gp.GamrPlazaClubInfo.eMyCurrentIdentity == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner)
            {
                if(isModify)
                {
                    Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("修改成功！"));
                }
            }
            // InitTeahousePanel is called only when rule templates exist. With an empty list the
            // copied data stays in the panel, but InitTeahousePanel is not called.
            if (gp.GamrPlazaClubInfo.GameRoomRuleTemplateList.Count > 0)
            {
                gp.InitTeahousePanel();
            }
        }

        /// <summary>
        /// Returns two entries, "GameName" and "m_sGameRule", which both start empty so callers can
        /// read them for any game kind. Only eGameKindID_TotalMJ fills them. The text is built in a
        /// fixed order: pay way, player count, then a block chosen by n32GamePlayWayID. An unknown
        /// play-way ID leaves GameName empty and the rule text holding only the pay way and player
        /// count.
        /// </summary>
        public static Dictionary<string, string> GameRuleToText(EGameKindID GameKindID, Common.Logic.CGameKindRule pcGameKindRule, bool bIfTypeGold = false)
        {
            Dictionary<string, string> content = new Dictionary<string, string>();
            content["GameName"] = "";
            content["m_sGameRule"] = "";
            if (GameKindID == Common.Logic.EGameKindID.eGameKindID_TotalMJ)
            {
                // The cast throws if pcGameKindRule is not a CGameKindRule_TotalMJ.
                Common.Logic.CGameKindRule_TotalMJ pcRule = (Common.Logic.CGameKindRule_TotalMJ)pcGameKindRule;
                //支付方式
                if (pcRule.eFriendPayWay == Common.Logic.EFriendPayWay.eFriendPayWay_AAPay)
                {
                    // The pay way line assigns rather than appends, so it always starts the
                    // string. Any other pay way leaves the string empty at this point.
                    content["m_sGameRule"] = "支付方式：AA制 \n";
                }
                if (pcRule.eFriendPayWay == Common.Logic.EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                {
                    content["m_sGameRule"] = "支付方式：房主支付 \n";
                }
                
                //人数
                if (pcRule.un32PlayerNum == 2) content["m_sGameRule"] = content["m_sGameRule"] + "人数：2人 \n";
                // Together with the 2-player line above, only 2, 3 or 4 players add a line. Other
                // counts add nothing.
                if (pcRule.un32PlayerNum == 3) content["m_sGameRule"] = content["m_sGameRule"] + "人数：3人 \n";
                if (pcRule.un32PlayerNum == 4) content["m_sGameRule"] = content["m_sGameRule"] + "人数：4人 \n";
                // Each case sets GameName and appends its own fragments. There is no default case.
                switch(pcRule.n32GamePlayWayID)
                {
                    case 9:
                        {
                            content["GameName"] = "吉林麻将";

                            // In gold mode the circle count is hidden. Otherwise only 2, 4, 6 or 8
                            // circles print.
                            if (!bIfTypeGold)
                            {
                                if (pcRule.un32CircleNum == 2) content["m_sGameRule"] = content["m_sGameRule"] + "圈数：2圈 \n";
                                if (pcRule.un32CircleNum == 4) content["m_sGameRule"] = content["m_sGameRule"] + "圈数：4圈 \n";
                                if (pcRule.un32CircleNum == 6) content["m_sGameRule"] = content["m_sGameRule"] + "圈数：6圈 \n";
                                if (pcRule.un32CircleNum == 8) content["m_sGameRule"] = content["m_sGameRule"] + "圈数：8圈 \n";
                            }
                            // The flag fragments that follow are each followed by two spaces,
                            // whereas block 10 uses one.
                            content["m_sGameRule"] = content["m_sGameRule"] + "规则：";
                            if (pcRule.bIfDianPaoBaoXJia)
                            {
                                // The count printed is players minus one, so 4 players gives 3.
                                content["m_sGameRule"] = content["m_sGameRule"] + "点炮包" + (pcRule.un32PlayerNum - 1).ToString() + "家  ";
                            }
                            if (pcRule.bIfXiaoJiFeiDan)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "小鸡飞蛋  ";
                            }
                            if (pcRule.bIfYaoJiuDan)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "幺九蛋  ";
                            }
                            if (pcRule.bIfAnBao)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "暗宝  ";
                            }
                            if (pcRule.bIfKuaiBao)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "快宝  ";
                            }
                            if (pcRule.bIfYaoJiWanLenBao)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "幺鸡万能宝  ";
                            }
                            if (pcRule.bIfYaoJiDanDingShanShe)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "幺九蛋顶三色  ";
                            }
                            if (pcRule.bIfBiDuiBi)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "闭对闭  ";
                            }
                            if (pcRule.bIfPlayToTheLastCard)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "抓到最后一张  ";
                            }
                            if (pcRule.bIfSouBaYi)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "手把一翻倍  ";
                            }
                            // The score settings are hidden in gold mode. A positive score starts
                            // a new line with its value. An eEGuangGuoCate of 0 and the
                            // stop-when-no-score value each add their own label.
                            if (!bIfTypeGold)
                            {
                                if (pcRule.un32GuangGuoScore > 0)
                                {
                                    content["m_sGameRule"] = content["m_sGameRule"] + "\n逛锅：" + pcRule.un32GuangGuoScore + "分 ";
                                }
                                if (pcRule.eEGuangGuoCate == 0)
                                {
                                    content["m_sGameRule"] = content["m_sGameRule"] + "打满圈数 ";
                                }
                                if (pcRule.eEGuangGuoCate == Common.Logic.EGuangGuoCate.eGuangGuoCate_StopWhileNOFen)
                                {
                                    content["m_sGameRule"] = content["m_sGameRule"] + "没分就停 ";
                                }
                            }
                            // The cap is appended in both modes whenever un32MaxTimes is positive,
                            // on its own line.
                            if (pcRule.un32MaxTimes > 0)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "\n封顶：" + pcRule.un32MaxTimes;
                            }
                        }
                        break;
                    case 10:
                        {
                            content["GameName"] = "吉林晃";

                            // Round counts are hidden in gold mode. Otherwise only 10, 20, 30 or
                            // 40 print.
                            if (!bIfTypeGold)
                            {
                                if (pcRule.un32RoundNum == 10) content["m_sGameRule"] = content["m_sGameRule"] + "局数：10局 \n";
                                if (pcRule.un32RoundNum == 20) content["m_sGameRule"] = content["m_sGameRule"] + "局数：20局 \n";
                                if (pcRule.un32RoundNum == 30) content["m_sGameRule"] = content["m_sGameRule"] + "局数：30局 \n";
                                if (pcRule.un32RoundNum == 40) content["m_sGameRule"] = content["m_sGameRule"] + "局数：40局 \n";
                            }
                            // The base score prints only for 10, 20, 30 or 50. Other values add
                            // nothing, and the egg score follows the same rule.
                            if (pcRule.n32DiFen == 10) content["m_sGameRule"] = content["m_sGameRule"] + "底分：10分 \n";
                            if (pcRule.n32DiFen == 20) content["m_sGameRule"] = content["m_sGameRule"] + "底分：20分 \n";
                            if (pcRule.n32DiFen == 30) content["m_sGameRule"] = content["m_sGameRule"] + "底分：30分 \n";
                            if (pcRule.n32DiFen == 50) content["m_sGameRule"] = content["m_sGameRule"] + "底分：50分 \n";
                            // Each egg score setting prints a pair of values. For example, a
                            // setting of 20 prints 10 / 20.
                            if (pcRule.n32DanFen == 10) content["m_sGameRule"] = content["m_sGameRule"] + "蛋分：5 / 10分 ";
                            if (pcRule.n32DanFen == 20) content["m_sGameRule"] = content["m_sGameRule"] + "蛋分：10 / 20分 ";
                            if (pcRule.n32DanFen == 30) content["m_sGameRule"] = content["m_sGameRule"] + "蛋分：20 / 30分 ";
                            if (pcRule.n32DanFen == 50) content["m_sGameRule"] = content["m_sGameRule"] + "蛋分：30 / 50分 ";
                            // In this block the rule label begins on a new line.
                            content["m_sGameRule"] = content["m_sGameRule"] + "\n规则：";
                            // Only the 2 and 4 counts print a fragment.
                            if (pcRule.eHongZhongNum == Common.Logic.EHongZhongNum.eHongZhongNum_2)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "红中（两张） ";
                            }
                            if (pcRule.eHongZhongNum == Common.Logic.EHongZhongNum.eHongZhongNum_4)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "红中（四张） ";
                            }
                            if (pcRule.bIfMaoYan)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "冒烟 ";
                            }
                            if (pcRule.bIfAnDanMingPai)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "暗蛋明牌 ";
                            }
                            // Only the every-round value of ePiao prints a fragment.
                            if (pcRule.ePiao == Common.Logic.EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_EveryRound)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "飘分 ";
                            }
                            if (pcRule.bIfGangShangJieHua)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "杠上接花 ";
                            }
                            if (pcRule.bIfDianPaoHu)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "点胡 ";
                            }
                        }
                        break;
                    // Blocks 2 and 1 build the same text apart from GameName, and neither reads
                    // bIfTypeGold.
                    case 2:
                        {
                            content["GameName"] = "血流成河";

                            // The cap and the round count print only when positive. The round
                            // count starts a new line.
                            if (pcRule.un32MaxTimes > 0)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "番数：" + pcRule.un32MaxTimes.ToString() + "番 ";
                            }
                            if (pcRule.un32RoundNum > 0)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "\n局数：" + pcRule.un32RoundNum.ToString() + "局 ";
                            }
                            content["m_sGameRule"] = content["m_sGameRule"] + "\n规则：";
                            // The two values are exclusive through else-if. Any other value prints
                            // nothing.
                            if (pcRule.eDianGangHua == Common.Logic.EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_ZhiMo)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "点杠花自摸 ";
                            }
                            else if (pcRule.eDianGangHua == Common.Logic.EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_DianPao)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "点杠花点炮 ";
                            }
                            if (pcRule.bIfHuanSanZhang)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "换三张 ";
                            }
                            if (pcRule.bIfHuJiaoZhuanYi)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "呼叫转移 ";
                            }
                            if (pcRule.bIfMengQing2Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "门清中张 ";
                            }
                            // Reads the same flag as the fragment above, so both labels print
                            // together or neither does.
                            if (pcRule.bIfMengQing2Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "幺九将对 ";
                            }
                            if (pcRule.bIfTianDiHu32Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "天地胡 ";
                            }
                        }
                        break;
                    // Same fragments and order as block 2.
                    case 1:
                        {
                            content["GameName"] = "血战到底";

                            if (pcRule.un32MaxTimes > 0)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "番数：" + pcRule.un32MaxTimes.ToString() + "番 ";
                            }
                            if (pcRule.un32RoundNum > 0)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "\n局数：" + pcRule.un32RoundNum.ToString() + "局 ";
                            }
                            content["m_sGameRule"] = content["m_sGameRule"] + "\n规则：";
                            if (pcRule.eDianGangHua == Common.Logic.EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_ZhiMo)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "点杠花自摸 ";
                            }
                            else if (pcRule.eDianGangHua == Common.Logic.EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_DianPao)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "点杠花点炮 ";
                            }
                            if (pcRule.bIfHuanSanZhang)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "换三张 ";
                            }
                            if (pcRule.bIfHuJiaoZhuanYi)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "呼叫转移 ";
                            }
                            if (pcRule.bIfMengQing2Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "门清中张 ";
                            }
                            // Reads the same flag as the fragment above, so both labels print
                            // together or neither does.
                            if (pcRule.bIfMengQing2Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "幺九将对 ";
                            }
                            if (pcRule.bIfTianDiHu32Times)
                            {
                                content["m_sGameRule"] = content["m_sGameRule"] + "天地胡 ";
                            }
                        }
                        break;
                }
            }
            // Both keys are always present, possibly with empty strings, for any game kind or
            // play-way ID.
            return content;
        }
    }
}
