/*
 * Reads server messages for the plaza's friend, bank, task, ranking, broadcast and room-position
 * features, and turns each one into a change of shared state, an event for listeners, or both.
 * Each handler pulls fields from the CMsg in a fixed sequence, usually a count or length followed
 * by that many items or bytes. The read order must match the sender's layout exactly, or every
 * later field shifts. Results go out through CGameEvent.Broadcast or Common_GameEvent.BroadCast
 * under numeric or enum event IDs. Handlers share SelfUser, TaskInfoDic, PackListItem,
 * bIfShowWheel, m_pcBroadCastInfoList and GamePlazaInstance.PlayWayDic, and the task-update
 * handler only finds entries that the task-list handler has already stored in TaskInfoDic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Framework;
using Common.Present;


namespace Common.Logic
{
    /// <summary>
    /// 广场主逻辑类负责处理与服务器交互的逻辑
    /// </summary>
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Builds the friend list from a count followed by one fixed-layout record per friend,
        /// sorts it by last login time and broadcasts it under event 200048. A count of zero still
        /// broadcasts an empty list.
        /// </summary>
        private void OnMsg_NotifyFriendList(CMsg pcMsg)
        {
          
            List<FriendListInfo> lstFriendList = new List<FriendListInfo>();


            // The count is read before any record and the loop consumes exactly that many records,
            // so the count and the records that follow it must agree.
            uint un32FriendNum = pcMsg.GetUInt32();
            Debug.Log("OnMsg_NotifyFriendList un32FriendNum:" + un32FriendNum);

            for (int i = 0; i < un32FriendNum; i++)
            {
                FriendListInfo FriendListInfo = new FriendListInfo();

                FriendListInfo.UserID = pcMsg.GetUInt32();
                FriendListInfo.IconID = pcMsg.GetUInt32();
                FriendListInfo.Status = pcMsg.GetBoolean();

                // Every string on the wire is a length followed by its bytes; this one local holds
                // the name length and is then reused for the URL length.
                uint un32TokenIDLen = pcMsg.GetUInt32();
                FriendListInfo.UserName = pcMsg.GetString(un32TokenIDLen,
                                                                System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32TokenIDLen = pcMsg.GetUInt32();
                FriendListInfo.GaneUserURl = pcMsg.GetString(un32TokenIDLen,
                                                                System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                // Sex and last login time come after the two strings, so they can only be read
                // once both strings have been consumed.
                FriendListInfo.nSex = pcMsg.GetByte();
                FriendListInfo.un32LastLoginSec = pcMsg.GetUInt32();
                lstFriendList.Add(FriendListInfo);
            }

            // Puts the newest login first. With a.un32LastLoginSec = 50 and b.un32LastLoginSec =
            // 100, the comparer returns 100 - 50 = 50, which is positive, so b is placed ahead of
            // a.
            lstFriendList.Sort((FriendListInfo a, FriendListInfo b) =>
            {
                return (int)(b.un32LastLoginSec - a.un32LastLoginSec);
            });

            CGameEvent.Broadcast<List<FriendListInfo>>(200048, lstFriendList);
        }
        //更新保险柜记录
        private void OnMsg_NotifyBankRecord(CMsg pcMsg)
        {
       
            Debug.Log("OnMsg_NotifyBankRecord");

            List<RankPanelInfo> lstAccess_bank = new List<RankPanelInfo>();

            // The bank header is read in this order: total carried gold and total user gold as
            // Int64, the record count as UInt32, then the password-changed flag. All four come
            // before the records.
            Int64 n64TotalBankCarryGold = pcMsg.GetInt64();

            Int64 n64TotalGameUserGold = pcMsg.GetInt64();

            uint n32UserCount = pcMsg.GetUInt32();

            bool bIfChangedBankPwd = pcMsg.GetBoolean();

            // Each record has four fields: time as UInt32, operation type as a UInt32 cast to
            // EOperationType, then carried gold and deposit as Int64.
            for (int i = 0; i < n32UserCount; i++)
            {
                RankPanelInfo Access_Bank = new RankPanelInfo();

                Access_Bank.Time = pcMsg.GetUInt32();
                Access_Bank.eOperationType = (EOperationType)pcMsg.GetUInt32();
                Access_Bank.CarryGold = pcMsg.GetInt64();
                Access_Bank.MyDeposit = pcMsg.GetInt64();



                lstAccess_bank.Add(Access_Bank);

            }

            // Listeners get the record list together with both totals and the password flag.
            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyBankRecord, lstAccess_bank, n64TotalBankCarryGold, n64TotalGameUserGold, bIfChangedBankPwd);
        }

        /// <summary>
        /// 收到更改玩家信息返回
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_NotifyChangeGameUserInfo(CMsg pcMsg)
        {
            Debug.Log("OnMsg_NotifyChangeGameUserInfo");
            // The switch below does not check bIfSuccess; the flag is only passed on in the final
            // broadcast.
            bool bIfSuccess = pcMsg.GetBoolean();
            uint un32ModifyType = pcMsg.GetUInt32();

            // The new value always arrives as text, and the modify type decides how it is applied.
            uint un32ModifyValueLen = pcMsg.GetUInt32();
            string pszModifyValue = pcMsg.GetString(un32ModifyValueLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);//修改值

            // A modify type with no case here changes nothing locally but still reaches the
            // broadcast at the end.
            switch ((GamePlaza.Logic.EChangGameUserInfoType)un32ModifyType)
            {
                case GamePlaza.Logic.EChangGameUserInfoType.GameUserInfoType_UserSex:
                    // byte.Parse throws if the text is not an integer from 0 to 255, and then the
                    // broadcast below is not sent.
                    SelfUser.Sex = byte.Parse(pszModifyValue);

                    // Sex 1 together with RoleModel 2 requests collection 1, and sex 0 together
                    // with RoleModel 1 requests collection 2. Any other pairing sends no request.
                    if(SelfUser.Sex == 1 && SelfUser.RoleModel == 2)
                    {
                        PostMsgToCS_AskUseCollection(1);
                    }
                    else if(SelfUser.Sex == 0 && SelfUser.RoleModel == 1)
                    {
                        PostMsgToCS_AskUseCollection(2);
                    }

                    break;
                case GamePlaza.Logic.EChangGameUserInfoType.GameUserInfoType_HeadIcon:
                    SelfUser.HeaderIconURL = pszModifyValue;

                    // Item 19 in category 4 is decremented only when both dictionary keys exist.
                    // The pack-change event is broadcast either way.
                    if(PackListItem.ContainsKey(4) && PackListItem[4].ContainsKey(19))
                    {
                        PackListItem[4][19].num -= 1;
                    }

                    Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_PackItemChange, null);

                    break;
                case GamePlaza.Logic.EChangGameUserInfoType.GameUserInfoType_UserPwd:
                    SelfUser.GameUserPwd = pszModifyValue;
                    break;
                case GamePlaza.Logic.EChangGameUserInfoType.GameUserInfoType_UserName:
                    SelfUser.NickName = pszModifyValue;

                    // Does the same as the head-icon case, but for item 18 in category 4.
                    if (PackListItem.ContainsKey(4) && PackListItem[4].ContainsKey(18))
                    {
                        PackListItem[4][18].num -= 1;
                    }

                    Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_PackItemChange, null);
                    break;
            }


            // Listeners get the success flag, the raw modify type and the text value in the order
            // they were read.
            CGameEvent.Broadcast<bool, uint, string>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyChangGameUserInfo, bIfSuccess, un32ModifyType, pszModifyValue);

        }

        /// <summary>
        /// 退出游戏
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_NotifyConnectClose(CMsg pcMsg)
        {
            // Reads nothing from the message; it only logs an error and broadcasts the close
            // event.
            Debug.LogError("OnMsg_NotifyConnectClose   IsNetCollide is  False !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! ");

            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyConnectClose);
        }

        /// <summary>
        /// CReviewMgr.ParseReviewEvent does all the parsing of the review payload. The event, which
        /// carries no arguments, is broadcast only after that call returns.
        /// </summary>
        private void OnMsg_NotifyReviewInfo(CMsg pcMsg)
        {
            GamePlaza.Logic.CReviewMgr.ParseReviewEvent(pcMsg);

            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyReviewInfo);
        }

        /// <summary>
        /// 被邀请去好友房
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_InviteForFriendsRoom(CMsg pcMsg)
        {
   
            // The room ID is read as UInt64, then a length-prefixed user name. The broadcast
            // passes the name first and the room ID second, the reverse of the wire order.
            ulong un32GameRoomID = pcMsg.GetUInt64();

            uint un32UserIDLen = pcMsg.GetUInt32();

            string pszUserName = pcMsg.GetString(un32UserIDLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            CGameEvent.Broadcast<string,ulong>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_InviteForFriendsRoom, pszUserName, un32GameRoomID);

        }

        /// <summary>
        /// 返回的好友数据
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_NotifyActiveFriendsList(CMsg pcMsg)
        {
            List<GamePlazaFriendInfo> lstFriendInfo = new List<GamePlazaFriendInfo>();

            // Each record is read in this order: user ID, URL, nickname, head number, state as a
            // UInt32 cast to EUserState, and sex as one byte. The finished list goes out under
            // event 200042.
            uint un32UserID_Num = pcMsg.GetUInt32();


            for (int i = 0; i < un32UserID_Num; i++)
            {
                GamePlazaFriendInfo pcFriendInfo = new GamePlazaFriendInfo();

                pcFriendInfo.un32UserID = pcMsg.GetUInt32();
                Debug.Log("FriendInfoList + pcFriendInfo.sUerName: " + pcFriendInfo.un32UserID);

                uint un32TokenIDLen;

                un32TokenIDLen = pcMsg.GetUInt32();
                Debug.Log("sUerURL_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sUerURL = pcMsg.GetString(un32TokenIDLen,
                                                                    System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("FriendInfoList + pcFriendInfo.sUerURL:" + pcFriendInfo.sUerURL);

                un32TokenIDLen = pcMsg.GetUInt32(); Debug.Log("sNickName_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sNickName = pcMsg.GetString(un32TokenIDLen,
                                                                        System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("加添FriendInfoList + pcFriendInfo.sNickName:" + pcFriendInfo.sNickName);

                pcFriendInfo.un32HeadNO = pcMsg.GetUInt32();

                pcFriendInfo.EUserState = (EUserState)pcMsg.GetUInt32();

                pcFriendInfo.nSex = pcMsg.GetByte();

                lstFriendInfo.Add(pcFriendInfo);

            }

            CGameEvent.Broadcast<List<GamePlazaFriendInfo>>(200042, lstFriendInfo);

        }

      

        /// <summary>
        /// The global ranking layout differs from the friend records. Gold comes first as UInt64,
        /// followed by win count, user ID, URL, nickname, head number and a friend flag.
        /// </summary>
        private void OnMsg__NotifyGolbalRankList(CMsg pcMsg)
        {
            Debug.Log(" OnMsg__AskFriendInfoRet() 下行协议");

            List<GamePlazaFriendInfo> lstFriendInfo = new List<GamePlazaFriendInfo>();

            uint un32UserID_Num = pcMsg.GetUInt32();

            for (int i = 0; i < un32UserID_Num; i++)
            {
                GamePlazaFriendInfo pcFriendInfo = new GamePlazaFriendInfo();

                // The cast to uint keeps only the low 32 bits. For example, gold of 4,294,967,296
                // (2^32) is stored as 0, and the sort below compares these truncated values.
                pcFriendInfo.un32UuerGold = (uint)pcMsg.GetUInt64();

                pcFriendInfo.un32Win = pcMsg.GetUInt32();

                pcFriendInfo.un32UserID = pcMsg.GetUInt32();

                Debug.Log("FriendInfoList + pcFriendInfo.sUerName: " + pcFriendInfo.un32UserID);



                uint un32TokenIDLen;

                un32TokenIDLen = pcMsg.GetUInt32();
                Debug.Log("sUerURL_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sUerURL = pcMsg.GetString(un32TokenIDLen,
                                                                    System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("FriendInfoList + pcFriendInfo.sUerURL:" + pcFriendInfo.sUerURL);

                un32TokenIDLen = pcMsg.GetUInt32(); Debug.Log("sNickName_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sNickName = pcMsg.GetString(un32TokenIDLen,
                                                                        System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("加添FriendInfoList + pcFriendInfo.sNickName:" + pcFriendInfo.sNickName);

                pcFriendInfo.un32HeadNO = pcMsg.GetUInt32();

                pcFriendInfo.bIsFriend = pcMsg.GetBoolean();

                lstFriendInfo.Add(pcFriendInfo);

            }

            // Sorts by gold, highest first. With a = 300 and b = 500, 500.CompareTo(300) is
            // positive, so b is placed ahead of a.
            lstFriendInfo.Sort((GamePlazaFriendInfo a, GamePlazaFriendInfo b) =>
            {
                return b.un32UuerGold.CompareTo(a.un32UuerGold);
            });

            // Uses the same event ID, 200036, as the friend-info handler, so listeners on that ID
            // receive lists from both handlers.
            CGameEvent.Broadcast<List<GamePlazaFriendInfo>>(200036, lstFriendInfo);
        }


        /// <summary>
        /// 分享说已经精进
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_eMsgToGCFromCS_NotifyGameUserAlms(CMsg pcMsg)
        {
            // Reads nothing from the message and only forwards the notice as an argument-less
            // event.
            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlms);
        }
        /// <summary>
        /// 收到玩家的金基本信息
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_eMsgToGCFromCS_NotifyGameUserAlmsBaseInfo(CMsg pcMsg)
        {
            JiuJiJInBaseInfo info = new JiuJiJInBaseInfo();

            info.IsGot = pcMsg.GetUInt32();
            info.un32ToDayGotTimes = pcMsg.GetUInt32();
            info.un32ToDayRemainTimes = pcMsg.GetUInt32();

            // IsGot equal to 1 hides the Jiujijin wheel entry. Otherwise the entry is shown only
            // when gold is below 2000. With 2000 or more gold and IsGot not 1, the existing flag
            // is left unchanged.
            if (info.IsGot == 1)
            {
                bIfShowWheel[eWelfareType.eWelfareType_Jiujijin] = false;
            }
            else
            {
                if (SelfUser.Gold < 2000)
                {
                    bIfShowWheel[eWelfareType.eWelfareType_Jiujijin] = true;
                }
            }

            // The same object is stored in TodayJiujijinInfo and broadcast, so stored state and
            // listeners refer to one instance.
            TodayJiujijinInfo = info;

            CGameEvent.Broadcast<JiuJiJInBaseInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, info);
        }
        /// <summary>
        /// 好友榜玩家战绩
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_eMsgToGCFromCS_NotifyFriendsRecord(CMsg pcMsg)
        {
            List<FriendZhanJi> list = new List<FriendZhanJi>();

            uint un32GameUserID = pcMsg.GetUInt32();

            // A record for another user ID is dropped before anything else is read, and no event
            // is sent.
            if (SelfUser.GameUserID != un32GameUserID)
            {
                return;
            }

            // Ranking index and value are read to move past them; only the record list is
            // broadcast, under 200037.
            Int32 n32RankingIndex = pcMsg.GetInt32();
            Int32 n32RankingValue = pcMsg.GetInt32();

            Int32 n32FriendsRecordNum = pcMsg.GetInt32();


            // The count is a signed Int32, so a count of zero or below yields an empty list.
            for (int i = 0; i < n32FriendsRecordNum; i++)
            {
                FriendZhanJi info = new FriendZhanJi();

                // Each record is read in this order: room ID and round ID as UInt64, then kind ID,
                // play way ID, score change, battle time and room password.
                info.un32GameRoomID = pcMsg.GetUInt64();
                info.un64GameRoundID = pcMsg.GetUInt64();
                info.un32UserGameKindID = pcMsg.GetUInt32();
                info.un32UserPlayWayID = pcMsg.GetUInt32();
                info.n32ScoreChanged = pcMsg.GetInt32();
                info.un32UserBattleTime = pcMsg.GetUInt32();
                info.n32GameRoomPwd = pcMsg.GetInt32();

                list.Add(info);
            }

            CGameEvent.Broadcast<List<FriendZhanJi>>(200037, list);

        }

        /// <summary>
        /// Builds the friend ranking. The record layout differs from the global ranking: gold is a
        /// UInt32, and each record ends with an open-ID string and a present flag instead of a
        /// friend flag. The player's own entry is then added and the whole list is sorted by gold.
        /// </summary>
        private void OnMsg__NotifyFriendInfoRet(CMsg pcMsg)
        {    
            Debug.Log(" OnMsg__AskFriendInfoRet() 下行协议");

            List<GamePlazaFriendInfo> lstFriendInfo = new List<GamePlazaFriendInfo>();

            uint un32UserID_Num = pcMsg.GetUInt32();

            

            for (int i = 0; i < un32UserID_Num; i++)
            {
                GamePlazaFriendInfo pcFriendInfo = new GamePlazaFriendInfo();

                pcFriendInfo.un32UuerGold = pcMsg.GetUInt32();

                pcFriendInfo.un32Win = pcMsg.GetUInt32();

                pcFriendInfo.un32UserID = pcMsg.GetUInt32();

                Debug.Log("FriendInfoList + pcFriendInfo.sUerName: " + pcFriendInfo.un32UserID);

                uint un32TokenIDLen;

                un32TokenIDLen = pcMsg.GetUInt32();
                Debug.Log("sUerURL_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sUerURL = pcMsg.GetString(un32TokenIDLen,
                                                                    System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("FriendInfoList + pcFriendInfo.sUerURL:" + pcFriendInfo.sUerURL);

                un32TokenIDLen = pcMsg.GetUInt32(); Debug.Log("sNickName_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sNickName = pcMsg.GetString(un32TokenIDLen,
                                                                        System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                Debug.Log("加添FriendInfoList + pcFriendInfo.sNickName:" + pcFriendInfo.sNickName);

                pcFriendInfo.un32HeadNO = pcMsg.GetUInt32();
                // The third string in each record reuses the same length local.
                un32TokenIDLen = pcMsg.GetUInt32();
                Debug.Log("sNickName_un32TokenIDLen" + un32TokenIDLen);
                pcFriendInfo.sUserOpenID = pcMsg.GetString(un32TokenIDLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                pcFriendInfo.IsPresent = pcMsg.GetUInt32();
                lstFriendInfo.Add(pcFriendInfo);

            }

            //把玩家自己添加进排行榜列表

            GamePlazaFriendInfo pcSelfFriendInfo = new GamePlazaFriendInfo();
            // The self entry is built from SelfUser, not from the message. Its open ID and present
            // flag keep their default values.
            pcSelfFriendInfo.un32UserID = SelfUser.GameUserID;
            pcSelfFriendInfo.sUerURL = SelfUser.HeaderIconURL;
            pcSelfFriendInfo.sNickName = SelfUser.NickName;
            pcSelfFriendInfo.un32UuerGold = (uint)SelfUser.Gold;
            pcSelfFriendInfo.un32Win = SelfUser.WinAllGameRoundNum;
            pcSelfFriendInfo.un32HeadNO = SelfUser.HeadImgID;
            // Adding the self entry before sorting places the player among the friends by gold.
            lstFriendInfo.Add(pcSelfFriendInfo);

            // Sorts by gold, highest first. List.Sort is not stable, so entries with equal gold
            // can come out in any order.
            lstFriendInfo.Sort((GamePlazaFriendInfo a, GamePlazaFriendInfo b) =>
            {
                return b.un32UuerGold.CompareTo(a.un32UuerGold);
            });

            CGameEvent.Broadcast<List<GamePlazaFriendInfo>>(200036, lstFriendInfo);

        }

        /// <summary>
        /// Reads three UInt32 values and then three length-prefixed strings. Only the last string
        /// is logged, and nothing is stored or broadcast.
        /// </summary>
        private void OnMsg_AskOrderRetInfo(CMsg pcMsg)
        {
            uint return1 = pcMsg.GetUInt32();

            uint OrderID = pcMsg.GetUInt32();

            // OrderLen is a plain UInt32, not the length of the next string; the token's own
            // length is read on the following line.
            uint OrderLen = pcMsg.GetUInt32();

            uint OrderTokenIDLen = pcMsg.GetUInt32();
            string OrderToken = pcMsg.GetString(OrderTokenIDLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            uint OrderLenUrl = pcMsg.GetUInt32();
            string UrlOrder = pcMsg.GetString(OrderLenUrl,
                                                                   System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            uint begin = pcMsg.GetUInt32();
            string Final = pcMsg.GetString(begin, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            Debug.Log(Final + "in OnMsg_AskOrderRetInfo");
            Debug.Log("Now AskOrderRetInfo() is Running!");
        }


        /// <summary>
        /// 更新玩家对局记录
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_NotifyGameUserBaseBattleRecord(CMsg pcMsg)
        {
            // The new-play-way flag starts true and is cleared only when this kind's list already
            // contains the play way.
            bool bIfIsNewGameInfo = true;

            uint un32GameUserID = pcMsg.GetUInt32();

            // A record for another user returns before any SelfUser field changes.
            if (SelfUser.GameUserID != un32GameUserID)
            {
                return;
            }

            uint un32GameKindID = pcMsg.GetUInt32();
            uint un32PlayWayID = pcMsg.GetUInt32();

            // The per-game counts overwrite SelfUser on every matching message, whether or not the
            // play way is new.
            SelfUser.PlayThisGameRoundNum = pcMsg.GetUInt32();

            SelfUser.WinThisGameRoundNum = pcMsg.GetUInt32();


            // PlayWayDic records which play ways of each kind have already been added to the
            // totals. A kind seen for the first time gets an empty list, so the Add below has a
            // target.
            if (GamePlazaInstance.PlayWayDic.ContainsKey(un32GameKindID))
            {
                for (int i = 0; i < GamePlazaInstance.PlayWayDic[un32GameKindID].Count; i++)
                {
                    if (GamePlazaInstance.PlayWayDic[un32GameKindID][i] == un32PlayWayID)
                    {
                        bIfIsNewGameInfo = false;
                    }
                }
            }
            else
            {
                List<uint> missionItems = new List<uint>();

                GamePlazaInstance.PlayWayDic.Add(un32GameKindID, missionItems);
            }
            // Totals grow only the first time a kind and play-way pair arrives. For example, a
            // first message with 10 plays adds 10 to PlayAllGameRoundNum. A later message for the
            // same pair with 12 plays only replaces PlayThisGameRoundNum.
            if (bIfIsNewGameInfo)
            {
                GamePlazaInstance.PlayWayDic[un32GameKindID].Add(un32PlayWayID);

                SelfUser.PlayAllGameRoundNum = SelfUser.PlayAllGameRoundNum + SelfUser.PlayThisGameRoundNum;
                SelfUser.WinAllGameRoundNum = SelfUser.WinAllGameRoundNum + SelfUser.WinThisGameRoundNum;
            }

           
            //多牌信息
            List<MJInfo_TotalMJ> lstMJInfo = new List<MJInfo_TotalMJ>();

            // Only messages for kind 20008 carry a trailing list: a count, then four bytes per
            // entry (tile number, real card ID, working card ID and state). The list is broadcast
            // under 200035. Messages for any other kind broadcast nothing.
            if (un32GameKindID == 20008)
            {
                uint un32BufferLen = pcMsg.GetUInt32();
                for (int j = 0; j < un32BufferLen; j++)
                {
                            MJInfo_TotalMJ info = new MJInfo_TotalMJ();

                            info.bMJNO = pcMsg.GetByte();
                            info.bRealCardID = pcMsg.GetByte();
                            info.bWorkCardID = pcMsg.GetByte();
                            info.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();

                            lstMJInfo.Add(info);
                }
                CGameEvent.Broadcast<List<MJInfo_TotalMJ>>(200035, lstMJInfo);

            }
          
        }

        /// <summary>
        /// Builds a map from game-kind ID to open level. A duplicate kind ID keeps the last level
        /// read. The map is broadcast under 200034 together with the maximum player number.
        /// </summary>
        private void OnMsg_NotifyGameKindBaseInfo(CMsg pcMsg)
        {
            Dictionary<int, int> dicGameKindList = new Dictionary<int, int>();
            int n32ListNum = pcMsg.GetInt32();
            // The maximum player number is a single value sent before the entries, not one value
            // per entry.
            int n32MaxPlayerNum = pcMsg.GetInt32();

            for (int i = 0; i < n32ListNum; i++)
            {
                int gameKindEnum = pcMsg.GetInt32();
                int n32OpenLevel = pcMsg.GetInt32();
                if (dicGameKindList.ContainsKey(gameKindEnum))
                {
                    dicGameKindList[gameKindEnum] = n32OpenLevel;
                }
                else
                {
                    dicGameKindList.Add(gameKindEnum, n32OpenLevel);
                }
            }
            CGameEvent.Broadcast<int, Dictionary<int, int>>(200034, n32MaxPlayerNum, dicGameKindList);
        }
        /// <summary>
        /// 通知成就完成
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private void OnMsg_NotifyGameUserTaskData(CMsg pcMsg)
        {
            // This user ID is also used as the record ID when GetTaskInfo looks up the task below.
            uint un32GameUserID = pcMsg.GetUInt32();

            // Two length-prefixed strings are read and discarded only to advance the cursor to the
            // task kind.
            uint un32ReviewIDLen = (uint)pcMsg.GetInt32();
            pcMsg.GetString(un32ReviewIDLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            uint un32ReviewTitleLen = (uint)pcMsg.GetInt32();
            pcMsg.GetString(un32ReviewTitleLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            uint eTaskKind = pcMsg.GetUInt32();

            TaskInfo info = GetTaskInfo(eTaskKind, un32GameUserID);

            // An unknown task returns before the award fields are read, and nothing is broadcast.
            if (info == null)
            {
                return;
            }

            // Removing the entry and adding it back moves the updated task to the end of its
            // kind's list, so it loses the position given by the task-list sort.
            TaskInfoDic[eTaskKind].Remove(info);

            info.eTaskAwardKind = (ETaskAwardKind)pcMsg.GetUInt32();
            info.un64AwardNum = pcMsg.GetUInt64();
            info.un32TaskTempID = pcMsg.GetUInt32();
            info.un64Account = pcMsg.GetUInt64();
            info.un64AccomplishNum = pcMsg.GetUInt64();
            info.bIfGotAward = pcMsg.GetByte();

            // The key is known to exist here, because GetTaskInfo found the entry under this kind.
            TaskInfoDic[eTaskKind].Add(info);

            // Broadcasts the whole shared dictionary instance under 200032, not only the changed
            // task.
            CGameEvent.Broadcast<Dictionary<uint, List<TaskInfo>>>(200032, TaskInfoDic);
        }



        /// <summary>
        /// Replaces the stored broadcast list with the entries in this message, then sends it
        /// wrapped in a CGameEventDataList.
        /// </summary>
        private void OnMsg_NotifyBroadcastInfo(CMsg pcMsg)
        {

            // Clearing the shared list first means each message replaces the previous set instead
            // of adding to it.
            m_pcBroadCastInfoList.Clear();
            int cnt = pcMsg.GetInt32();
            for (int i = 0; i < cnt; i++)
            {
                BroadCastInfo pcBroadCastInfo = new BroadCastInfo();

                pcBroadCastInfo.un32ID = pcMsg.GetUInt32();

                // The text length is read as Int32 and cast to uint before reading the string.
                uint un32BroadCastInfoLen = (uint)pcMsg.GetInt32();
                pcBroadCastInfo.szBroadcast = pcMsg.GetString(un32BroadCastInfoLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                pcBroadCastInfo.tTime = pcMsg.GetUInt32();
                pcBroadCastInfo.tStartTime = pcMsg.GetUInt32();
                pcBroadCastInfo.tEndTime = pcMsg.GetUInt32();

                pcBroadCastInfo.un32Interval = pcMsg.GetUInt32();
                pcBroadCastInfo.bisLoop = pcMsg.GetBoolean();


                m_pcBroadCastInfoList.Add(pcBroadCastInfo);

                if (pcBroadCastInfo.bisLoop == false)
                {
                    m_pcBroadCastInfoList.Add(pcBroadCastInfo);
                }

            }

            CGameEventDataList<BroadCastInfo> pcList = new CGameEventDataList<BroadCastInfo>();
            // Assigns a reference to the field itself, so listeners hold the same list that the
            // next message will clear and refill.
            pcList.list = m_pcBroadCastInfoList;
            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyBroadcastInfo, pcList);
        }
        /// <summary>
        /// Searches the kind's list in order and returns the first entry whose record ID matches.
        /// It returns null when the kind has no list or no entry matches.
        /// </summary>
        TaskInfo GetTaskInfo(uint TaskKind, uint un32RecordID)
        {
            if (TaskInfoDic.ContainsKey(TaskKind))
            {
                for (int i = 0; i < TaskInfoDic[TaskKind].Count; i++)
                {
                    if (TaskInfoDic[TaskKind][i].un32RecordID == un32RecordID)
                    {
                        return TaskInfoDic[TaskKind][i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 收到普通任务数据
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyGameUserTasklist(CMsg pcMsg)
        {

            // The full task list replaces the dictionary: it is cleared first, then each record is
            // grouped by eTaskKind, and a kind's list is created when its first task arrives.
            uint un32Num = pcMsg.GetUInt32();

            TaskInfoDic.Clear();

            for (int i = 0; i < un32Num; i++)
            {
                TaskInfo info = new TaskInfo();
                info.un32RecordID = pcMsg.GetUInt32();

                // Name and description lengths are read as Int32 and cast to uint, like the other
                // length prefixes in this handler.
                uint un32TaskNameLen = (uint)pcMsg.GetInt32();
                info.szTaskName = pcMsg.GetString(un32TaskNameLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                uint un32TaskDescriptionLen = (uint)pcMsg.GetInt32();
                info.szTaskDescription = pcMsg.GetString(un32TaskDescriptionLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                info.eTaskKind = pcMsg.GetUInt32();
                info.eTaskAwardKind = (ETaskAwardKind)pcMsg.GetUInt32();

                info.un64AwardNum = pcMsg.GetUInt64();

                info.un32TaskTempID = pcMsg.GetUInt32();
                info.un64Account = pcMsg.GetUInt64();
                info.un64AccomplishNum = pcMsg.GetUInt64();

                info.bIfFilishTask = pcMsg.GetByte();
                info.bIfGotAward = pcMsg.GetByte();

                // Each record ends with the accomplish kind, read as Int32.
                info.eTaskAccomplishKind = (ETaskAccomplishKind)pcMsg.GetInt32();
                if (TaskInfoDic.ContainsKey(info.eTaskKind))
                {
                    TaskInfoDic[info.eTaskKind].Add(info);
                }
                else
                {
                    List<TaskInfo> list = new List<TaskInfo>();
                    list.Add(info);
                    TaskInfoDic.Add(info.eTaskKind, list);
                }
            }

            //排序
            foreach (List<TaskInfo> list in TaskInfoDic.Values)
            {
                // The first pass orders each list by progress ratio, un64Account /
                // un64AccomplishNum, highest first. For example, 3/10 = 0.3 at i and 8/10 = 0.8 at
                // j are swapped, so 0.8 moves ahead. Float division does not throw: a zero target
                // yields infinity, or NaN when both values are zero.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        float val_i = 0;
                        // A null entry counts as a ratio of 0 in this pass.
                        if (list[i] != null)
                        {
                            val_i = (float)list[i].un64Account / (float)list[i].un64AccomplishNum;
                        }
                        float val_j = 0;
                        if (list[j] != null)
                        {
                            val_j = (float)list[j].un64Account / (float)list[j].un64AccomplishNum;
                        }
                        if (val_i < val_j)
                        {
                            TaskInfo tempInfo = list[i];
                            list[i] = list[j];
                            list[j] = tempInfo;
                        }
                    }
                }

                //任务领取状态排序
                for (int i = 0; i < list.Count - 1; i++)
                {
                    // The second pass moves entries with a smaller bIfGotAward value ahead of
                    // larger ones; for example, 0 is placed before 1.
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].bIfGotAward > list[j].bIfGotAward)
                        {
                            TaskInfo tempInfo = list[i];
                            list[i] = list[j];
                            list[j] = tempInfo;
                        }
                    }
                }
            }



            // Broadcasts the whole dictionary under 200030. Like the other int-returning handlers
            // here, it always returns 0.
            CGameEvent.Broadcast<Dictionary<uint, List<TaskInfo>>>(200030, TaskInfoDic);





            return 0;
        }
        /// <summary>
        /// 进入游戏房间失败，期间游戏服务器挂点了，返回大厅
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyBackToGamePlazaBeacuseOfGSFail(CMsg pcMsg)
        {
            // Reads nothing from the message and only broadcasts the return-to-plaza event.
            CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyBackToGamePlazaBeacuseOfGSFail);

            return 0;
        }

        /// <summary>
        /// 收到当前可参与房间的信息
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyGoldRoomKindList(CMsg pcMsg)
        {
            // Returns 0 without reading the message.
            return 0;
        }
        /// <summary>
        /// 应该显示的排行榜数据
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyRankingList(CMsg pcMsg)
        {
            RankingInfo info =new RankingInfo();

            // The rank kind comes first, then the player count as UInt32, then each player's ID,
            // head URL, nickname and gold as Int64.
            info.eRankKindID = (ERankKindID)pcMsg.GetInt32();
            uint n32MaxExitLen = pcMsg.GetUInt32();

            for(int i = 0;i<n32MaxExitLen;i++)
            {
                RankingInfo.RankingPlayerInfo pcInfo = new RankingInfo.RankingPlayerInfo();
                pcInfo.un32GameUserID = pcMsg.GetUInt32();
                uint size = (uint)pcMsg.GetInt32();
                pcInfo.pszHeadUrl =  pcMsg.GetString(size, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                size = (uint)pcMsg.GetInt32();
                pcInfo.pszNickName = pcMsg.GetString(size, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                pcInfo.dGold = pcMsg.GetInt64();
                // Inserting at index 0 reverses the wire order. Players sent as A, B, C end up in
                // lERankPlayerInfo as C, B, A.
                info.lERankPlayerInfo.Insert(0, pcInfo);
            }

      

            CGameEvent.Broadcast<RankingInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskRankingRet, info);

            return 0;
        }

        /// <summary>
        /// 收到当前的玩家的游戏大厅编号
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyCurGameHallID(CMsg pcMsg)
        {
            uint un32GameHallID = pcMsg.GetUInt32();
            // The hall ID is stored only when SelfUser exists; otherwise the value is dropped.
            if (SelfUser != null)
            {
                SelfUser.CurPosInfo.un32GameServerID = un32GameHallID;
            }

            return 0;
        }

        /// <summary>
        /// 收到当前的玩家的游戏房间编号
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyCurGameRoomID(CMsg pcMsg)
        {
            ulong un64GameRoomID = pcMsg.GetUInt64();
            int n32GameRoomPwd = pcMsg.GetInt32();
            // Room ID and password are both read before the null check, so the cursor advances
            // either way, and the two values are stored together.
            if (SelfUser != null)
            {
                SelfUser.CurPosInfo.un64GameRoomID = un64GameRoomID;
                SelfUser.CurPosInfo.n32GameRoomPwd = n32GameRoomPwd;
            }
            return 0;
        }

        /// <summary>
        /// 快速加入游戏等待的返回结果
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyQuickBeginWaitResult(CMsg pcMsg)
        {
            // All six fields are read before the user check.
            uint un32GameUserID = pcMsg.GetUInt32();

            uint un32GameServerID = pcMsg.GetUInt32();
            ulong un64GameRoomID = pcMsg.GetUInt64();
            int n32GameRoomPwd = pcMsg.GetInt32();
            EGameKindID eGameKindID = (EGameKindID)pcMsg.GetInt32();
            uint un32GameSeatID = pcMsg.GetUInt32();

            // A mismatched user ID logs a warning and returns without changing NewPosInfo or
            // sending any request.
            if (SelfUser.GameUserID != un32GameUserID)
            {
                Debug.LogWarning("OnMsg_NotifQuickBeginWaitResult() SelfUser.GameUserID:" + SelfUser.GameUserID + " un32GameUserID:" + un32GameUserID);
                return 0;
            }

            // NewPosInfo holds the target position, and the same five values are sent back in the
            // check-enter request that follows.
            SelfUser.NewPosInfo.un32GameServerID = un32GameServerID;
            SelfUser.NewPosInfo.un64GameRoomID = un64GameRoomID;
            SelfUser.NewPosInfo.n32GameRoomPwd = n32GameRoomPwd;
            SelfUser.NewPosInfo.eGameKindID = eGameKindID;
            SelfUser.NewPosInfo.un32GameSeatID = un32GameSeatID;

            //快速开始等待。
            PostMsgToCS_AskCheckEnterGameHall(eGameKindID, un32GameServerID, un64GameRoomID, n32GameRoomPwd, un32GameSeatID);

            return 0;
        }

        /// <summary>
        /// 开始快速加入游戏匹配的返回结果
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyWaitQuickBegin(CMsg pcMsg)
        {
            uint un32GameUserID = pcMsg.GetUInt32();
            SelfUser.NewPosInfo.eGameKindID = (EGameKindID)pcMsg.GetUInt32();
            SelfUser.NewPosInfo.un32GameRoomTempID = pcMsg.GetUInt32();
            // The current hall and room references are cleared before the state changes to
            // matching. The loading kind is copied from the new kind.
            CurGameHall = null;
            CurGameRoom = null;
            Debug.Log("OnMsg_NotifyWaitQuickBegin() CurWaitGameKindID:" + (int)SelfUser.NewPosInfo.eGameKindID
                        + " CurWaitGameRoomTempID:" + SelfUser.NewPosInfo.un32GameRoomTempID);
            SelfUser.NewPosInfo.eLoadingGameKindID = SelfUser.NewPosInfo.eGameKindID;
            SetSelfUserState(EUserState.eUserState_Matching);

            return 0;
        }

        /// <summary>
        /// 收到一个请求失败的通知
        /// </summary>
        /// <param name="pcMsg">Pc message.</param>
        private int OnMsg_NotifyAskFail(CMsg pcMsg)
        {
            // The ask ID identifies which request failed; the error code and an optional
            // length-prefixed message follow it.
            int n32AskID = pcMsg.GetInt32();

            Debug.LogError("GamePlaza_OnMsg_NotifyAskFail()+n32AskProtocolID->" + n32AskID);

            int n32ErrorCode = pcMsg.GetInt32();

            uint un32ErrorMsgLen = pcMsg.GetUInt32();

            // The message stays null when its length is 0, and later branches may replace it with
            // fixed text.
            string pszErrorMsg = null;

            if (0 < un32ErrorMsgLen)
            {
                pszErrorMsg = pcMsg.GetString(un32ErrorMsgLen, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
            }

            Debug.LogWarning("GamePlaza_MainLogic.OnMsg_NotifyAskFail() n32AskProtocolID:" + n32AskID
                + " error coce:" + n32ErrorCode + " pszErrorMsg=" + pszErrorMsg);

            // Both error codes here are checked before any ask ID, so they return early whatever
            // the request was. This one broadcasts the gold-not-enough event.
            if (n32ErrorCode == -2097112)
            {//测试关闭
                CGameEvent.Broadcast((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough);
                return 0;
            }

            if (n32ErrorCode == -1048568)
            {//密码错误，不提示

                return 0;
            }
            //假如是登录的返回结果是不成功
            if (n32AskID == 2)
            {
                // Request 2 clears m_bPendingLogin and broadcasts the ask result. There is no
                // return, so the later checks and the error display still run.
                Debug.LogWarning("GamePlaza_MainLogic.OnMsg_NotifyAskFail() ask fail, so reset game user pwd.");
                m_bPendingLogin = false; Debug.Log(" OnMsg_NotifyAskFail()m_bPendingLogin" + m_bPendingLogin.ToString());


                CGameEvent.Broadcast<int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyAskRet, n32AskID);
            }
            else if (6 == n32AskID)
            {//退出大厅
                // Request 6 resets the state to GamePlaza and closes the loading panel, but only
                // when SelfUser exists.
                if (SelfUser != null)
                {
                    SetSelfUserState(EUserState.eUserState_GamePlaza);
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_CloseLoading1Panel);
                }

            }
            //退出房间
            else if (123 == n32AskID)
            {
                // Requests 123 and 115 both zero the room number. The 115 check is a separate if,
                // so it is evaluated even after the 2, 6 and 123 branches.
                SelfUser.un32GameRoomNO = 0;
            }
            
            if (115 == n32AskID)
            {
                SelfUser.un32GameRoomNO = 0;
            }


            if (113 == n32AskID)
            {
                // Requests 113 and 136 replace whatever message the server sent with fixed text
                // before it is shown.
                pszErrorMsg = "当前楼层有人不能删除";
            }

            // 判断 如果是背包道具使用失败，就提示
            if(136 == n32AskID)
            {
                pszErrorMsg = "使用失败，请确定背包拥有该道具";
            }

            // Requests 137, 138 and 132 with error code 0 count as success: each fires its success
            // event and returns without ShowErrorInfo. A nonzero code falls through to the normal
            // error path.
            if(137 == n32AskID && n32ErrorCode ==0)
            {
                Common_GameEvent.BroadCast(EGameEvent.EGameEvent_ReturnAwardSucc, null);
                SelfUser.bIfReturnAward = false;
                return 0;
            }


            if (138 == n32AskID && n32ErrorCode == 0)
            {
                SelfUser.bifPaymentAward = true;
                Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyAwardSucc, null);
                return 0;
            }

            if (88 == n32AskID)
            {
                // Request 88 clears the saved switch-account flag, verify code and WeiXin ID,
                // clears the UI manager, sets the state to waiting-for-login, broadcasts the ask
                // result and returns without showing an error.
                m_bPendingLogin = false;
                Debug.Log(" OnMsg_NotifyAskFail()m_bPendingLogin" + m_bPendingLogin.ToString());
                Debug.Log("GamePlaza_MainLogic.OnMsg_NotifyAskFail() n32AskProtocolID:" + n32AskID
                + " error coce:" + n32ErrorCode);
                Framework.Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
                Framework.Framework_CUtils.SavePlayerPrefs("VerifyCode", 0);
                Framework.Framework_CUtils.SavePlayerPrefs("WeiXinID", "");

                Common_UIMgr.Instance.Clear();
                SetSelfUserState(EUserState.eUserState_WaitingForLogin);
                CGameEvent.Broadcast<int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyAskRet, n32AskID);
                return 0;
            }

            if (96 == n32AskID)
            {
                // For request 96 the shown text depends only on the error code: zero selects one
                // fixed message, and any other value selects another.
                if (n32ErrorCode == 0)
                {

                    pszErrorMsg = "已发送加入请求，请等待验证";
                }
                else
                {
                    pszErrorMsg = "亲友圈不存在";
                }
            }

            // The final message is compared with a fixed string, and a match clears
            // SelfUser.EstablishGameRoomDic. The fixed replacement texts above differ from it, so
            // only server-sent text can match.
            if(pszErrorMsg == "找不到当前房间!")
            {
                SelfUser.EstablishGameRoomDic.Clear();
            }

            if(132 == n32AskID && n32ErrorCode == 0)
            {
                Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, null);
                return 0;
            }

            // Every case that did not return earlier ends here, including requests 2, 6, 123, 115,
            // 113, 136 and 96.
            ShowErrorInfo(n32ErrorCode, pszErrorMsg);
            return 0;
        }
    }
}
