/*
 * Decodes game plaza messages from the server and applies them on the client. Each handler reads
 * fields from a CMsg in a fixed sequence, stores the results in shared state such as SelfUser,
 * GameKindDic, bIfShowWheel and m_pcMailList, and broadcasts a game event so other code can react.
 * The read order in every handler must match the order in which the fields were written, because
 * CMsg is consumed in sequence: one missing or extra read shifts every later value. Every string
 * is preceded by its length, which is passed to GetString along with UTF8 and Unicode encodings.
 * The user-info and enter-hall handlers also call SetSelfUserState and may post a follow-up
 * request to enter a game hall.
 */
#region using

using System;
using System.Text;
using System.Collections.Generic;
using Framework;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

#endregion

namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        #region MainLogic

        /// <summary>
        /// Handles the logged-in user's full profile. It clears the pending-login flag and
        /// overwrites SelfUser field by field. It then resolves owned cosmetic items and saves or
        /// clears the stored credentials. Finally it chooses the user state (plaza, reconnect to a
        /// room, or competing) from the current state, CurGameRoom, CurPosInfo and NewPosInfo.
        /// </summary>
        private int OnMsg_NotifyCSUserInfo(CMsg pcMsg)
        {
            Debug.Log("OnMsg_NotifyCSUserInfo(CMsg pcMsg)          ->");

            // Cleared before any field is parsed, so the login counts as answered even if a later
            // read fails.
            m_bPendingLogin = false;

            Debug.Log(" OnMsg_NotifyCSUserInfo()m_bPendingLogin" + m_bPendingLogin);

            SelfUser.GameUserID = (uint)pcMsg.GetInt32();
            SelfUser.VerifyCode = pcMsg.GetInt32();

            Debug.Log("OnMsg_NotifyCSUserInfo()->SelfUser.VerifyCode received");

            SelfUser.GameUserCate = (EGameUserCate)pcMsg.GetInt32();
            SelfUser.GameUserLoginPlatform = (EGameUserLoginPlatform)pcMsg.GetInt32();
            SelfUser.HeadImgID = pcMsg.GetUInt32();

            // The same length variable is reused for every length-prefixed string below. Each
            // GetInt32 length must be read immediately before its own string.
            uint un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.GameUserName = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.GameUserPhone = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            un32UserNameLength = (uint)pcMsg.GetInt32();
      SelfUser.WeiXinID = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            Debug.Log("OnMsg_NotifyCSUserInfo()->SelfUser.WeiXinID" + SelfUser.WeiXinID);

            un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.GameUserQQID = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.NickName = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            Debug.Log("SelfUser.GameUserLoginPlatform" + SelfUser.GameUserLoginPlatform);

            un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.HeaderIconURL = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            Debug.Log(" SelfUser.HeaderIconURL" + SelfUser.HeaderIconURL);

            SelfUser.Score = pcMsg.GetInt32();
            SelfUser.Gold = pcMsg.GetInt64();
            SelfUser.Diamond = pcMsg.GetUInt32();
            SelfUser.GameRoomCard = pcMsg.GetInt32();
            SelfUser.Coupon     = pcMsg.GetInt32();
            SelfUser.RegistTime = pcMsg.GetUInt64();
            SelfUser.Sex = pcMsg.GetByte();
            // CurPosInfo is the room position carried in this message. The checks further down
            // treat kind 0, server 0 and room 0 together as "in no room".
            SelfUser.CurPosInfo.eGameKindID = (EGameKindID)pcMsg.GetUInt32();
            SelfUser.CurPosInfo.un32GameServerID = pcMsg.GetUInt32();
            SelfUser.CurPosInfo.un64GameRoomID = pcMsg.GetUInt64();
            SelfUser.CurPosInfo.n32GameRoomPwd = pcMsg.GetInt32();

            SelfUser.CurPosInfo.un32GameRoomTempID = pcMsg.GetUInt32();

            SelfUser.CurPosInfo.un32GameSeatID = pcMsg.GetUInt32();

            SelfUser.MerchantID = pcMsg.GetInt32();

            // NewPosInfo carries a kind and a temp room id. It is used for rejoining only when
            // CurPosInfo is not fully set.
            SelfUser.NewPosInfo.eGameKindID = (EGameKindID)pcMsg.GetInt32();
            SelfUser.NewPosInfo.un32GameRoomTempID = pcMsg.GetUInt32();

            SelfUser.CurLevel = pcMsg.GetUInt32();
            SelfUser.CurCharm = pcMsg.GetUInt32();
            SelfUser.CurGSID = pcMsg.GetUInt32();
            SelfUser.BIfAFK = pcMsg.GetBoolean();
            SelfUser.ReferrerID = pcMsg.GetUInt32();
            SelfUser.AwardPhoneNumPriceSec = pcMsg.GetUInt32();
            SelfUser.AwardAgentPriceSec = pcMsg.GetUInt32();

            // This kind id is read here only to be logged; the later log line prints LastPosInfo
            // instead.
            EGameKindID eLastGameKindID = (EGameKindID)pcMsg.GetUInt32();

            Debug.Log("LastGameKindID" + eLastGameKindID);

            uint un32AgentClubID = pcMsg.GetUInt32();
            SelfUser.IfRealNameAuthentication = pcMsg.GetBoolean();
            SelfUser.un32ClubID = pcMsg.GetUInt32();
            SelfUser.un32FloorID = pcMsg.GetUInt32();
            SelfUser.un32GameRoomNO = pcMsg.GetUInt32();
            SelfUser.n32ClubPwd = pcMsg.GetInt32();
            uint un32ClubNameLength = (uint)pcMsg.GetInt32();
            SelfUser.ClubName = pcMsg.GetString(un32ClubNameLength,
                 System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            un32UserNameLength = (uint)pcMsg.GetInt32();
            SelfUser.GameUserPwd = pcMsg.GetString(un32UserNameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            // Owned item ids follow as a count and then that many ints. Each id is looked up in
            // CollectionInfo by its decimal string to get INT_Type. Role, background and table
            // types become the user's current model. When several ids share a type, the last one
            // wins: ids 5 and then 9, both of table type, leave TableModel = 9.
            int n32CollectionSize = pcMsg.GetInt32();
            Debug.Log("using Collection:" + n32CollectionSize);
            List<int> ownedList = new List<int>();
            for (int i = 0; i < n32CollectionSize; ++i)
            {
                int n32Curid = pcMsg.GetInt32();
                ownedList.Add(n32Curid);
          

                // int.Parse throws if INT_Type is not numeric, and that stops the handler before
                // the remaining fields are read.
                int itype = int.Parse(CollectionInfo[n32Curid.ToString()]["INT_Type"]);
            
                ShopItemTypeID etype = (ShopItemTypeID)itype;
                switch (etype)
                {
                    case ShopItemTypeID.ShopItemTypeID_Juse:
                        SelfUser.RoleModel = n32Curid;
                        break;
                    case ShopItemTypeID.ShopItemTypeID_Background:
                        SelfUser.BackGroundModel = n32Curid;
                        break;
                    case ShopItemTypeID.ShopItemTypeID_Table:
                        SelfUser.TableModel = n32Curid;
                        break;
                    default:
                        break;
                }
            }
            SelfUser.bIfReturnAward = pcMsg.GetBoolean();
            SelfUser.n32Payment = pcMsg.GetInt32();
            // Only a byte of exactly 1 gives true; 0, 2 or any other value gives false.
            SelfUser.bifPaymentAward = (pcMsg.GetByte() == 1);
            // Credentials are stored only for one product ID or for guest logins. If
            // bIfSwitchAccount is set, or absent (it defaults to true), the new name, password,
            // WeiXinID and VerifyCode are saved. Otherwise all four are overwritten with empty
            // values.
            if (Framework.Framework_Entry.ProductID == EProductID.eProductID_LiuAn || EGameUserLoginPlatform.eGameUserLoginPlatform_Guest == SelfUser.GameUserLoginPlatform)
            {
                if (Framework.Framework_CUtils.ReadPlayerPrefs("bIfSwitchAccount", true))
                {
                    PlayerPrefs.SetString("UserName", SelfUser.GameUserName);
                    PlayerPrefs.SetString("UserPwd", SelfUser.GameUserPwd);
                    Framework.Framework_CUtils.SavePlayerPrefs("WeiXinID", SelfUser.WeiXinID);
                    Framework.Framework_CUtils.SavePlayerPrefs("VerifyCode", SelfUser.VerifyCode);
                }
                else
                {
                    PlayerPrefs.SetString("UserName", "");
                    PlayerPrefs.SetString("UserPwd", "");
                    Framework.Framework_CUtils.SavePlayerPrefs("WeiXinID", "");
                    Framework.Framework_CUtils.SavePlayerPrefs("VerifyCode", "");
                }
            }
            // Guest logins set m_cLoginData to null each time this message arrives.
            if (EGameUserLoginPlatform.eGameUserLoginPlatform_Guest == SelfUser.GameUserLoginPlatform)
            {
                m_cLoginData = null;
            }
            Debug.Log("OnMsg_NotifyCSUserInfo(CMsg pcMsg)         ->GameUserID          " + SelfUser.GameUserID + "NickName    +" + SelfUser.NickName + "    HeaderIconURL " + SelfUser.HeaderIconURL);
            Debug.Log("SelfUser--->LastGameKindID   ->" + SelfUser.LastPosInfo.eGameKindID + "游戏类型ID ");
            Debug.Log("SelfUser.CurPosInfo.eGameKindI   ->" + SelfUser.CurPosInfo.eGameKindID + " SelfUser.CurPosInfo.un32GameServerID " + SelfUser.CurPosInfo.un32GameServerID + "SelfUser.CurPosInfo.un64GameRoomID" + SelfUser.CurPosInfo.un64GameRoomID);
            // A user who quit a room is moved to the plaza here. The quit marker is then reset to
            // None, so the next user-info message does not repeat this step.
            if (SelfUser.LastQuitState == EGameQuitGameRoomState.eGameQuitGameRoomState_Quit)
            {
                Debug.Log("SelfUser.LastQuitState == EGameQuitGameRoomState.eGameQuitGameRoomState_Quit");
                SetSelfUserState(EUserState.eUserState_GamePlaza);
                SelfUser.LastQuitState = EGameQuitGameRoomState.eGameQuitGameRoomState_None;

            }

            // Runs after every field and the quit reset are applied, so it receives the final
            // SelfUser for this message.
            Common_Function.SaveUserInput(SelfUser);
            // If kind, server and room are all zero, the voluntary-withdraw flag is reset. Any
            // non-zero part leaves the flag unchanged.
            if (SelfUser.CurPosInfo.eGameKindID == (EGameKindID)0 && SelfUser.CurPosInfo.un32GameServerID == 0 && SelfUser.CurPosInfo.un64GameRoomID == 0)
            {
                SelfUser.IfVoluntarilyWithdrawFromTheRoom = false;
            }
            // Routing: the plaza branch applies when the state's enum value is at or below the
            // plaza state and CurGameRoom is null, so it relies on the ordering of EUserState
            // values. Otherwise the checks in the else branch are tried in order, and only the
            // first match acts.
            Debug.Log(" SelfUser.GameUserState" + SelfUser.GameUserState + "GamePlaza_MainLogic.Instance.CurGameRoom" + CurGameRoom);
            //先判断是否需要去大厅
            if (EUserState.eUserState_GamePlaza >= SelfUser.GameUserState && null == CurGameRoom)
            {
                Debug.Log("EUserState.eUserState_GamePlaza >= SelfUser.GameUserState && null == GamePlaza_MainLogic.Instance.CurGameRoom");
                SetSelfUserState(EUserState.eUserState_GamePlaza);
                if (Framework.Framework_Entry.Instance.m_bIfOpenChannel)
                {
                }
            }
            else
            {
                Debug.Log("EUserState.eUserState_GamePlaza >= SelfUser.GameUserState && null == GamePlaza_MainLogic.Instance.CurGameRoom -->else");
                // 先邀请进入房间
                if (SelfUser.CurPosInfo.eGameKindID != (EGameKindID)0 && SelfUser.CurPosInfo.un32GameServerID != 0 && SelfUser.CurPosInfo.un64GameRoomID != 0)
                {
                    // Reconnecting requires kind, server and room id to be non-zero together. The
                    // saved password and seat are sent with the request.
                    PostMsgToCS_AskCheckEnterGameHall(SelfUser.CurPosInfo.eGameKindID, SelfUser.CurPosInfo.un32GameServerID, SelfUser.CurPosInfo.un64GameRoomID, SelfUser.CurPosInfo.n32GameRoomPwd, SelfUser.CurPosInfo.un32GameSeatID);
                }
                else if (SelfUser.NewPosInfo.eGameKindID != (EGameKindID)0 && SelfUser.NewPosInfo.un32GameRoomTempID != 0)
                {
                    // 重新进入房间
                    SelfUser.NewPosInfo.eLoadingGameKindID = SelfUser.NewPosInfo.eGameKindID;
                    // eLoadingGameKindID is filled before the state change, so it already holds
                    // the kind when SetSelfUserState runs.
                    SetSelfUserState(EUserState.eUserState_Competiting);
                }// 由于ios无法登陆同一账号，如果此时玩家处于exitRoom后的游戏大厅就会登不上
                else if (EUserState.eUserState_WaitingForLogin == SelfUser.GameUserState)
                {
                    // Reached only when neither position is usable; a user still waiting for login
                    // goes to the plaza.
                    SetSelfUserState(EUserState.eUserState_GamePlaza);
                    if (Framework.Framework_Entry.Instance.m_bIfOpenChannel)
                    {
                    }
                }
                //ios检查审核穿越bug
                else if (EUserState.eUserState_Competiting == SelfUser.GameUserState && !SelfUser.bIfIntoRoom)
                {
                    // A competing user whose bIfIntoRoom is false goes back to the plaza. If none
                    // of these branches match, the state is left as it was.
                    SetSelfUserState(EUserState.eUserState_GamePlaza);

                }
            }

            // Checked after routing, so the plaza event fires whether the state was just set to
            // plaza or already was.
            if (SelfUser.GameUserState == EUserState.eUserState_GamePlaza)
            {
                Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameStatePlaza, null);
            }

            // Broadcast on every user-info message, whatever state was chosen above.
            CGameEvent.Broadcast<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_RealNameAuthentication, SelfUser.IfRealNameAuthentication);
            return 0;
        }

        /// <summary>
        /// Rebuilds GameKindDic from a count followed by, for each kind, an id and two
        /// length-prefixed strings. Only the first string is stored as the name. The second is read
        /// and dropped so the next entry starts at the right offset. A repeated id overwrites the
        /// earlier name.
        /// </summary>
        private int OnMsg_NotifyGamePlazaBaseInfo(CMsg pcMsg)
        {
            uint un32GameKindCount = pcMsg.GetUInt32();
            // Cleared before reading, so kinds missing from this message are no longer in the
            // dictionary afterwards.
            GameKindDic.Clear();
            for (int i = 0; i < un32GameKindCount; ++i)
            {
                EGameKindID n32KindID = (EGameKindID)pcMsg.GetInt32();
                uint un32NameLength = pcMsg.GetUInt32();
                string strKindName = pcMsg.GetString(un32NameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32NameLength = pcMsg.GetUInt32();
                pcMsg.GetString(un32NameLength,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                GameKindDic[n32KindID] = strKindName;
            }
            return 0;
        }

        /// <summary>
        /// Builds one ranking list for the kind read first. Each entry is inserted at index 0, so
        /// the stored order is the reverse of the received order: A, B, C arrive and are stored as
        /// C, B, A.
        /// </summary>
        private int OnMsg_AskRankingRet(CMsg pcMsg)
        {
            RankingInfo rankingInfo = new RankingInfo();
            rankingInfo.eRankKindID = (ERankKindID)pcMsg.GetInt32();
            uint un32Size = pcMsg.GetUInt32();
            for (int i = 0; i < un32Size; i++)
            {
                RankingInfo.RankingPlayerInfo rankingPlayer = new RankingInfo.RankingPlayerInfo();
                rankingPlayer.un32GameUserID = pcMsg.GetUInt32();
                uint un32Length = (uint)pcMsg.GetInt32();
                rankingPlayer.pszNickName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32Length = (uint)pcMsg.GetInt32();
                rankingPlayer.pszHeadUrl = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                rankingPlayer.un32RankNum = pcMsg.GetUInt32();
                rankingPlayer.un32Level = pcMsg.GetUInt32();
                rankingPlayer.dGold = pcMsg.GetInt64();

                rankingInfo.lERankPlayerInfo.Insert(0, rankingPlayer);
            }
            CGameEvent.Broadcast<RankingInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskRankingRet, rankingInfo);
            return 0;
        }

        /// <summary>
        /// Reads another user's profile and per-game round counts. Each count is added to
        /// un32WinRound when its type id is above 200000000, and to un32TotalRound otherwise. For
        /// example, entries (100, 12) and (200000005, 4) give a total of 12 and a win count of 4.
        /// The names come after the loop, so the loop must consume exactly the announced number of
        /// entries.
        /// </summary>
        private int OnMsg_AskUserInfoRet(CMsg pcMsg)
        {
            UserInfo userInfo = new UserInfo();
            userInfo.un32GameUserID = pcMsg.GetUInt32();
            userInfo.bSex = pcMsg.GetByte();
            userInfo.dGold = pcMsg.GetInt64();
            userInfo.un32RoleID = pcMsg.GetUInt32();
            // Both sums start at zero because the loop only adds to them.
            userInfo.un32TotalRound = userInfo.un32WinRound = 0;
            uint un32GameTypes = pcMsg.GetUInt32();
            userInfo.listGameInfo = new List<GameRecordInfo>();
            for (int i = 0; i < un32GameTypes; i++)
            {
                GameRecordInfo conditionInfo = new GameRecordInfo();
                conditionInfo.un32GameTypeID = pcMsg.GetUInt32();
                conditionInfo.un32TotalRound = pcMsg.GetUInt32();
                if (conditionInfo.un32GameTypeID > 200000000)
                {
                    userInfo.un32WinRound += conditionInfo.un32TotalRound;
                }
                else
                {
                    userInfo.un32TotalRound += conditionInfo.un32TotalRound;
                }
                // Every entry is kept in listGameInfo, whichever sum it was added to.
                userInfo.listGameInfo.Add(conditionInfo);
            }

            uint un32Length = (uint)pcMsg.GetInt32();
            userInfo.pszNickName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            un32Length = (uint)pcMsg.GetInt32();
            userInfo.pszHeadUrl = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

            CGameEvent.Broadcast<UserInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameUserInfoRet, userInfo);
            return 0;
        }

        /// <summary>
        /// Reads seven daily sign flags and today's flag, then rewrites the seven flags as a
        /// prefix. The number n of true flags is counted, positions 0 to n-1 become true and the
        /// rest become false. For example, F,T,F,T,T,F,F gives n = 3 and is stored as
        /// T,T,T,F,F,F,F.
        /// </summary>
        private int OnMsg_AskSignRecordRet(CMsg pcMsg)
        {
            int n32DiffDay = 0;
            SignRecord stSignRecord = new SignRecord();
            // 只记录今天以前
            for (int i = 0; i < 7; i++)
            {
                // Writes into bArrIsSign by index, so the array of a new SignRecord needs at least
                // seven slots.
                stSignRecord.bArrIsSign[i] = pcMsg.GetBoolean();
                if (stSignRecord.bArrIsSign[i])
                    n32DiffDay++;
            }
            stSignRecord.bIsTodaySign = pcMsg.GetBoolean();
            // 修改为前days 为验证
            for (int i = 0; i < stSignRecord.bArrIsSign.Length; i++)
            {
                if (i < n32DiffDay)
                {
                    stSignRecord.bArrIsSign[i] = true;
                }else
                {
                    stSignRecord.bArrIsSign[i] = false;
                }
            }
            CGameEventData<SignRecord> pcGameEventData = new CGameEventData<SignRecord>(stSignRecord);
            Common_GameEvent.BroadCast(EGameEvent.eGameEvent_GamePlaza_SignRecord, pcGameEventData);
            // Unlike the wheel and tree entries, the sign entry of bIfShowWheel is assigned both
            // true and false, following today's flag.
            bIfShowWheel[eWelfareType.eWelfareType_Sign] = stSignRecord.bIsTodaySign;
            return 0;
        }

        /// <summary>
        /// Reads a type and two gold amounts, but the broadcast carries null, so listeners receive
        /// none of these values.
        /// </summary>
        private int OnMsg_AskSignRet(CMsg pcMsg)
        {
            int n32Type = pcMsg.GetInt32();
            long n64SignGold = pcMsg.GetInt64();
            long n64SpecialGold = pcMsg.GetInt64();
            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskSignRet, null);
            return 0;
        }

        /// <summary>
        /// Reads login days and free spins as single bytes.
        /// </summary>
        private int OnMsg_AskWheelOfFortuneInfoRet(CMsg pcMsg)
        {
            WheelOfFortuneInfo stWheelOfFortuneInfo = new WheelOfFortuneInfo();
            stWheelOfFortuneInfo.byLoginDays= pcMsg.GetByte();
            stWheelOfFortuneInfo.byFreeTimes = pcMsg.GetByte();
            // The wheel entry of bIfShowWheel is only ever set to true here. A later message with
            // zero free spins leaves an earlier true in place.
            if(stWheelOfFortuneInfo.byFreeTimes > 0)
            {
                bIfShowWheel[eWelfareType.eWelfareType_Wheel] = true;
            }
            CGameEventData<WheelOfFortuneInfo> pcGameEventData = new CGameEventData<WheelOfFortuneInfo>(stWheelOfFortuneInfo);
            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskWheelOfFortuneInfoRet, pcGameEventData);
            return 0;
        }

        /// <summary>
        /// Forwards the result index, amount and prize type exactly as read, in one object.
        /// </summary>
        private int OnMsg_AskRollWheelOfFortuneRet(CMsg pcMsg)
        {
            WheelOfFortuneInfoRetInfo stWheelOfFortuneInfoRetInfo = new WheelOfFortuneInfoRetInfo();
            stWheelOfFortuneInfoRetInfo.n32RandIndex = pcMsg.GetInt32();
            stWheelOfFortuneInfoRetInfo.Num = pcMsg.GetInt32();
            stWheelOfFortuneInfoRetInfo.m_eWheelOfFortuneAwardType = (ETypesOfPrizese)pcMsg.GetInt32();
            CGameEvent.Broadcast<WheelOfFortuneInfoRetInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskRollWheelOfFortuneRet, stWheelOfFortuneInfoRetInfo);
            return 0;
        }

        /// <summary>
        /// Reads two bytes and a 64-bit remaining award for the treasure tree.
        /// </summary>
        private int OnMsg_AskTreasureInfoRet(CMsg pcMsg)
        {
            TreasureInfo stTreasureInfo = new TreasureInfo();
            stTreasureInfo.bIfTodayCouldIrrigation = pcMsg.GetByte();
            stTreasureInfo.n32ContinueIrrigationDays = pcMsg.GetByte();
            stTreasureInfo.dRemainTreasureTreeAward = pcMsg.GetInt64();
            // The tree entry is raised only when some award remains and watering has lasted at
            // least 7 days. Award 500 with 7 days sets it; award 500 with 6 days, or award 0 with
            // 10 days, does not. Like the wheel entry, it is never cleared here.
            if (stTreasureInfo.dRemainTreasureTreeAward > 0 && stTreasureInfo.n32ContinueIrrigationDays >= 7)
            {
                bIfShowWheel[eWelfareType.eWelfareType_Yaoqianshu] = true;
            }
            CGameEvent.Broadcast<TreasureInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureInfoRet, stTreasureInfo);
            return 0;
        }

        private int OnMsg_AskTreasureSaveGoldRet(CMsg pcMsg)
        {
            int n32Result = pcMsg.GetInt32();
            // The result code is passed to listeners unchanged; no SelfUser field is updated.
            CGameEvent.Broadcast<int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureSaveGoldRet, n32Result);
            return 0;
        }

        private int OnMsg_AskTreasureTakeGoldRet(CMsg pcMsg)
        {
            uint un32Value = pcMsg.GetUInt32();
            CGameEvent.Broadcast<uint>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureTakeGoldRet, un32Value);
            return 0;
        }

        /// <summary>
        /// The message carries a change type, the amount changed and the new total. SelfUser.Gold
        /// takes the total rather than old gold plus the change, so its value does not depend on
        /// earlier change messages having arrived.
        /// </summary>
        private int OnMsg_NotifyGoldChange(CMsg pcMsg)
        {
            uint un32ChangeType = pcMsg.GetUInt32();
            long n64GoldChanged = pcMsg.GetInt64();
            long n64CurGold = pcMsg.GetInt64();
            SelfUser.Gold = n64CurGold;
            CGameEventData_ChangeGold ui = new CGameEventData_ChangeGold();
            ui.AddGold = n64GoldChanged;
            ui.CurGold = n64CurGold;
            Common_GameEvent.BroadCast((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, ui);
            return 0;
        }

        /// <summary>
        /// Same layout as the gold message. The total goes into SelfUser.Diamond, and the event
        /// reuses CGameEventData_ChangeGold, with AddGold and CurGold holding the diamond amounts.
        /// </summary>
        private int OnMsg_NotifyDiamondChange(CMsg pcMsg)
        {
            uint un32ChangeType = pcMsg.GetUInt32();
            long n64GoldChanged = pcMsg.GetInt64();
            long n64CurGold = pcMsg.GetInt64();
            SelfUser.Diamond = n64CurGold;
            CGameEventData_ChangeGold ui = new CGameEventData_ChangeGold();
            ui.AddGold = n64GoldChanged;
            ui.CurGold = n64CurGold;

           Common_GameEvent.BroadCast((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, ui);
            return 0;
        }

        /// <summary>
        /// The leading type selects the payload. Month and week types each read remaining days and
        /// today's flag and raise their own event. Any other type reads nothing more and raises
        /// nothing.
        /// </summary>
        private int OnMsg_AskMonthCardInfoRet(CMsg pcMsg)
        {
            int n32Type = pcMsg.GetInt32();
            if (n32Type == (int)EWelfareCardType.eWelfareCardType_Month)
            {
                MonthCardInfo monthCardInfo = new MonthCardInfo();
                monthCardInfo.n32RemainDays = pcMsg.GetInt32();
                monthCardInfo.bIfTodayAvailble = pcMsg.GetBoolean();
                Common_GameEvent.BroadCast(EGameEvent.eGameEvent_SC_MonthCardInfoRet, new CGameEventData<MonthCardInfo>(monthCardInfo));
            }
            else if (n32Type == (int)EWelfareCardType.eWelfareCardType_Week)
            {
                WeekInfo weekCardInfo = new WeekInfo();
                weekCardInfo.n32RemainDays = pcMsg.GetInt32();
                weekCardInfo.bIfTodayAvailble = pcMsg.GetBoolean();
                CGameEvent.Broadcast<WeekInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskWeekCardInfoRet, weekCardInfo);
            }
            return 0;
        }

        /// <summary>
        /// Same two fields as the month branch of the card-info reply, but broadcast under the
        /// buy-reply event.
        /// </summary>
        private int OnMsg_AskBuyMonthCardRet(CMsg pcMsg)
        {
            MonthCardInfo monthCardInfo = new MonthCardInfo();
            monthCardInfo.n32RemainDays = pcMsg.GetInt32();
            monthCardInfo.bIfTodayAvailble = pcMsg.GetBoolean();
            CGameEvent.Broadcast<MonthCardInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameClientAskBuyMonthCardRet, monthCardInfo);
            return 0;
        }

        private int OnMsg_NotifyActivityShareInfo(CMsg pcMsg)
        {
            ActivityInfo shareInfo = new ActivityInfo();
            // bIfAwardAvailble is filled from a 32-bit integer rather than a boolean read.
            shareInfo.bIfAwardAvailble = pcMsg.GetInt32();
            CGameEvent.Broadcast<ActivityInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyActivityShareInfo, shareInfo);
            return 0;
        }

        /// <summary>
        /// Builds the round history. Each record has an id and time, exactly four seats read in a
        /// fixed loop with no count from the message, and then a count-prefixed list of tiles. The
        /// finished list is broadcast under event id 200018.
        /// </summary>
        private int OnMsg_NotifyGameRoundRecord(CMsg pcMsg)
        {
            uint un32Size = pcMsg.GetUInt32();
            Debug.Log("OnMsg_NotifyGameRoundRecord = " + un32Size);
            List<RecordInfo> listInfo = new List<RecordInfo>();
            for (int i = 0; i < un32Size; i++)
            {
                RecordInfo recordInfo = new RecordInfo();
                recordInfo.n64RecordID = pcMsg.GetInt64();
                recordInfo.u32LogTime = pcMsg.GetUInt32();
                // Any other seat count would misalign every field after the seats, so this must
                // stay four.
                recordInfo.pcArrRecordSeatInfo = new RecordSeatInfo[4];
                for (int j = 0; j < 4; j++)
                {
                    RecordSeatInfo pszSeat = new RecordSeatInfo();
                    pszSeat.un32SeatID = pcMsg.GetUInt32();
                    pszSeat.un32GameUserID = pcMsg.GetUInt32();
                    pszSeat.dGoldChanged = pcMsg.GetInt64();
                    pszSeat.n32ScoreChanged = pcMsg.GetInt32();
                    pszSeat.un32HuPaiNum = pcMsg.GetUInt32();
                    uint un32Length = (uint)pcMsg.GetInt32();
                    pszSeat.pszNickName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                    recordInfo.pcArrRecordSeatInfo[j] = pszSeat;
                }
                recordInfo.pcHandList = new List<MJInfo_CQMJ>();
                int n32OwnedCount = pcMsg.GetInt32();
                // Each tile takes three bytes: number, real card id and state.
                for (int j = 0; j < n32OwnedCount; j++)
                {
                    MJInfo_CQMJ pszOwnedMJ = new MJInfo_CQMJ();
                    pszOwnedMJ.bMJNO = pcMsg.GetByte();
                    pszOwnedMJ.bRealCardID = pcMsg.GetByte();
                    pszOwnedMJ.eMJState = (EMJState_CQMJ)pcMsg.GetByte();
                    recordInfo.pcHandList.Add(pszOwnedMJ);
                }
                listInfo.Add(recordInfo);
            }
            CGameEvent.Broadcast<List<RecordInfo>>(200018, listInfo);
            return 0;
        }
         

        /// <summary>
        /// Groups mails by MailType: the first mail of a type creates its list, and later mails of
        /// that type are appended in the order received. Types 1, 2, 1 give {1: [m0, m2], 2: [m1]}.
        /// </summary>
        private int OnMsg_NotifyMailList(CMsg pcMsg)
        {
            uint un32Count = pcMsg.GetUInt32();
            Dictionary<uint, List<MailInfo>> dic = new Dictionary<uint, List<MailInfo>>();
            for (int i = 0; i < un32Count; i++)
            {
                MailInfo mailInfo = new MailInfo();
                mailInfo.un64ID = pcMsg.GetUInt64();
                mailInfo.tPostTime = pcMsg.GetInt64();
                mailInfo.un32TarGameUserID = pcMsg.GetUInt32();
                mailInfo.un32PosterGameUserID = pcMsg.GetUInt32();
                mailInfo.dAwardGold = pcMsg.GetInt64();
                mailInfo.un32AwardDiamond = pcMsg.GetUInt32();
                mailInfo.un32AwardGameRoomCard = pcMsg.GetUInt32();
                mailInfo.bIfReaded = pcMsg.GetBoolean();
                mailInfo.bIfAwardGot = pcMsg.GetBoolean();
                uint un32Length = pcMsg.GetUInt32();
                mailInfo.szTitle = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32Length = pcMsg.GetUInt32();
                mailInfo.szContent = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
                mailInfo.MailType = pcMsg.GetUInt32();
                mailInfo.un32MerchantID = pcMsg.GetUInt32();
                un32Length = pcMsg.GetUInt32();
                mailInfo.szPostGameUserName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32Length = pcMsg.GetUInt32();
                mailInfo.szTarGameUserName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                // Every string must be read before MailType is used as the key, because the type
                // follows the title and content on the wire.
                if (dic.ContainsKey(mailInfo.MailType))
                {
                    dic[mailInfo.MailType].Add(mailInfo);
                }
                else
                {
                    List<MailInfo> list = new List<MailInfo>();
                    list.Add(mailInfo);
                    dic.Add(mailInfo.MailType, list);
                }

            }

            return 0;
        }

        /// <summary>
        /// Stores the server, room id, password and seat of the created room in NewPosInfo, then
        /// asks to enter the hall. NewPosInfo.eGameKindID is left unchanged here;
        /// OnMsg_AskCheckEnterGameHallRet assigns it.
        /// </summary>
        private int OnMsg_AskCreateRoomRet(CMsg pcMsg)
        {
            EGameKindID eGameKindID = (EGameKindID)pcMsg.GetInt32();
            uint un32GameLogicServerID = pcMsg.GetUInt32();
            int n32GameRoomPwd = pcMsg.GetInt32();
            ulong un64GameRoomID = pcMsg.GetUInt64();
            uint un32GameSeatID = pcMsg.GetUInt32();
            Debug.Log("OnMsg_AskCreateRoomRet() n32GameRoomPwd:" + n32GameRoomPwd);
            SelfUser.NewPosInfo.un32GameServerID = un32GameLogicServerID;
            SelfUser.NewPosInfo.un64GameRoomID = un64GameRoomID;
            SelfUser.NewPosInfo.n32GameRoomPwd = n32GameRoomPwd;
            SelfUser.NewPosInfo.un32GameSeatID = un32GameSeatID;

            // Passes 0 as the room id rather than the un64GameRoomID just read; the password and
            // seat are passed through.
            PostMsgToCS_AskCheckEnterGameHall(eGameKindID, un32GameLogicServerID, 0, n32GameRoomPwd, un32GameSeatID);

            return 0;
        }

        /// <summary>
        /// Handles the reply to an enter-hall request. On success it fills NewPosInfo and moves the
        /// user to the loading state. On failure it returns before the remaining fields are read.
        /// </summary>
        private int OnMsg_AskCheckEnterGameHallRet(CMsg pcMsg)
        {
            // CurGameHall is replaced before the error check, so a failed reply still leaves a new
            // hall that has only its kind and id set.
            CurGameHall = new Common_GameHall();
            CurGameHall.GameKindID = (EGameKindID)pcMsg.GetInt32();
            CurGameHall.GameHallID = pcMsg.GetUInt32();
            ulong un64GameRoomID = pcMsg.GetUInt64();
            int n32GameRoomPwd = pcMsg.GetInt32();
            int exitCode = pcMsg.GetInt32();

            Debug.Log("OnMsg_AskCheckEnterGameHallRet() step1 pcGameHall.GameHallID:" + CurGameHall.GameHallID +
                    " un64GameRoomID:" + un64GameRoomID + " n32GameRoomPwd:" + (n32GameRoomPwd));


            // A non-zero exit code returns 0 before the temp id and seat are read, and leaves
            // NewPosInfo and the user state unchanged.
            if (0 != exitCode)
            {
                Debug.LogWarning("OnMsg_AskCheckEnterGameHallRet() ask enter gs fail with error code:%d." + exitCode);
                return 0;
            }

            uint un32GameRoomTempID = pcMsg.GetUInt32();
            uint un32GameSeatID = (uint)pcMsg.GetInt32();

            string name = GetGameKindName(CurGameHall.GameKindID);
            // An unknown kind returns -199994 instead of 0 and skips both the NewPosInfo update
            // and the state change.
            if (name == null)
            {
                Debug.LogWarning("OnMsg_AskCheckEnterGameHallRet() can not find game kind id:" + (int)CurGameHall.GameKindID);
                return -199994;
            }

            // NewPosInfo is written in full, including the temp id and seat, before the state
            // switches to loading.
            SelfUser.NewPosInfo.eGameKindID = CurGameHall.GameKindID;
            SelfUser.NewPosInfo.un32GameServerID = CurGameHall.GameHallID;
            SelfUser.NewPosInfo.un64GameRoomID = un64GameRoomID;
            SelfUser.NewPosInfo.n32GameRoomPwd = n32GameRoomPwd;
            SelfUser.NewPosInfo.eLoadingGameKindID = SelfUser.NewPosInfo.eGameKindID;
            SelfUser.NewPosInfo.un32GameRoomTempID = un32GameRoomTempID;
            SelfUser.NewPosInfo.un32GameSeatID = un32GameSeatID;


            Debug.Log("OnMsg_AskCheckEnterGameHallRet() NewPosInfo.eGameKindID:" + SelfUser.NewPosInfo.eGameKindID +
              " NewPosInfo.un32GameServerID:" + SelfUser.NewPosInfo.un32GameServerID + " NewPosInfo.un64GameRoomID:" +
              SelfUser.NewPosInfo.un64GameRoomID);

            //设置状态
            SetSelfUserState(EUserState.eUserState_Loading);

            return 0;

        }

        /// <summary>
        /// Replaces m_pcMailList with a new list on every message, after skipping a leading byte.
        /// Each mail is a fixed header, three length-prefixed strings and a count-prefixed list of
        /// gift id and count pairs. bIfMailTips starts false and stays true once any mail has
        /// tReadSec equal to 0.
        /// </summary>
        private int OnMsg_MailNtf(CMsg pcMsg)
        {
            m_pcMailList = new List<SMailInfo>();           
            pcMsg.GetByte();
            int n32Num = pcMsg.GetInt32();
            uint un32Length = 0;
            bIfMailTips = false;
            for (int i = 0; i < n32Num; i++)
            {
                SMailInfo ma = new SMailInfo();
                ma.iMailId = pcMsg.GetInt64();
                ma.iSenderId = pcMsg.GetInt32();
                ma.iReceiverId = pcMsg.GetInt32();
                ma.tSendTime = pcMsg.GetInt32();
                ma.tReadSec = pcMsg.GetInt32();
                // The !bIfMailTips test makes this assignment happen at most once per message.
                if (!bIfMailTips && ma.tReadSec == 0)
                {
                    bIfMailTips = true;
                }
                ma.tReceiveSec = pcMsg.GetInt32();
                un32Length = pcMsg.GetUInt32();
                ma.szSenderName = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32Length = pcMsg.GetUInt32();
                ma.szTitle = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);

                un32Length = pcMsg.GetUInt32();
                ma.szContent = pcMsg.GetString(un32Length,
                             System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);


                // read gift
                int n32GiftNum = pcMsg.GetInt32();
                // Gifts are read before the next mail begins, so the gift count must be exact.
                ma.stGifts = new List<SMailItem>();
                for (int j = 0; j < n32GiftNum; j++)
                {
                    SMailItem item = new SMailItem();
                    item.iId = pcMsg.GetInt32();
                    item.iCount = pcMsg.GetInt32();
                    ma.stGifts.Add(item);
                }
                m_pcMailList.Add(ma);
            }

            // Sorts newest first: b is compared to a, which gives descending tSendTime, so times
            // 100, 300, 200 become 300, 200, 100. List.Sort is not stable, so mails with equal
            // times may change order.
            m_pcMailList.Sort(delegate(SMailInfo a, SMailInfo b)
            {
                return b.tSendTime.CompareTo(a.tSendTime);
            });

            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, null);
            return 0;
        }

        /// <summary>
        /// Asks for the mail list again through OnUIAsk_AskMailListV2 before telling listeners
        /// which operation was acknowledged. A fresh list is therefore requested after every
        /// acknowledged operation.
        /// </summary>
        private int OnMsg_MailOpAck(CMsg pcMsg)
        {
            int n32Op = pcMsg.GetInt32();
            OnUIAsk_AskMailListV2();
            CGameEventData<EMailOp> ui = new CGameEventData<EMailOp>((EMailOp)n32Op);
            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyMailOP, ui);
            return 0;
         
        }
        #endregion
    }
}
