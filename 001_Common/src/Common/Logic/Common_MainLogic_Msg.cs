/*
 * Decodes server notification messages for the main logic and hands the results to the rest of the
 * client. Each OnMsg_ handler reads its fields from a CMsg one after another, with no offsets, so
 * the order and width of every read must match what the sender wrote. Lists arrive as a count
 * followed by that many records, and each string is preceded by its own length value. Most
 * handlers build record objects or lists and publish them as events, mostly through
 * CGameEvent.Broadcast; several sort the list first, and a few write straight into SelfUser
 * (current template ID, room cards, coupons, established rooms).
 */
using Framework;
using System.Text;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Handles the member login-status notification. The message holds the online count, then
        /// the club ID, then a count-prefixed list of login records.
        /// </summary>
        void OnMsg_NotifyMembersLoginStatus(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            // These three header values must be read in this order, because every later read
            // continues from where the previous one stopped.
            int n32GameRoomOnline = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            int listLength = pcMsg.GetInt32();
            List<LoginRecord> lLoginRecordList = new List<LoginRecord>();
            // A count of zero or less skips the loop and broadcasts an empty list.
            for (int i = 0; i < listLength; i++)
            {
                LoginRecord nLoginRecord = new LoginRecord();
                // The length read here applies only to the string read next. Reusing one local for
                // it across iterations is harmless because it is overwritten before each string.
                un32GameUserNameLen = pcMsg.GetUInt32();
                nLoginRecord.GameUserName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                nLoginRecord.un32GameUserID = pcMsg.GetUInt32();
                nLoginRecord.un32LoginTime = pcMsg.GetUInt32();

                lLoginRecordList.Add(nLoginRecord);
            }

            // The event sends the club ID before the online count, which is the reverse of the
            // order they were read in. Listeners must expect (clubID, online, list).
            CGameEvent.Broadcast<int, int, List<LoginRecord>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_MEMBERS_LOGINTIMEANDONLINE, n32ClubID, n32GameRoomOnline, lLoginRecordList);
        }

        /// <summary>
        /// Decodes the list of pending membership applicants into FriendListInfo records. Each
        /// record is read as ID, name, icon ID, URL, then a 64-bit application value.
        /// </summary>
        void OnMsg_NotifyApprovalMembersRecord(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            int n32ListLength = pcMsg.GetInt32();
            List<FriendListInfo> lFriendListInfo = new List<FriendListInfo>();
            for (int i = 0; i < n32ListLength; i++)
            {
                FriendListInfo nFriendListInfo = new FriendListInfo();
                nFriendListInfo.UserID = pcMsg.GetUInt32();
                // The same local is reused for both string lengths in a record. The name length is
                // consumed by the GetString below before the URL length overwrites it.
                un32GameUserNameLen = pcMsg.GetUInt32();
                nFriendListInfo.UserName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                nFriendListInfo.IconID = pcMsg.GetUInt32();
                un32GameUserNameLen = pcMsg.GetUInt32();
                nFriendListInfo.GaneUserURl = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                // This value is a 64-bit read, so it advances the message further than the 32-bit
                // reads around it.
                nFriendListInfo.un64ApplicationSec = pcMsg.GetUInt64();

                lFriendListInfo.Add(nFriendListInfo);
            }
            CGameEvent.Broadcast<List<FriendListInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_APPROVAL_APPLICANT_RECORD, lFriendListInfo);
        }

        /// <summary>
        /// Decodes a page of club members, orders them by position and broadcasts them together
        /// with the list length and sort values from the header.
        /// </summary>
        void OnMsg_NotifyViewClubMembers(CMsg pcMsg)
        {
            // This leading value is still read so that the club ID and the fields after it line up
            // with the sender's layout.
            uint un32GameMemberLen = pcMsg.GetUInt32();
            int n32ClubID = pcMsg.GetInt32();
            // The list length and sort values are forwarded unchanged for the listener. The loop
            // is driven only by the separate count read below.
            uint un32ListLen = pcMsg.GetUInt32();
            uint un32ListSort = pcMsg.GetUInt32();
            uint un32StrLen = 0;
            // This signed count controls how many member records follow. A count of zero or less
            // produces an empty list.
            int n32ListLength = pcMsg.GetInt32();
            List<GameUserInfo> lMemberList = new List<GameUserInfo>();
            for (int i = 0; i < n32ListLength; i++)
            {
                GameUserInfo GetMembers = new GameUserInfo();
                GetMembers.un32GameUserID = pcMsg.GetUInt32();
                un32StrLen = pcMsg.GetUInt32();
                GetMembers.GameUserName = pcMsg.GetString(un32StrLen, Encoding.UTF8, Encoding.Unicode);
                GetMembers.un32GameUserHeadID = pcMsg.GetUInt32();
                un32StrLen = pcMsg.GetUInt32();
                GetMembers.un32GameUsereadURl = pcMsg.GetString(un32StrLen, Encoding.UTF8, Encoding.Unicode);
                // The raw int is cast straight to the enum with no range check, so an unknown
                // value still becomes an enum value and takes part in the sort.
                GetMembers.EClubMemberPosition = (EClubMemberPosition) pcMsg.GetInt32();
                // IsLine is a single boolean read and closes each member record; the next record
                // starts right after it.
                GetMembers.IsLine = pcMsg.GetBoolean();
                lMemberList.Add(GetMembers);
            }

            //排序获取的数据表
            for (int i = 0; i < lMemberList.Count - 1; i++)
            {
                // Exchange sort in ascending order of the numeric position value. For each slot i,
                // any later entry with a smaller value is swapped in. Example: values [3,1,2]
                // become [1,3,2] at i=0, then [1,2,3] at i=1. It takes O(n²) comparisons, which is
                // fine for page-sized lists.
                for (int j = i + 1; j < lMemberList.Count; j++)
                {
                    EClubMemberPosition moduleID = EClubMemberPosition.eClubMemberPosition_None;
                    if (lMemberList[i] != null)
                        moduleID = lMemberList[i].EClubMemberPosition;
                    EClubMemberPosition moduleIDNext = EClubMemberPosition.eClubMemberPosition_None;
                    if ((lMemberList[j] != null))
                        moduleIDNext = lMemberList[j].EClubMemberPosition;
                    // The strict comparison leaves equal positions where they are at that step,
                    // but the sort as a whole is not stable. Example: [2a,2b,1] becomes [1,2b,2a],
                    // so two members with the same position can swap order.
                    if (moduleID > moduleIDNext)
                    {
                        var temp = lMemberList[i];
                        lMemberList[i] = lMemberList[j];
                        lMemberList[j] = temp;
                    }
                }
            }

            // The listener receives club ID, list length, sort value and the sorted members, in
            // that argument order.
            CGameEvent.Broadcast<int, uint, uint, List<GameUserInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_VIEWCLUBMEMBERS, n32ClubID, un32ListLen, un32ListSort, lMemberList);
        }

        /// <summary>
        /// Decodes a club ranking list. The records are broadcast in the order the server sent
        /// them, with no sorting.
        /// </summary>
        void OnMsg_NotifyClubRankingList(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            // This first value is forwarded as the first event argument, ahead of the club ID.
            int n32GameMemberLen = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            uint un32ListLength = pcMsg.GetUInt32();
            List<RankingListInfo> lRankingListInfo = new List<RankingListInfo>();
            // The unsigned count is cast to int for the loop. In an unchecked context, a value
            // above int.MaxValue turns negative and the loop does not run.
            for (int i = 0; i < (int)un32ListLength; i++)
            {
                RankingListInfo GetMembers = new RankingListInfo();
                un32GameUserNameLen = pcMsg.GetUInt32();
                // Each record begins with the name string, and the user ID follows it. This order
                // differs from the member-list record, where the ID comes first.
                GetMembers.GameUserName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                GetMembers.un32GameUserID = pcMsg.GetUInt32();
                GetMembers.un32GameUserHeadID = pcMsg.GetUInt32();
                un32GameUserNameLen = pcMsg.GetUInt32();
                GetMembers.un32GameUsereadURl = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                GetMembers.n32Ranking = pcMsg.GetInt32();
                GetMembers.n32Score = pcMsg.GetInt32();
                GetMembers.n32WinNum = pcMsg.GetInt32();
                GetMembers.n32SnegativeNum = pcMsg.GetInt32();
                lRankingListInfo.Add(GetMembers);
            }

            // The arguments are passed in read order: the leading value, the club ID, then the
            // ranking list.
            CGameEvent.Broadcast<int, int, List<RankingListInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_MEMBERSRANKINGLIST, n32GameMemberLen, n32ClubID,
                lRankingListInfo);
        }

        /// <summary>
        /// Decodes per-game battle results. Each game carries a timestamp and a nested
        /// count-prefixed list of player scores. The games are sorted newest first before
        /// broadcasting.
        /// </summary>
        void OnMsg_NotifyClubEachBattleSituation(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            int n32GameMemberLen = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            uint un32ListLength = pcMsg.GetUInt32();
            List<ClubRecordEachBattleSituation> lClubRecordEachBattleSituationList = new List<ClubRecordEachBattleSituation>();
            for (int i = 0; i < (int) un32ListLength; i++)
            {
                ClubRecordEachBattleSituation GetMembers = new ClubRecordEachBattleSituation();
                GetMembers.un32GameTime = pcMsg.GetUInt32();
                // The inner count is signed and read separately for each game. A zero or negative
                // value leaves that game's player list empty.
                int un32MeMberLength = pcMsg.GetInt32();
                for (int j = 0; j < un32MeMberLength; j++)
                {
                    GamePlayerRecord nGamePlayerRecord = new GamePlayerRecord();
                    un32GameUserNameLen = pcMsg.GetUInt32();
                    nGamePlayerRecord.GameUserName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                    nGamePlayerRecord.un32GameUserID = pcMsg.GetUInt32();
                    nGamePlayerRecord.n32GameUserFraction = pcMsg.GetInt32();

                    // Players are added to the list already held by the new
                    // ClubRecordEachBattleSituation object; no list is created here.
                    GetMembers.pcGamePlayerRecordList.Add(nGamePlayerRecord);
                }

                lClubRecordEachBattleSituationList.Add(GetMembers);
            }
            //查询表冒泡排序
            for (int i = 0; i < lClubRecordEachBattleSituationList.Count - 1; i++)
            {
                // Exchange sort in descending order of un32GameTime, so larger (later) times come
                // first. Example: times [5,9,7] become [9,5,7] at i=0, then [9,7,5] at i=1.
                for (int j = i + 1; j < lClubRecordEachBattleSituationList.Count; j++)
                {
                    uint moduleID = 0;
                    if (lClubRecordEachBattleSituationList[i] != null)
                        moduleID = lClubRecordEachBattleSituationList[i].un32GameTime;
                    uint moduleIDNext = 0;
                    if ((lClubRecordEachBattleSituationList[j] != null))
                        moduleIDNext = lClubRecordEachBattleSituationList[j].un32GameTime;
                    // Swapping only when the later time is strictly greater keeps equal times in
                    // place at this step. As with the other exchange sorts here, the overall
                    // result is not guaranteed stable.
                    if (moduleIDNext > moduleID)
                    {
                        var temp = lClubRecordEachBattleSituationList[i];
                        lClubRecordEachBattleSituationList[i] = lClubRecordEachBattleSituationList[j];
                        lClubRecordEachBattleSituationList[j] = temp;
                    }
                }
            }

            CGameEvent.Broadcast<int, int, List<ClubRecordEachBattleSituation>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_CLUBBATTLESITUATION,
                n32GameMemberLen, n32ClubID, lClubRecordEachBattleSituationList);
        }

        /// <summary>
        /// Decodes per-floor room-card consumption. Each record is three unsigned values: floor ID,
        /// cards consumed and people count. There is no sorting.
        /// </summary>
        void OnMsg_NotifyClubThisFloorConsumeRoomCard(CMsg pcMsg)
        {
            int n32GameMemberLen = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            uint un32ListLength = pcMsg.GetUInt32();
            List<CSThisFloorConsumeRoomCardInfo> lThisFloorConsumeRoomCardInfoList = new List<CSThisFloorConsumeRoomCardInfo>();
            for (int i = 0; i < (int)un32ListLength; i++)
            {
                CSThisFloorConsumeRoomCardInfo GetMembers = new CSThisFloorConsumeRoomCardInfo();
                GetMembers.un32FloorID = pcMsg.GetUInt32();
                // These two fields are filled from unsigned reads, so each consumes 4 bytes like
                // the floor ID.
                GetMembers.n32ConsumeRoomCard = pcMsg.GetUInt32();
                GetMembers.n32SThisFloorPeopleNum = pcMsg.GetUInt32();
                lThisFloorConsumeRoomCardInfoList.Add(GetMembers);
            }

            CGameEvent.Broadcast<int, int, List<CSThisFloorConsumeRoomCardInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_MYCLUBFLOORCONSUMEROOMCARD, n32GameMemberLen,
                n32ClubID, lThisFloorConsumeRoomCardInfoList);
        }

        /// <summary>
        /// Decodes the current day's results per player as name, ID, game count and signed score.
        /// The list keeps the server's order.
        /// </summary>
        void OnMsg_NotifyClubWarSituationOnThatDay(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            int n32GameMemberLen = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            uint un32ListLength = pcMsg.GetUInt32();
            List<CSWarSituationOnThatDayInfo> lCSWarSituationOnThatDayInfoList = new List<CSWarSituationOnThatDayInfo>();
            for (int i = 0; i < (int)un32ListLength; i++)
            {
                CSWarSituationOnThatDayInfo GetMembers = new CSWarSituationOnThatDayInfo();
                un32GameUserNameLen = pcMsg.GetUInt32();
                GetMembers.GameUserName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                GetMembers.un32GameUserD = pcMsg.GetUInt32();
                GetMembers.un32GameNum = pcMsg.GetUInt32();
                // The score is a signed read, so negative results come through intact, unlike the
                // unsigned game count before it.
                GetMembers.n32Fraction = pcMsg.GetInt32();
                lCSWarSituationOnThatDayInfoList.Add(GetMembers);
            }
            CGameEvent.Broadcast<int, int, List<CSWarSituationOnThatDayInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_CSCLUBWARSITUATIONONTHATDAY,
                n32GameMemberLen, n32ClubID, lCSWarSituationOnThatDayInfoList);
        }

        /// <summary>
        /// Decodes club game records: time, room number, cards used, top winner name, ID and win
        /// count. The records are sorted newest first.
        /// </summary>
        void OnMsg_NotifyClubRecord(CMsg pcMsg)
        {
            uint un32GameUserNameLen = 0;
            int n32GameMemberLen = pcMsg.GetInt32();
            int n32ClubID = pcMsg.GetInt32();
            uint un32ListLength = pcMsg.GetUInt32();
            List<CSClubRecordInfo> lClubRecordInfoList = new List<CSClubRecordInfo>();
            for (int i = 0; i < (int)un32ListLength; i++)
            {
                CSClubRecordInfo GetMembers = new CSClubRecordInfo();
                // This unsigned time is the sort key below; records without a later time keep
                // their relative position at each step.
                GetMembers.n32GameTime = pcMsg.GetUInt32();
                GetMembers.un32GameRoomNO = pcMsg.GetInt32();
                GetMembers.n32ConsumeRoomCard = pcMsg.GetInt32();
                un32GameUserNameLen = pcMsg.GetUInt32();
                GetMembers.BigWinnerName = pcMsg.GetString(un32GameUserNameLen, Encoding.UTF8, Encoding.Unicode);
                GetMembers.un32BigWinnerID = pcMsg.GetUInt32();
                GetMembers.n32VictoryCount = pcMsg.GetInt32();
                lClubRecordInfoList.Add(GetMembers);
            }

            //排序查询表
            for (int i = 0; i < lClubRecordInfoList.Count - 1; i++)
            {
                // Descending exchange sort by n32GameTime, using the same scheme as the
                // battle-situation sort. Example: [1,3,2] becomes [3,1,2], then [3,2,1].
                for (int j = i + 1; j < lClubRecordInfoList.Count; j++)
                {
                    uint moduleID = 0;
                    if (lClubRecordInfoList[i] != null)
                        moduleID = lClubRecordInfoList[i].n32GameTime;
                    uint moduleIDNext = 0;
                    if ((lClubRecordInfoList[j] != null))
                        moduleIDNext = lClubRecordInfoList[j].n32GameTime;
                    if (moduleIDNext > moduleID)
                    {
                        var temp = lClubRecordInfoList[i];
                        lClubRecordInfoList[i] = lClubRecordInfoList[j];
                        lClubRecordInfoList[j] = temp;
                    }
                }
            }

            CGameEvent.Broadcast<int, int, List<CSClubRecordInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_CLUBRECORD,
                n32GameMemberLen, n32ClubID, lClubRecordInfoList);
        }

        /// <summary>
        /// Decodes the user's own club applications. Records whose type is the success value are
        /// dropped, and the rest are sorted newest first.
        /// </summary>
        void OnMsg_NotifyMyClubApplicationRecord(CMsg pcMsg)
        {
            uint un32ClubNameLen = 0;
            int n32ClubApplicationRecordLength = pcMsg.GetInt32();
            List<MyClubApplicationRecord> lMyClubApplicationRecord = new List<MyClubApplicationRecord>();
            for (int i = 0; i < n32ClubApplicationRecordLength; i++)
            {
                MyClubApplicationRecord nMyClubApplicationRecord = new MyClubApplicationRecord();
                nMyClubApplicationRecord.n32ApplicationTime = pcMsg.GetUInt32();
                nMyClubApplicationRecord.eClubApplicationType = (EClubApplicationType) pcMsg.GetInt32();
                nMyClubApplicationRecord.ClubID = pcMsg.GetInt32();
                nMyClubApplicationRecord.ClubPwd = pcMsg.GetInt32();
                un32ClubNameLen = pcMsg.GetUInt32();
                nMyClubApplicationRecord.ClubName = pcMsg.GetString(un32ClubNameLen, Encoding.UTF8, Encoding.Unicode);
                // This value sits between the club name and the head ID in each record. It is read
                // and discarded only to keep the following reads aligned.
                pcMsg.GetUInt32();
                nMyClubApplicationRecord.CoinerHeadID = pcMsg.GetUInt32();
                un32ClubNameLen = pcMsg.GetUInt32();
                nMyClubApplicationRecord.CoinerHeadURl = pcMsg.GetString(un32ClubNameLen, Encoding.UTF8, Encoding.Unicode);

                // Filtering happens after the whole record is read, so the message position stays
                // correct even for records that are skipped.
                if (nMyClubApplicationRecord.eClubApplicationType != EClubApplicationType.eClubApplicationType_Success)
                {
                    lMyClubApplicationRecord.Add(nMyClubApplicationRecord);
                }
            }

            //排序查询表
            for (int i = 0; i < lMyClubApplicationRecord.Count - 1; i++)
            {
                // Descending exchange sort by n32ApplicationTime, so the most recent applications
                // come first. Example: times [10,30,20] become [30,10,20] at i=0, then [30,20,10].
                for (int j = i + 1; j < lMyClubApplicationRecord.Count; j++)
                {
                    uint moduleID = 0;
                    if (lMyClubApplicationRecord[i] != null)
                        moduleID = lMyClubApplicationRecord[i].n32ApplicationTime;
                    uint moduleIDNext = 0;
                    if ((lMyClubApplicationRecord[j] != null))
                        moduleIDNext = lMyClubApplicationRecord[j].n32ApplicationTime;
                    if (moduleIDNext > moduleID)
                    {
                        var temp = lMyClubApplicationRecord[i];
                        lMyClubApplicationRecord[i] = lMyClubApplicationRecord[j];
                        lMyClubApplicationRecord[j] = temp;
                    }
                }
            }
            CGameEvent.Broadcast<List<MyClubApplicationRecord>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_MYAPPLICATIONRECORD, lMyClubApplicationRecord);
        }

        /// <summary>
        /// Decodes the clubs the user belongs to. Empty names are replaced, records with a repeated
        /// ClubID are dropped, and the rest are sorted by member position.
        /// </summary>
        void OnMsg_NotifyGameUserClubList(CMsg pcMsg)
        {
            bool bPublicClub = true;
            uint un32CoinerNickNameLen = 0;
            // The club count is a single byte, so at most 255 records can follow.
            byte n8ClubLength = pcMsg.GetByte();
            List<CSClubInfo> lCSClubInfoList = new List<CSClubInfo>();

            for (int i = 0; i < n8ClubLength; i++)
            {
                // The flag is reset for every record. Without the reset, one duplicate would cause
                // every later club to be skipped too.
                bPublicClub = true;
                CSClubInfo nCSClubInfo = new CSClubInfo();
                nCSClubInfo.un32CoinerUserID = pcMsg.GetUInt32();
                un32CoinerNickNameLen = pcMsg.GetUInt32();
                nCSClubInfo.CoinerNickName = pcMsg.GetString(un32CoinerNickNameLen, Encoding.UTF8, Encoding.Unicode);
                nCSClubInfo.CoinerHeadID = pcMsg.GetUInt32();
                un32CoinerNickNameLen = pcMsg.GetUInt32();
                nCSClubInfo.CoinerHeadURl = pcMsg.GetString(un32CoinerNickNameLen, Encoding.UTF8, Encoding.Unicode);
                nCSClubInfo.ClubID = pcMsg.GetInt32();
                nCSClubInfo.ClubPwd = pcMsg.GetInt32();
                un32CoinerNickNameLen = pcMsg.GetUInt32();
                nCSClubInfo.ClubName = pcMsg.GetString(un32CoinerNickNameLen, Encoding.UTF8, Encoding.Unicode);
                // A null or empty club name is replaced with a fixed default so that listeners
                // always get a non-empty name.
                if (nCSClubInfo.ClubName == null || nCSClubInfo.ClubName == "")
                {
                    nCSClubInfo.ClubName = "亲友圈";
                }
                nCSClubInfo.EClubMemberPosition = (EClubMemberPosition) pcMsg.GetInt32();
                un32CoinerNickNameLen = pcMsg.GetUInt32();
                nCSClubInfo.ClubDescribe = pcMsg.GetString(un32CoinerNickNameLen, Encoding.UTF8, Encoding.Unicode);
                

                // This linear search is against the clubs already kept, so the first record with a
                // given ClubID wins. Example: IDs 7, 8, 7 give a list of 7 and 8, and the second 7
                // is read in full but dropped.
                foreach (CSClubInfo nClubInfo in lCSClubInfoList)
                {
                    if (nClubInfo.ClubID == nCSClubInfo.ClubID)
                    {
                        bPublicClub = false;
                    }
                }

                if (bPublicClub == true)
                {
                    lCSClubInfoList.Add(nCSClubInfo);
                }
            }

            //排序查询表
            for (int i = 0; i < lCSClubInfoList.Count - 1; i++)
            {
                // Ascending exchange sort by the numeric position value, the same as the member
                // list above. Example: [2,0,1] becomes [0,2,1], then [0,1,2].
                for (int j = i + 1; j < lCSClubInfoList.Count; j++)
                {
                    EClubMemberPosition moduleID = EClubMemberPosition.eClubMemberPosition_None;
                    if (lCSClubInfoList[i] != null)
                        moduleID = lCSClubInfoList[i].EClubMemberPosition;
                    EClubMemberPosition moduleIDNext = EClubMemberPosition.eClubMemberPosition_None;
                    if ((lCSClubInfoList[j] != null))
                        moduleIDNext = lCSClubInfoList[j].EClubMemberPosition;
                    if (moduleID > moduleIDNext)
                    {
                        var temp = lCSClubInfoList[i];
                        lCSClubInfoList[i] = lCSClubInfoList[j];
                        lCSClubInfoList[j] = temp;
                    }
                }
            }
            CGameEvent.Broadcast<List<CSClubInfo>>(NEW_EVENT_ID.EVENT_ID_NOTIFY_CLUBNAMESLIST, lCSClubInfoList);
            
        }

        /// <summary>
        /// Stores the current game template ID on SelfUser and does not broadcast, so readers must
        /// poll SelfUser.CurGameMoudelID.
        /// </summary>
        void OnMsg_NotifyCurGameRoomTemeplateID(CMsg pcMsg)
        {
            uint un32GameMoudelID = pcMsg.GetUInt32();

            Debug.LogError("un32GameMoudelID = " + un32GameMoudelID);

            SelfUser.CurGameMoudelID = un32GameMoudelID;
        }

        /// <summary>
        /// The only public handler here. It forwards a purchase result for the local user as an
        /// item type and count.
        /// </summary>
        public void OnMsg_NotifyPurchaseSuccess(CMsg pcMsg)
        {
            uint un32UserID  = pcMsg.GetUInt32();

            // A message for another user returns before the item fields are read, so nothing is
            // broadcast for it.
            if (un32UserID != Common.Logic.Common_MainLogic.SelfUser.GameUserID)
                return;

            EShopItemTypeID eShopItemTypeID = (EShopItemTypeID)pcMsg.GetInt32();
            Int32 n32ItemNum = pcMsg.GetInt32();
            CGameEvent.Broadcast(NEW_EVENT_ID.EVENT_ID_NOTIFY_UPDATE_EBANKRUPTSUBSIDYTEMPLATE, eShopItemTypeID, n32ItemNum);
        }

        /// <summary>
        /// Rebuilds SelfUser's established-room dictionary from the message, keyed by the 64-bit
        /// room ID. No event is raised.
        /// </summary>
        void OnMsg_NotifyGameUserGameRoomList(CMsg pcMsg)
        {
            uint un32GameUserID = pcMsg.GetUInt32();
            // When the user ID does not match, the dictionary is left untouched and the rest of
            // the message is not read.
            if(SelfUser.GameUserID == un32GameUserID)
            {
                // Clearing first makes the dictionary exactly mirror this message instead of
                // merging into the previous contents.
                SelfUser.EstablishGameRoomDic.Clear();
                uint un32GameRoomNum = pcMsg.GetUInt32();
                for(uint un32GameRomIndex = 0; un32GameRomIndex < un32GameRoomNum; un32GameRomIndex++)
                {
                    SOPGameRoomInfo sGameRoomInfo = new SOPGameRoomInfo();
                    sGameRoomInfo.un64GameRoomID = pcMsg.GetUInt64();
                    sGameRoomInfo.un32GameRoomPwd = pcMsg.GetUInt32();
                    // Checking the key avoids the exception Dictionary.Add throws on a duplicate
                    // key. A repeated room ID keeps the last record read.
                    if(SelfUser.EstablishGameRoomDic.ContainsKey(sGameRoomInfo.un64GameRoomID))
                    {
                        SelfUser.EstablishGameRoomDic[sGameRoomInfo.un64GameRoomID] = sGameRoomInfo;
                    }
                    else
                    {
                        SelfUser.EstablishGameRoomDic.Add(sGameRoomInfo.un64GameRoomID, sGameRoomInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Reads up to four contact strings for the VIP recharge panel, depending on the leading
        /// flag.
        /// </summary>
        void OnMsg_NotifyVIPRechargeWeiXinID(CMsg pcMsg)
        {
            uint un32RetFlag = pcMsg.GetUInt32();
            uint un32Len = 0;
            ShopVIPWeChatInfo nWeChatInfo = new ShopVIPWeChatInfo();
            // Only a flag of 0 is followed by the four length-prefixed strings. For any other
            // value nothing more is read.
            if (un32RetFlag == 0)
            {
                un32Len = pcMsg.GetUInt32();
                nWeChatInfo.WeChatInfoOne = pcMsg.GetString(un32Len, Encoding.UTF8, Encoding.Unicode);
                un32Len = pcMsg.GetUInt32();
                nWeChatInfo.WeChatInfoTwo = pcMsg.GetString(un32Len, Encoding.UTF8, Encoding.Unicode);
                un32Len = pcMsg.GetUInt32();
                nWeChatInfo.WeChatInfoThree = pcMsg.GetString(un32Len, Encoding.UTF8, Encoding.Unicode);
                un32Len = pcMsg.GetUInt32();
                nWeChatInfo.WeChatInfoFour = pcMsg.GetString(un32Len, Encoding.UTF8, Encoding.Unicode);
            }

            // The event is broadcast in both cases. On a non-zero flag, listeners get an object
            // whose four fields keep their default values.
            CGameEvent.Broadcast<ShopVIPWeChatInfo>(EMainLogicEvent.Event_RechargeVip_GetShopVIPWeChatInfo, nWeChatInfo);
        }

        /// <summary>
        /// Reads a single length-prefixed string and broadcasts it as the QR data.
        /// </summary>
        void OnMsg_NotifyQRCode(CMsg pcMsg)
        {
            uint un32QRDataLen = pcMsg.GetUInt32();
            string Data = pcMsg.GetString(un32QRDataLen, Encoding.UTF8, Encoding.Unicode);
            CGameEvent.Broadcast< string>(NEW_EVENT_ID.EVENT_ID_NOTIFY_QR, Data);
        }
        /// <summary>
        /// Forwards the head-icon change result flag and the icon ID, in the order they were read.
        /// </summary>
        void OnMsg_NotifyGCChangeHeadIconNoRet(CMsg pcMsg)
        {
            int n32RetFlag = pcMsg.GetInt32();
            uint un32HeadIconID = pcMsg.GetUInt32();
            CGameEvent.Broadcast<int, uint>(EMainLogicEvent.Event_GJ_ChangeHeadIconNoRet, n32RetFlag, un32HeadIconID);
        }
        /// <summary>
        /// Forwards the single boolean existence result.
        /// </summary>
        void OnMsg_NotifyCheckGameUserExist(CMsg pcMsg)
        {
            bool bIfExist = pcMsg.GetBoolean();
            CGameEvent.Broadcast<bool>(EMainLogicEvent.Event_GJ_CheckGameUserExist, bIfExist);
        }
        /// <summary>
        /// Reads a show flag followed by a length-prefixed content string and forwards both.
        /// </summary>
        void OnMsg_NotifyShowGeneralizePanelRet(CMsg pcMsg)
        {
            uint un32ShowGeneralizePanelRetContentLen = 0;

            bool bIfSHowPanel = pcMsg.GetBoolean();
            un32ShowGeneralizePanelRetContentLen = pcMsg.GetUInt32();
            string strShowGeneralizePanelRetContent = pcMsg.GetString(un32ShowGeneralizePanelRetContentLen, Encoding.UTF8, Encoding.Unicode);
            CGameEvent.Broadcast<bool, string>(EMainLogicEvent.Event_GJ_GetShowGeneralizePanelRet, bIfSHowPanel, strShowGeneralizePanelRetContent);
        }

        /// <summary>
        /// No fields are read. The arrival of the message alone triggers the event.
        /// </summary>
        void OnMsg_NotifyGameUserSendRedPacketRet(CMsg pcMsg)
        {
            CGameEvent.Broadcast(EMainLogicEvent.Event_RedPacket_GetSendRedPacketRet);
        }

        /// <summary>
        /// Passes the message, still unread, to the heartbeat response handler.
        /// </summary>
        void OnMsg_NotifyPingRet(CMsg pcMsg)
        {
            OnGameMsg_HeartBeatResponse(pcMsg);
        }

        /// <summary>
        /// Forwards the pending friend application count.
        /// </summary>
        void OnMsg_NotifyFriendApplicationNum(CMsg pcMsg)
        {
            uint un32ApplicationNum = pcMsg.GetUInt32();
            CGameEvent.Broadcast<uint>(EMainLogicEvent.Event_Friend_GetApplicationNum, un32ApplicationNum);
        }

        /// <summary>
        /// Forwards the registration result flag as a signed int.
        /// </summary>
        void OnMsg_NotifyGCRegister(CMsg pcMsg)
        {
            int n32RetFlag = pcMsg.GetInt32();
            Debug.LogError("n32RetFlag");
            CGameEvent.Broadcast<int>(EMainLogicEvent.Event_Login_GCRegister, n32RetFlag);
        }
        /// <summary>
        /// Updates the cached room-card total, then publishes the change amount and the new total.
        /// </summary>
        void OnMsg_NotifyRoomCardChange(CMsg pcMsg)
        {
            // The first value is discarded so that the two 64-bit reads after it start at the
            // right place.
            pcMsg.GetUInt32();
            long n64ChangeRoomCard = pcMsg.GetInt64();
            long n64CurGameRoomCard = pcMsg.GetInt64();
            // SelfUser is updated before the event fires, so listeners that read
            // SelfUser.GameRoomCard already see the new total.
            SelfUser.GameRoomCard = (int)n64CurGameRoomCard;
            CGameEventData_ChangeGold mCGameEventData = new CGameEventData_ChangeGold();
            mCGameEventData.AddGold = n64ChangeRoomCard;
            mCGameEventData.CurGold = n64CurGameRoomCard;
            // This goes through Common_GameEvent rather than CGameEvent, so listeners must
            // subscribe there to see room card changes.
            Common_GameEvent.BroadCast((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, mCGameEventData);
        }

        /// <summary>
        /// Same layout and flow as the room-card change, applied to coupons. This event also goes
        /// through Common_GameEvent rather than CGameEvent.
        /// </summary>
        void OnMsg_NotifyCouponChange(CMsg pcMsg)
        {
            pcMsg.GetUInt32();
            long n64Coupon = pcMsg.GetInt64();
            long n64CurCoupon = pcMsg.GetInt64();
            SelfUser.Coupon = (int)n64CurCoupon;
            CGameEventData_ChangeGold mCGameEventData = new CGameEventData_ChangeGold();
            mCGameEventData.AddGold = n64Coupon;
            mCGameEventData.CurGold = n64CurCoupon;
            Common_GameEvent.BroadCast(EMainLogicEvent.Event_Purse_CouponChange, mCGameEventData);
        }

        /// <summary>
        /// Decodes the shop item list. Each item holds an ID, type, 64-bit count and two price
        /// values.
        /// </summary>
        void OnMsg_NotifyShopItemList(CMsg pcMsg)
        {
            List<ShopItemiInfo> list = new List<ShopItemiInfo>();
            uint un32NodeNum = pcMsg.GetUInt32();
            // Comparing the int index with the uint count promotes both to long, so the loop stays
            // correct for any count.
            for (int i = 0; i < un32NodeNum; i++)
            {
                ShopItemiInfo ShopItems = new ShopItemiInfo();
                ShopItems.n32ItemID = pcMsg.GetInt32();
                ShopItems.eShopItemTypeID = (EShopItemTypeID)pcMsg.GetInt32();
                ShopItems.n64ItemNum = pcMsg.GetInt64();
                ShopItems.n32MoneyRequire = pcMsg.GetInt32();
                ShopItems.n32DiamondRequire = pcMsg.GetInt32();
                list.Add(ShopItems);
            }
            CGameEvent.Broadcast<List<ShopItemiInfo>>(EMainLogicEvent.Event_Shop_GetBagShopItemList, list);
        }

        /// <summary>
        /// Forwards whether the verification code was sent.
        /// </summary>
        void OnMsg_NotifySendVerificationCode(CMsg pcMsg)
        {
            Debug.LogError("手机验证的下行。");

            bool bIfSuccess = pcMsg.GetBoolean();
            CGameEvent.Broadcast<bool>(EMainLogicEvent.Event_WelfarePanel_GettelVerificationCodeRet, bIfSuccess);
        }

        /// <summary>
        /// Forwards the awarded amount (64-bit) and the welfare panel ID, in read order.
        /// </summary>
        void OnMsg_NotifyGameUserAwardWellPanelPriceRet(CMsg pcMsg)
        {
            long n64ChangeRoomCard = pcMsg.GetInt64();
            uint un32WelfarePanelID = pcMsg.GetUInt32();
            CGameEvent.Broadcast<long, uint>(EMainLogicEvent.Event_WelfarePanel_GettelReceiveRet, n64ChangeRoomCard, un32WelfarePanelID);
        }

        /// <summary>
        /// Packs four unsigned state values into one WelfarePanelInfo, in the order the panel
        /// fields are assigned.
        /// </summary>
        void OnMsg_NotifyGameUserWellPanelInfo(CMsg pcMsg)
        {
            WelfarePanelInfo mWelfareInfo = new WelfarePanelInfo();
            mWelfareInfo.un32EverDayRedPackState = pcMsg.GetUInt32();
            mWelfareInfo.un32ShareWeeklyState = pcMsg.GetUInt32();
            mWelfareInfo.un32BindinRreferrerState = pcMsg.GetUInt32();
            mWelfareInfo.un32BingingPhoneState = pcMsg.GetUInt32();
            CGameEvent.Broadcast<WelfarePanelInfo>(EMainLogicEvent.Event_WelfarePanel_GettelChangeState, mWelfareInfo);
        }

        /// <summary>
        /// Forwards the 64-bit daily red-packet award amount.
        /// </summary>
        void OnMsg_NotifyAwardEveryDayRedPacketRet(CMsg pcMsg)
        {
            Int64 n64ChangeRoomCard = pcMsg.GetInt64();
            CGameEvent.Broadcast<long>(EMainLogicEvent.Event_WelfarePanel_GettelReceiveEveryDayRedPacketRet, n64ChangeRoomCard);
        }

        /// <summary>
        /// No fields are read. The message only signals that the daily red-packet state has
        /// changed.
        /// </summary>
        void OnMsg_NotifyEveryDayRedPacketInfo(CMsg pcMsg)
        {
            CGameEvent.Broadcast(EMainLogicEvent.Event_WelfarePanel_GettelChangeEveryDayRedPacketState);
        }
        /// <summary>
        /// Forwards a password-change success flag together with a length-prefixed message string.
        /// </summary>
        void OnMsg_NotifyChangeGameUserPwdRet(CMsg pcMsg)
        {
            uint GetLen = 0;

            bool bIfSuccess = pcMsg.GetBoolean();
            GetLen = pcMsg.GetUInt32();
           string  strParam = pcMsg.GetString(GetLen, Encoding.UTF8, Encoding.Unicode);

            Debug.LogError("修改密码的下行协议 ");
            CGameEvent.Broadcast<bool, string>(EMainLogicEvent.Event_Set_GetChangePwdRet, bIfSuccess, strParam);
        }

        /// <summary>
        /// Decodes red-packet records for a user. Each record holds two IDs, a 64-bit amount, a
        /// time and two length-prefixed names.
        /// </summary>
        void OnMsg_NotifyGameUserRedPacketRecord(CMsg pcMsg)
        {
            List<RedPacketRecord> TempRedPacketRecordList = new List<RedPacketRecord>();
            uint un32GameUserID = pcMsg.GetUInt32();
            uint un32RedPackLength = pcMsg.GetUInt32();

            // The signed index is compared with the unsigned count through promotion to long, so
            // large counts do not make the loop end early.
            for (int i = 0; i < un32RedPackLength; i++)
            {
                RedPacketRecord nRedPacketRecord = new RedPacketRecord();
                nRedPacketRecord.un32GUID = pcMsg.GetUInt32();
                nRedPacketRecord.un32TargetGUID = pcMsg.GetUInt32();
                nRedPacketRecord.n64Gold = pcMsg.GetInt64();
                nRedPacketRecord.un32tLogSec = pcMsg.GetUInt32();
                uint GameUserNickNameLen = pcMsg.GetUInt32();
                nRedPacketRecord.GameUserNickName = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
                uint TarGameUserNickNameLen = pcMsg.GetUInt32();
                nRedPacketRecord.TarGameUserNickName = pcMsg.GetString(TarGameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);

                TempRedPacketRecordList.Add(nRedPacketRecord);
            }
            // The raw count is forwarded alongside the list. After a full read it equals the
            // list's Count.
            CGameEvent.Broadcast<uint, uint, List<RedPacketRecord>>(EMainLogicEvent.Event_PromotionInfor_GetRedPacket, un32GameUserID, un32RedPackLength, TempRedPacketRecordList);

        }

        /// <summary>
        /// Forwards the agent-binding result flag.
        /// </summary>
        void OnMsg_NotifyBindingAgentGameUserRet(CMsg pcMsg)
        {
            int un32RetFlag = pcMsg.GetInt32();
            CGameEvent.Broadcast<int>(EMainLogicEvent.Event_ExtensionPromote_BindingAgentGameUserRet, un32RetFlag);
        }

        /// <summary>
        /// Forwards the bank-password result flag.
        /// </summary>
        void OnMsg_NotifySetBankPwdRet(CMsg pcMsg)
        {
            int un32RetFlag = pcMsg.GetInt32();
            CGameEvent.Broadcast<int>(EMainLogicEvent.Event_Lobby_SetBankPwdRet, un32RetFlag);
        }

        /// <summary>
        /// Decodes gold-room templates for a club. The club ID is read but not included in the
        /// broadcast.
        /// </summary>
        void OnMsg_NotifyGoldGameRoomTemplateList(CMsg pcMsg)
        {
            int n32ClubID = pcMsg.GetInt32();
            uint un32GameRoomTemplateNum = pcMsg.GetUInt32();
            List<GoldGameRoomTemplate> mGoldGameRoomList = new List<GoldGameRoomTemplate>();


            for (int i = 0; i < un32GameRoomTemplateNum; i++)
            {
                GoldGameRoomTemplate nGoldGameRoomTemplate = new GoldGameRoomTemplate();
                nGoldGameRoomTemplate.un32GameRoomTemplateID = pcMsg.GetUInt32();
                nGoldGameRoomTemplate.un32BaseAsset = pcMsg.GetUInt32();
                nGoldGameRoomTemplate.un32MiniAsset = pcMsg.GetUInt32();
                nGoldGameRoomTemplate.un32MaxAsset = pcMsg.GetUInt32();
                nGoldGameRoomTemplate.m_GameKindRule_TotalMJ = new CGameKindRule_TotalMJ();
                // FromMsg keeps reading from the same message, so it must come after the four
                // asset values and before the next template. Any change in its layout shifts every
                // later record.
                nGoldGameRoomTemplate.m_GameKindRule_TotalMJ.FromMsg(pcMsg);
                mGoldGameRoomList.Add(nGoldGameRoomTemplate);
            }

            CGameEvent.Broadcast<List<GoldGameRoomTemplate>>(EMainLogicEvent.Event_RoomList_GetRoomTmep, mGoldGameRoomList);
        }

        /// <summary>
        /// Decodes room entries and then a trailing player count, and broadcasts both.
        /// </summary>
        void OnMsg_NotifyGameRoomNumByTemplateID(CMsg pcMsg)
        {
            List<RoomInfo> mRoomInfo = new List<RoomInfo>();
            uint un32GameRoomLong = pcMsg.GetUInt32();

            for (int i = 0; i < un32GameRoomLong; i++)
            {
                RoomInfo nRoomInfo = new RoomInfo();
                nRoomInfo.un32GetGSID = pcMsg.GetUInt32();
                nRoomInfo.un32GameRoomID = pcMsg.GetUInt64();
                nRoomInfo.n32GameKindID = pcMsg.GetInt32();
                nRoomInfo.bIfUserin = pcMsg.GetBoolean();
                nRoomInfo.bIfAfk = pcMsg.GetBoolean();
                nRoomInfo.un32SecSpan = pcMsg.GetUInt32();
                nRoomInfo.n32SeatNunber = pcMsg.GetInt32();



                mRoomInfo.Add(nRoomInfo);
            }

            // The player count comes after all room records, so it can only be read once the loop
            // has finished.
            int n32PlayerNumber = pcMsg.GetInt32();

            CGameEvent.Broadcast<List<RoomInfo>, int>(EMainLogicEvent.Event_RoomList_GetRoomTempIDRet, mRoomInfo, n32PlayerNumber);
        }

        /// <summary>
        /// Decodes a bank operation result. Room cards and money are broadcast with the success
        /// flag, and the operation type is wrapped in a one-element list.
        /// </summary>
        void OnMsg_NotifyGameUserBankOperatingRet(CMsg pcMsg)
        {
            List<RankPanelInfo> mRankPanelInfo = new List<RankPanelInfo>();
            RankPanelInfo nRankPanelInfo = new RankPanelInfo();
            long RoomCard = pcMsg.GetInt64();
            long Money = pcMsg.GetInt64();
            bool IfSuccess = pcMsg.GetBoolean();
            // The unsigned value is cast to int first and then to the enum.
            nRankPanelInfo.eOperationType = (EOperationType)(int)pcMsg.GetUInt32();
            mRankPanelInfo.Add(nRankPanelInfo);
            // The argument order is room card, success, list, money, which differs from the read
            // order where money comes second.
            CGameEvent.Broadcast<long, bool, List<RankPanelInfo>, long>(EMainLogicEvent.Event_Bank_GetOperatingRet, RoomCard, IfSuccess, mRankPanelInfo, Money);
        }

        /// <summary>
        /// Decodes friend application records. The leading value, despite its name, is used as the
        /// record count.
        /// </summary>
        void OnMsg_NotifyFriendApplicationRecord(CMsg pcMsg)
        {
            List<FriendApplicationRecord> Temp = new List<FriendApplicationRecord>();
            uint un32RetFlag = pcMsg.GetUInt32();

            for (int i = 0; i < un32RetFlag; i++)
            {
                FriendApplicationRecord nFriendApplicationRecord = new FriendApplicationRecord();
                nFriendApplicationRecord.un32Applicant = pcMsg.GetUInt32();
                nFriendApplicationRecord.un32Accepter = pcMsg.GetUInt32();

                // In this record the time comes before the operation type. The single-record
                // handler below reads them in the opposite order.
                nFriendApplicationRecord.un32RecordTime = pcMsg.GetUInt32();

                nFriendApplicationRecord.m_eGameUseroperatio = (EGameUseroperation)(int)pcMsg.GetUInt32();
                nFriendApplicationRecord.IconID = pcMsg.GetUInt32();
                uint GameUserNickNameLen = pcMsg.GetUInt32();
                nFriendApplicationRecord.ApplicantUserName = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
                uint TarGameUserNickNameLen = pcMsg.GetUInt32();
                nFriendApplicationRecord.GameUserURL = pcMsg.GetString(TarGameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
                uint SortLen = pcMsg.GetUInt32();
                nFriendApplicationRecord.QuestValue = pcMsg.GetString(SortLen, Encoding.UTF8, Encoding.Unicode);
                nFriendApplicationRecord.bIfOnLine = pcMsg.GetBoolean();
                // Sex is a one-byte read and ends each record.
                nFriendApplicationRecord.nSex = pcMsg.GetByte();
                


                Temp.Add(nFriendApplicationRecord);
            }
            CGameEvent.Broadcast<List<FriendApplicationRecord>>(EMainLogicEvent.Event_Friends_GetApplicationRecord, Temp);
        }

        /// <summary>
        /// Decodes one friend application: two IDs, operation, time, and the applicant and accepter
        /// names.
        /// </summary>
        void OnMsg_NotifyApplyFriendList(CMsg pcMsg)
        {
            FriendApplicationRecord nFriendApplicationRecord = new FriendApplicationRecord();
            nFriendApplicationRecord.un32Applicant = pcMsg.GetUInt32();
            nFriendApplicationRecord.un32Accepter = pcMsg.GetUInt32();
            nFriendApplicationRecord.m_eGameUseroperatio = (EGameUseroperation)(int)pcMsg.GetUInt32();
            nFriendApplicationRecord.un32RecordTime = pcMsg.GetUInt32();

            uint GameUserNickNameLen = pcMsg.GetUInt32();
            nFriendApplicationRecord.ApplicantUserName = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
            GameUserNickNameLen = pcMsg.GetUInt32();
            nFriendApplicationRecord.AccepterUserName = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);

            CGameEvent.Broadcast<FriendApplicationRecord>(NEW_EVENT_ID.EVENT_ID_NOTIFY_APPLYFRIENDLIST, nFriendApplicationRecord);
        }

        /// <summary>
        /// Decodes a user search result. The user fields follow only when the flag is 1.
        /// </summary>
        void OnMsg_NotifyResearchGameUserRet(CMsg pcMsg)
        {
            FriendListInfo OnlyFrindData = new FriendListInfo();
            uint un32RetFlag = pcMsg.GetUInt32();
            // For any other flag value no more fields are read, and a FriendListInfo with default
            // fields is broadcast.
            if (un32RetFlag == 1)
            {
                OnlyFrindData.UserID = pcMsg.GetUInt32();
                OnlyFrindData.IconID = pcMsg.GetUInt32();
                OnlyFrindData.bIfOnLine = pcMsg.GetBoolean();
                uint GameUserNickNameLen = pcMsg.GetUInt32();
                OnlyFrindData.UserName = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
                GameUserNickNameLen = pcMsg.GetUInt32();
                OnlyFrindData.GaneUserURl = pcMsg.GetString(GameUserNickNameLen, Encoding.UTF8, Encoding.Unicode);
                OnlyFrindData.nSex = pcMsg.GetByte();
				
            }

            Debug.Log("添加好友   -->OnMsg_NotifyResearchGameUserRet");

            // The event fires whether or not the search found a user, so listeners must tell a
            // default object apart from a real result.
            CGameEvent.Broadcast<FriendListInfo>(EMainLogicEvent.Event_Friends_GetAddOneFriend, OnlyFrindData);
        }
    }
}
