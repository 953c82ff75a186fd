/*
 * Handles the club-related server messages for the main logic. Each OnMsg_ handler reads fields
 * from a CMsg in a fixed wire order and builds plain data objects from them. It then either stores
 * the result on SelfUser or broadcasts it as an EGamePlazaEvent, and several handlers do both.
 * Every read advances the message cursor, so fields that are not needed are still read and
 * discarded to keep later reads aligned. Club info, floor info and rule-template handlers share
 * state through SelfUser.GamePlazaClubInfo. The floor handler can trigger a template request whose
 * reply is handled by the template handler.
 */
using Common;
using DG.Tweening;
using Framework;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using GamePlaza.Logic;

//* 主逻辑
namespace Common.Logic
{
    public abstract partial class Common_MainLogic : MonoBehaviour
    {
        /// <summary>
        /// Copies the user's current club placement (club, floor, room number, password, name)
        /// straight into SelfUser without broadcasting any event, so listeners only see the change
        /// when they next read SelfUser.
        /// </summary>
        void OnMsg_NotfyUserClubInfo(CMsg pcMsg)
        {
            SelfUser.un32ClubID = pcMsg.GetUInt32();
            SelfUser.un32FloorID = pcMsg.GetUInt32();
            SelfUser.un32GameRoomNO = pcMsg.GetUInt32();
            SelfUser.n32ClubPwd = pcMsg.GetInt32();
            // The name length arrives as a signed 32-bit value and is cast to uint, whereas the
            // other handlers here read lengths with GetUInt32; a negative value would become a
            // very large length.
            uint ullen = (uint)pcMsg.GetInt32();
            SelfUser.ClubName = pcMsg.GetString(ullen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
        }

        /// <summary>
        /// Forwards a floor-opened notice as two uints (club ID, floor ID) with no local state
        /// change; listeners must subscribe with exactly the &lt;uint, uint&gt; signature to
        /// receive it.
        /// </summary>
        void OnMsg_NotfyClubOpenFloor(CMsg pcMsg)
        {
            uint un32ClubID = pcMsg.GetUInt32();
            uint un32FloorID = pcMsg.GetUInt32();

            CGameEvent.Broadcast<uint, uint>((int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubOpenFloor, un32ClubID, un32FloorID);
        }

        /// <summary>
        /// Builds a list of battle-round records from a count-prefixed block and broadcasts it.
        /// Each record is a 64-bit room ID, round ID, time, one unused 32-bit field, then a fixed
        /// four-player block of user ID and score.
        /// </summary>
        void OnMsg_NotfyClubGameBattleRoundList(CMsg pcMsg)
        {
            uint len = pcMsg.GetUInt32();
            List<ClubGameBattleRoundInfo> gameRecordList = new List<ClubGameBattleRoundInfo>();
            // The loop runs `len` times; a count of 0 yields an empty list that is still
            // broadcast.
            for (int index = 0; index < len; index++)
            {
                ClubGameBattleRoundInfo gameRecordInfo = new ClubGameBattleRoundInfo();
                gameRecordInfo.un64GameRoomID = pcMsg.GetUInt64();
                gameRecordInfo.un32GameRoundID = pcMsg.GetUInt32();
                gameRecordInfo.un32GameTime = pcMsg.GetUInt32();
                // This 32-bit field is read only to move the cursor past it; removing the read
                // would shift every later field by four bytes.
                pcMsg.GetUInt32();
                // Exactly four player entries are read per record no matter how many players the
                // room had, so the wire format always carries four slots.
                for (int roordindex = 0; roordindex < 4; roordindex++)
                {
                    ClubGameBattleRoundGameUserInfo roundInfo = new ClubGameBattleRoundGameUserInfo();
                    roundInfo.un32GameUserID = pcMsg.GetUInt32();
                    roundInfo.n32GameUserFraction = pcMsg.GetInt32();
                    gameRecordInfo.pcClubGameBattleRoundGameUserInfoList.Add(roundInfo);
                }
                gameRecordList.Add(gameRecordInfo);
            }
            CGameEvent.Broadcast<List<ClubGameBattleRoundInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubGameBattleRoundList, gameRecordList);
        }

        /// <summary>
        /// Builds playback records: room ID, room password, game kind, play-way ID and time,
        /// followed by four players each with ID, score, head ID, and length-prefixed name and head
        /// URL strings. The full list goes out in a single broadcast.
        /// </summary>
        void OnMsg_NotfyClubGameBattleRecord(CMsg pcMsg)
        {
            uint ullen;
            uint len = pcMsg.GetUInt32();
            List<ClubPlaybackInfo> gameRecordList = new List<ClubPlaybackInfo>();
            for (int index = 0; index < len; index++)
            {
                ClubPlaybackInfo gameRecordInfo = new ClubPlaybackInfo();
                gameRecordInfo.un64GameRoomID = pcMsg.GetUInt64();
                gameRecordInfo.n32GameRoomPwd = pcMsg.GetInt32();
                gameRecordInfo.eGameKindID = (EGameKindID)pcMsg.GetUInt32();
                gameRecordInfo.un32UserPlayWayID = pcMsg.GetUInt32();
                gameRecordInfo.un32GameTime = pcMsg.GetUInt32();
                // As in the round list, four player slots are read unconditionally; each string is
                // preceded by its own uint length, read into the shared `ullen` variable just
                // before the string.
                for (int roordindex = 0; roordindex < 4; roordindex++)
                {
                    GamePlayerRecord playerInfo = new GamePlayerRecord();
                    playerInfo.un32GameUserID = pcMsg.GetUInt32();
                    playerInfo.n32GameUserFraction = pcMsg.GetInt32();
                    playerInfo.GameUserHeadID = pcMsg.GetUInt32();
                    ullen = pcMsg.GetUInt32();
                    playerInfo.GameUserName = pcMsg.GetString(ullen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
                    ullen = pcMsg.GetUInt32();
                    playerInfo.GameUserHeadURl = pcMsg.GetString(ullen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
                    gameRecordInfo.pcGamePlayerRecordList.Add(playerInfo);
                }

                gameRecordList.Add(gameRecordInfo);
            }
            CGameEvent.Broadcast<List<ClubPlaybackInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubGameBattleRecord, gameRecordList);
        }

        /// <summary>
        /// Relays a dissolution vote or result as (table number, user ID, success flag); the three
        /// reads must stay in this order to match the sender.
        /// </summary>
        void OnMsg_NotfyDissolutionClubSituation(CMsg pcMsg)
        {
            uint ClubTableNumber = pcMsg.GetUInt32();
            uint GameUserID = pcMsg.GetUInt32();
            bool Success = pcMsg.GetBoolean();
            CGameEvent.Broadcast<uint, uint, bool>((int)EGamePlazaEvent.eGamePlazaEvent_NotfyDissolutionClubSituation, ClubTableNumber, GameUserID, Success);
        }

        /// <summary>
        /// Relays a table's playing state change as (table number, club ID, playing flag) without
        /// touching SelfUser.
        /// </summary>
        void OnMsg_NotfyClubRoomStateChange(CMsg pcMsg)
        {
            uint un32TableNo = pcMsg.GetUInt32();
            uint ulclubid = pcMsg.GetUInt32();
            bool bIfPlaying = pcMsg.GetBoolean();
            CGameEvent.Broadcast<uint, uint, bool>((int)EGamePlazaEvent.eGamePlazaEvent_NotfyClubRoomStateChange, un32TableNo, ulclubid, bIfPlaying);
        }

        /// <summary>
        /// Reads the room-card change history for one club floor, drops entries whose card amount
        /// is 0, sorts the rest newest first, and broadcasts them with the club and floor IDs.
        /// </summary>
        void OnMsg_NotifyClubRoomCardChangeRecord(CMsg pcMsg)
        {
            uint ullen = 0;
            int n32ClubID = pcMsg.GetInt32();
            int n32CurrentFoolr = pcMsg.GetInt32();

            uint len = pcMsg.GetUInt32();

            List<ClubRoomCardChangeRecord> pcClubRoomCardChangeRecordList = new List<ClubRoomCardChangeRecord>();
            // Each entry is operation time, change type, signed card count, user ID and a
            // length-prefixed user name; all fields are read even for entries that are discarded
            // below, so the cursor stays aligned.
            for (uint index = 0; index < len; index++)
            {
                ClubRoomCardChangeRecord ClubRoomCardChange = new ClubRoomCardChangeRecord();
                ClubRoomCardChange.un32OperationTime = pcMsg.GetUInt32();
                ClubRoomCardChange.eClueGameRoomCardChangeType = (EClueGameRoomCardChangeType)pcMsg.GetUInt32();
                ClubRoomCardChange.n32RoomCardNum = pcMsg.GetInt32();
                ClubRoomCardChange.un32GameUserID = pcMsg.GetUInt32();
                ullen = pcMsg.GetUInt32();
                ClubRoomCardChange.GameUserName = pcMsg.GetString(ullen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);

                // Zero-amount changes are filtered here, so the broadcast list can be shorter than
                // the wire count.
                if (ClubRoomCardChange.n32RoomCardNum != 0)
                {
                    pcClubRoomCardChangeRecordList.Add(ClubRoomCardChange);
                }
            }
            //时间降序
            for (int i = 0; i < pcClubRoomCardChangeRecordList.Count - 1; i++)
            {
                // Exchange sort into descending time order: for each position i, any later j with
                // a larger time is swapped into i. Example with times [5, 9, 7]: i=0 swaps in 9
                // giving [9,5,7], then i=1 swaps in 7 giving [9,7,5]. It is O(n²), and entries
                // with equal times keep no guaranteed order.
                for (int j = i + 1; j < pcClubRoomCardChangeRecordList.Count; j++)
                {
                    // A null entry is treated as time 0, so it sinks toward the end instead of
                    // throwing; the list is only filled with new objects above, so this path is
                    // not reached by this handler's own data.
                    uint Timei = 0;
                    if (pcClubRoomCardChangeRecordList[i] != null)
                    {
                        Timei = pcClubRoomCardChangeRecordList[i].un32OperationTime;
                    }
                    uint Timej = 0;
                    if (pcClubRoomCardChangeRecordList[j] != null)
                    {
                        Timej = pcClubRoomCardChangeRecordList[j].un32OperationTime;
                    }
                    // Strictly greater, so equal times are never swapped.
                    if (Timej > Timei)
                    {
                        ClubRoomCardChangeRecord RecordListHp = pcClubRoomCardChangeRecordList[i];
                        pcClubRoomCardChangeRecordList[i] = pcClubRoomCardChangeRecordList[j];
                        pcClubRoomCardChangeRecordList[j] = RecordListHp;
                    }

                }
            }
            // Club and floor IDs were read as signed ints, so the event signature is <int, int,
            // List>, unlike the uint IDs used by most other club events.
            CGameEvent.Broadcast<int, int, List<ClubRoomCardChangeRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubRoomCardChangeRecord, n32ClubID, n32CurrentFoolr, pcClubRoomCardChangeRecordList);
        }

        /// <summary>
        /// Acts only when the entering-room notice is about the local user. It then clears the
        /// user's pending position info, sets the user state to GamePlaza and broadcasts
        /// EnterGameSuccess without arguments.
        /// </summary>
        void OnMsg_NotifyEnterGameRoomRet(CMsg pcMsg)
        {
            uint tableUserID = (uint)pcMsg.GetInt32();

            // The table user ID is read as a signed int and compared after both sides are cast to
            // uint; messages for other users return early, leaving the remaining fields unread.
            if (tableUserID != (uint)SelfUser.GameUserID)
            {
                return;
            }

            // A 64-bit value and two 32-bit values follow the user ID; they are read and
            // discarded.
            pcMsg.GetUInt64();
            pcMsg.GetInt32();
            pcMsg.GetInt32();

            // NewPosInfo is cleaned before the state change and broadcast, so listeners of
            // EnterGameSuccess already see the cleared position info.
            SelfUser.NewPosInfo.Clean();

            if (SelfUser != null)
            {
                // The state is set before broadcasting so that handlers of EnterGameSuccess see
                // the updated user state.
                SetSelfUserState(EUserState.eUserState_GamePlaza);
                CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_EnterGameSuccess);
            }
        }

        /// <summary>
        /// Reads the rule set for one club table: the table number, a count, then per entry a
        /// database room ID, a common rule header and, for TotalMJ entries only, the long TotalMJ
        /// option block. It broadcasts the table number, the ID list and the rule list.
        /// </summary>
        void OnMsg_NotifyClubTalbeGameRule(CMsg pcMsg)
        {
            uint un32TableNo = pcMsg.GetUInt32();
            uint ulPlayWayCount = pcMsg.GetUInt32();
            List<uint> databaseGameRoomIDList = new List<uint>();

            List<CGameKindRule> cGameKindRuleList = new List<CGameKindRule>();

            EGameKindID eGameKindID = EGameKindID.eGameKindID_None;
            int n32PlayWayID = 0;
            EFriendPayWay eFriendPayWay = EFriendPayWay.eFriendPayWay_None;
            uint un32PlayerNum = 0;//玩家人数
            uint un32RoundNum = 0;//局数
            uint un32CircleNum = 0;
            uint un32MaxTimes = 0;//封项
            uint un32DatabaseGameRoomID = 0;
            // Header per entry: database room ID, game kind, play-way ID, pay way, player count,
            // round count, circle count and max-times cap, read in that order.
            for (uint index = 0; index < ulPlayWayCount; index++)
            {
                un32DatabaseGameRoomID = pcMsg.GetUInt32();
                // The database room ID is recorded for every entry before the kind check, while a
                // rule is only added for TotalMJ entries, so the two broadcast lists can differ in
                // length and are not index-aligned when other kinds appear.
                databaseGameRoomIDList.Add(un32DatabaseGameRoomID);
                eGameKindID = (EGameKindID)pcMsg.GetInt32();
                n32PlayWayID = pcMsg.GetInt32();
                eFriendPayWay = (EFriendPayWay)pcMsg.GetInt32();
                un32PlayerNum = pcMsg.GetUInt32();
                un32RoundNum = pcMsg.GetUInt32();
                un32CircleNum = pcMsg.GetUInt32();
                un32MaxTimes = pcMsg.GetUInt32();

                // Only eGameKindID_TotalMJ has a detailed decoder; its option block below must be
                // read field by field in the same order the server writes it.
                if (eGameKindID == EGameKindID.eGameKindID_TotalMJ)
                {
                    CGameKindRule_TotalMJ cGameKindRule = new CGameKindRule_TotalMJ();

                    cGameKindRule.eGameKindID = eGameKindID;
                    cGameKindRule.n32GamePlayWayID = n32PlayWayID;
                    cGameKindRule.eFriendPayWay = eFriendPayWay;
                    cGameKindRule.un32PlayerNum = un32PlayerNum;
                    cGameKindRule.un32RoundNum = un32RoundNum;
                    cGameKindRule.un32CircleNum = un32CircleNum;
                    cGameKindRule.un32MaxTimes = un32MaxTimes;

                    // From here the TotalMJ block is a run of booleans, then enum values sent as
                    // Int32, then more booleans and integer scores; inserting or reordering a read
                    // shifts every later field and every following entry.
                    cGameKindRule.bIfZhuangDaHu = pcMsg.GetBoolean();
                    cGameKindRule.bIfWZXZ = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiTiYong = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiLuoDi = pcMsg.GetBoolean();

                    cGameKindRule.bIfBaoJiao = pcMsg.GetBoolean();
                    cGameKindRule.bIfMaiPai = pcMsg.GetBoolean();
                    cGameKindRule.bIf235 = pcMsg.GetBoolean();
                    cGameKindRule.bIf360 = pcMsg.GetBoolean();
                    cGameKindRule.bIfHuanSanZhang = pcMsg.GetBoolean();
                    cGameKindRule.bIfHuJiaoZhuanYi = pcMsg.GetBoolean();
                    cGameKindRule.bIfDaiYaoJiu4Time = pcMsg.GetBoolean();

                    cGameKindRule.bIfDuanYaoJiu2Time = pcMsg.GetBoolean();
                    cGameKindRule.bIfJiangDui8Time = pcMsg.GetBoolean();
                    cGameKindRule.bIfMengQing2Times = pcMsg.GetBoolean();
                    cGameKindRule.bIfTianDiHu32Times = pcMsg.GetBoolean();
                    cGameKindRule.bIfHaiDiLaoYue2Times = pcMsg.GetBoolean();

                    // Enum options are transmitted as signed 32-bit integers and cast directly; an
                    // unknown value is stored as an undefined enum value rather than rejected.
                    cGameKindRule.eZhiMoTimes = (EGameKindRule_TotalMJ_ZhiMoTimes)pcMsg.GetInt32();
                    cGameKindRule.eDianGangHua = (EGameKindRule_TotalMJ_DianGangHua)pcMsg.GetInt32();

                    cGameKindRule.eLaiPi = (EGamePlayWay_TotalMJ_LaiPi)pcMsg.GetInt32();
                    cGameKindRule.eKouHuan = (EGamePlayWay_TotalMJ_KouHuan)pcMsg.GetInt32();
                    cGameKindRule.eBaoCate = (EGamePlayWay_TotalMJ_BaoCate)pcMsg.GetInt32();
                    cGameKindRule.ePingDao = (EGamePlayWay_TotalMJ_PingDao)pcMsg.GetInt32();

                    cGameKindRule.eChaJiao = (EGamePlayWay_TotalMJ_ChaJiao)pcMsg.GetInt32();
                    cGameKindRule.eMaiMa = (EGamePlayWay_TotalMJ_MaiMa)pcMsg.GetInt32();
                    cGameKindRule.ePiao = (EGamePlayWay_TotalMJ_Piao)pcMsg.GetInt32();

                    cGameKindRule.bIfLianJingHuanJing = pcMsg.GetBoolean();
                    cGameKindRule.bIfHongZhongLaiZiCanGang = pcMsg.GetBoolean();
                    cGameKindRule.bIfHongZhongFaCaiLaiZiGang = pcMsg.GetBoolean();
                    // The score-related values are a single uint followed by an enum, then the end
                    // condition enum; these sit between boolean runs, so their exact position
                    // matters.
                    cGameKindRule.un32GuangGuoScore = pcMsg.GetUInt32();
                    cGameKindRule.eEGuangGuoCate = (EGuangGuoCate)pcMsg.GetInt32();
                    cGameKindRule.eGameRoomEndCondition = (EGameRoomEndCondition_TotalMJ)pcMsg.GetInt32();
                    cGameKindRule.bIfDianPaoBaoXJia = pcMsg.GetBoolean();
                    cGameKindRule.bIfXiaoJiFeiDan = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiuDan = pcMsg.GetBoolean();
                    cGameKindRule.bIfAnBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfKuaiBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiWanLenBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiDanDingShanShe = pcMsg.GetBoolean();
                    cGameKindRule.bIfBiDuiBi = pcMsg.GetBoolean();
                    cGameKindRule.bIfPlayToTheLastCard = pcMsg.GetBoolean();
                    cGameKindRule.bIfSouBaYi = pcMsg.GetBoolean();
                    // Four signed integer scores followed by the red-dragon count enum close the
                    // numeric part; the last four booleans finish the block.
                    cGameKindRule.n32DiFen = pcMsg.GetInt32();
                    cGameKindRule.n32DanFen = pcMsg.GetInt32();
                    cGameKindRule.n32DianFen = pcMsg.GetInt32();
                    cGameKindRule.n32HuaFen = pcMsg.GetInt32();
                    cGameKindRule.eHongZhongNum = (EHongZhongNum)pcMsg.GetInt32();
                    cGameKindRule.bIfMaoYan = pcMsg.GetBoolean();
                    cGameKindRule.bIfAnDanMingPai = pcMsg.GetBoolean();
                    cGameKindRule.bIfGangShangJieHua = pcMsg.GetBoolean();
                    cGameKindRule.bIfDianPaoHu = pcMsg.GetBoolean();
                    cGameKindRuleList.Add(cGameKindRule);
                }
            }
            // The listener receives the table number together with both lists; the templates
            // stored on SelfUser are not modified by this handler.
            CGameEvent.Broadcast<uint, List<uint>, List<CGameKindRule>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubTalbeGameRule, un32TableNo, databaseGameRoomIDList, cGameKindRuleList);
        }

        /// <summary>
        /// Relays a user leaving a table as (table number, seat ID, club ID, floor ID), all read as
        /// uint in that order.
        /// </summary>
        void OnMsg_NotifyGameUserLeaveClubTable(CMsg pcMsg)
        {
            uint un32TableNo = pcMsg.GetUInt32();
            uint un32GameSeatID = pcMsg.GetUInt32();
            uint ulclubid = pcMsg.GetUInt32();
            uint un32FloorID = pcMsg.GetUInt32();
            CGameEvent.Broadcast<uint, uint, uint, uint>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserLeaveClubTable, un32TableNo, un32GameSeatID, ulclubid, un32FloorID);
        }

        /// <summary>
        /// Builds one seat from the notice of a user joining a club table and broadcasts it with
        /// the table number and club ID.
        /// </summary>
        void OnMsg_NotifyGameUserEnterClubTable(CMsg pcMsg)
        {
            uint len;
            uint un32TableNo = pcMsg.GetUInt32();
            uint ulclubid = pcMsg.GetUInt32();
            GameSeatInfo cGameSeatInfo = new GameSeatInfo();
            cGameSeatInfo.un32GameSeatID = pcMsg.GetUInt32();
            len = pcMsg.GetUInt32();
            // Field order here is seat ID, name, sex byte, user ID; the room-change handler below
            // reads user ID before sex, so each reader must follow its own message's layout.
            cGameSeatInfo.GameUserName = pcMsg.GetString(len, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
            cGameSeatInfo.m_bSex = pcMsg.GetByte();
            cGameSeatInfo.un32GameUserID = pcMsg.GetUInt32();
            CGameEvent.Broadcast<uint, uint, GameSeatInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserEnterClubTabl, un32TableNo, ulclubid, cGameSeatInfo);
        }

        /// <summary>
        /// Relays the local user's changed club position as (club ID, position enum); the position
        /// arrives as Int32 and is cast directly.
        /// </summary>
        void OnMsg_NotifyClubMmeberPositionChange(CMsg pcMsg)
        {
            uint un32ClubID = pcMsg.GetUInt32();
            EClubMemberPosition eClubMemberPosition = (EClubMemberPosition)pcMsg.GetInt32();
            CGameEvent.Broadcast<uint, EClubMemberPosition>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubMmeberPositionChange, un32ClubID, eClubMemberPosition);
        }

        /// <summary>
        /// Reads one floor's table layout into a new ClubFloorInfo, placing each table and seat
        /// into fixed slots of that object. It then stores the floor on the current club or asks
        /// for the floor's rule templates, and broadcasts the floor in both cases.
        /// </summary>
        void OnMsg_NotifyClubFloorInfo(CMsg pcMsg)
        {
            uint len = 0;
            int floorIndex = 0;
            ClubFloorInfo ClubFloorInfo = new ClubFloorInfo();

            ClubFloorInfo.un32ClubID = pcMsg.GetUInt32();
            ClubFloorInfo.un32FloorID = pcMsg.GetUInt32();
            ClubFloorInfo.eGameKindID = (EGameKindID)pcMsg.GetInt32();
            ClubFloorInfo.n32PlayWayID = pcMsg.GetInt32();
            uint TableNum = pcMsg.GetUInt32();
            //房间。桌子
            for (int i = 0; i < TableNum; i++)
            {

                // Tables are listed with their room number first; the number decides which of the
                // eight FloorTableInfo slots is filled.
                uint un32GameRoomNO = pcMsg.GetUInt32();

                // Room numbers are treated as 1-based and mapped onto slots 0..7 cyclically: 1→0,
                // 3→2, 8→7, 9→0, 16→7. A multiple of 8 is handled separately because (n % 8) - 1
                // would give -1.
                if (un32GameRoomNO % 8 == 0)
                {
                    floorIndex = 7;
                }
                else
                {
                    floorIndex = (int)(un32GameRoomNO % 8) - 1;
                }

                // Slots not mentioned in the message keep whatever default values the new
                // ClubFloorInfo gave them.
                ClubFloorInfo.FloorTableInfo[floorIndex].un32GameRoomNO = un32GameRoomNO;

                ClubFloorInfo.FloorTableInfo[floorIndex].un64GameRoomID = pcMsg.GetUInt64();
                ClubFloorInfo.FloorTableInfo[floorIndex].un32GameRoomPwd = pcMsg.GetInt32();

                ClubFloorInfo.FloorTableInfo[floorIndex].bIfPlaying = pcMsg.GetBoolean();

                // Seat count for this table; seats are addressed by their own ID rather than by
                // arrival order.
                uint GameSeatinfoNum = pcMsg.GetUInt32();

                for (int s = 0; s < GameSeatinfoNum; s++)
                {
                    uint un32GameSeatID = pcMsg.GetUInt32();
                    // Seat IDs are 1-based: seat 1 goes to list index 0. A seat ID of 0 or one
                    // larger than the list would index out of range and throw.
                    ClubFloorInfo.FloorTableInfo[floorIndex].pcGameSeatInfoList[(int)un32GameSeatID - 1].un32GameSeatID = un32GameSeatID;

                    len = pcMsg.GetUInt32();
                    ClubFloorInfo.FloorTableInfo[floorIndex].pcGameSeatInfoList[(int)un32GameSeatID - 1].GameUserName = pcMsg.GetString(len, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
                    ClubFloorInfo.FloorTableInfo[floorIndex].pcGameSeatInfoList[(int)un32GameSeatID - 1].m_bSex = pcMsg.GetByte();
                    ClubFloorInfo.FloorTableInfo[floorIndex].pcGameSeatInfoList[(int)un32GameSeatID - 1].un32GameUserID = pcMsg.GetUInt32();

                    // After each seat's user ID come a uint and a length-prefixed string that are
                    // read only to move past them.
                    pcMsg.GetUInt32();
                    len = pcMsg.GetUInt32();
                    pcMsg.GetString(len, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
                }
            }

            // The floor is kept on SelfUser only when the club info is loaded, belongs to the same
            // club, and already has at least one rule template.
            if (SelfUser.GamePlazaClubInfo != null &&
                SelfUser.GamePlazaClubInfo.ClubInfo.ClubID == ClubFloorInfo.un32ClubID &&
                SelfUser.GamePlazaClubInfo.GameRoomRuleTemplateList.Count > 0)
            {
                SelfUser.GamePlazaClubInfo.pcClubFloorInfo = ClubFloorInfo;
            }
            else
            {
                // Otherwise the rule templates for this floor are requested; ClubFloorInfo is not
                // stored on SelfUser in this path, so only the broadcast below delivers it.
                OnUIAsk_AskGetCurrentFloorGameRoomRuleTemplate((int)ClubFloorInfo.un32FloorID);
            }

            // Broadcast happens in both branches, so UI receives the floor even while templates
            // are still being fetched.
            CGameEvent.Broadcast<ClubFloorInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubFloorInfo, ClubFloorInfo);
        }

        /// <summary>
        /// Builds a Common_Club from the full club description, makes it the user's current club
        /// and copies its key fields onto SelfUser. It announces entry into the club through
        /// Common_GameEvent with a CGameEventData wrapper rather than the generic
        /// CGameEvent.Broadcast.
        /// </summary>
        void OnMsg_NotifyClubInfo(CMsg pcMsg)
        {
            uint ulen = 0;
            Common_Club pcClub = new Common_Club();

            // Header order: club ID, number of open floors, owner user ID, club password, a 64-bit
            // owner time, room cards, role count, then four visibility flags, before any strings.
            pcClub.ClubInfo.ClubID = pcMsg.GetInt32();
            pcClub.n32OpenFloors = pcMsg.GetInt32();
            pcClub.ClubInfo.un32CoinerUserID = pcMsg.GetUInt32();
            pcClub.ClubInfo.ClubPwd = pcMsg.GetInt32();
            pcClub.ClubInfo.CoinerTime = pcMsg.GetUInt64();
            pcClub.n32GameRoomCard = pcMsg.GetInt32();
            pcClub.ClubGameRoleNum = pcMsg.GetInt32();
            pcClub.IfShowRecommendClub = pcMsg.GetBoolean();
            pcClub.IfViewMembers = pcMsg.GetBoolean();
            pcClub.IfViewRecord = pcMsg.GetBoolean();
            pcClub.IfViewRankingList = pcMsg.GetBoolean();
            ulen = pcMsg.GetUInt32();
            pcClub.ClubInfo.ClubName = pcMsg.GetString(ulen, Encoding.UTF8, Encoding.Unicode);
            // An empty or null club name is replaced with a fixed default name, so
            // SelfUser.ClubName below is never empty from this path.
            if (pcClub.ClubInfo.ClubName == null || pcClub.ClubInfo.ClubName == "")
            {
                pcClub.ClubInfo.ClubName = "亲友圈";
            }
            ulen = pcMsg.GetUInt32();
            pcClub.ClubInfo.ClubDescribe = pcMsg.GetString(ulen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);

            ulen = pcMsg.GetUInt32();
            pcClub.ClubInfo.CoinerNickName = pcMsg.GetString(ulen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);

            pcClub.ClubInfo.CoinerHeadID = pcMsg.GetUInt32();
            ulen = pcMsg.GetUInt32();
            pcClub.ClubInfo.CoinerHeadURl = pcMsg.GetString(ulen, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
            pcClub.eMyCurrentIdentity = (EClubMemberPosition)pcMsg.GetInt32();
            pcClub.n32CurrentFloor = pcMsg.GetInt32();
            // After the current floor, one 32-bit field is read and discarded.
            pcMsg.GetInt32();

            // n32OpenFloors also serves as the count of (game kind, play way) pairs that follow; a
            // value of 0 or less reads none.
            for (int index = 0; index < pcClub.n32OpenFloors; index++)
            {
                OpenFloorsType OpenFloorsTypeinfo = new OpenFloorsType();
                OpenFloorsTypeinfo.eGameKindID = (EGameKindID)pcMsg.GetInt32();
                OpenFloorsTypeinfo.n32GamePlayWayID = pcMsg.GetInt32();
                pcClub.OpenFloorsTypeList.Add(OpenFloorsTypeinfo);
            }

            // The new club object replaces any previous one, dropping its rule templates and floor
            // info; the floor handler above then asks for templates again because the new list is
            // empty.
            SelfUser.GamePlazaClubInfo = pcClub;
            SelfUser.un32ClubID = (uint)pcClub.ClubInfo.ClubID;
            SelfUser.un32FloorID = (uint)pcClub.n32CurrentFloor;
            SelfUser.n32ClubPwd = pcClub.ClubInfo.ClubPwd;
            SelfUser.ClubName = pcClub.ClubInfo.ClubName;
            // The club object is wrapped in CGameEventData, so listeners of NotifyEnterClub must
            // unwrap that type rather than receive a Common_Club argument.
            CGameEventData<Common_Club> pcCGameEventData = new CGameEventData<Common_Club>(pcClub);
            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, pcCGameEventData);
        }

        /// <summary>
        /// Relays a club room-card balance change as (club ID, floor, new card count); the local
        /// club object is not updated here.
        /// </summary>
        void OnMsg_NotifyClubGameRoomCardChange(CMsg pcMsg)
        {
            uint ClubID = pcMsg.GetUInt32();
            int CurrentFoolr = pcMsg.GetInt32();
            int n32GameRoomCard = pcMsg.GetInt32();
            CGameEvent.Broadcast<uint, int, int>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubGameRoomCardChange, ClubID, CurrentFoolr, n32GameRoomCard);
        }

        /// <summary>
        /// Reads the rule templates for one club floor using the same header-plus-TotalMJ-block
        /// layout as the table rule handler, but without a database room ID per entry. It caches
        /// the rules when they belong to the current club and floor, then broadcasts them.
        /// </summary>
        void OnMsg_NotifyCurrentFloorGameRoomRuleTemplate(CMsg pcMsg)
        {
            int un32ClubID = pcMsg.GetInt32();
            int FoolrInt = pcMsg.GetInt32();
            int CountNum = pcMsg.GetInt32();
            EGameKindID eGameKindID = EGameKindID.eGameKindID_None;
            int n32PlayWayID = 0;
            EFriendPayWay eFriendPayWay = EFriendPayWay.eFriendPayWay_None;

            uint un32PlayerNum = 0;//玩家人数
            uint un32RoundNum = 0;//局数
            uint un32CircleNum = 0;
            uint un32MaxTimes = 0;//封项

            List<CGameKindRule> cGameKindRuleList = new List<CGameKindRule>();
            // CountNum is signed; a value of 0 or less reads no entries and produces an empty
            // list.
            for (int index = 0; index < CountNum; index++)
            {
                eGameKindID = (EGameKindID)pcMsg.GetInt32();
                n32PlayWayID = pcMsg.GetInt32();
                eFriendPayWay = (EFriendPayWay)pcMsg.GetInt32();
                un32PlayerNum = pcMsg.GetUInt32();
                un32RoundNum = pcMsg.GetUInt32();
                un32CircleNum = pcMsg.GetUInt32();
                un32MaxTimes = pcMsg.GetUInt32();

                // Non-TotalMJ entries only have their header read and are not added, so the cached
                // and broadcast list holds TotalMJ rules only.
                if (eGameKindID == EGameKindID.eGameKindID_TotalMJ)
                {
                    CGameKindRule_TotalMJ cGameKindRule = new CGameKindRule_TotalMJ();
                    cGameKindRule.eGameKindID = eGameKindID;
                    cGameKindRule.n32GamePlayWayID = n32PlayWayID;
                    cGameKindRule.eFriendPayWay = eFriendPayWay;
                    cGameKindRule.un32PlayerNum = un32PlayerNum;
                    cGameKindRule.un32RoundNum = un32RoundNum;
                    cGameKindRule.un32CircleNum = un32CircleNum;
                    cGameKindRule.un32MaxTimes = un32MaxTimes;

                    cGameKindRule.bIfZhuangDaHu = pcMsg.GetBoolean();
                    cGameKindRule.bIfWZXZ = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiTiYong = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiLuoDi = pcMsg.GetBoolean();

                    cGameKindRule.bIfBaoJiao = pcMsg.GetBoolean();
                    cGameKindRule.bIfMaiPai = pcMsg.GetBoolean();
                    cGameKindRule.bIf235 = pcMsg.GetBoolean();
                    cGameKindRule.bIf360 = pcMsg.GetBoolean();
                    cGameKindRule.bIfHuanSanZhang = pcMsg.GetBoolean();
                    cGameKindRule.bIfHuJiaoZhuanYi = pcMsg.GetBoolean();
                    cGameKindRule.bIfDaiYaoJiu4Time = pcMsg.GetBoolean();
                    cGameKindRule.bIfDuanYaoJiu2Time = pcMsg.GetBoolean();

                    cGameKindRule.bIfJiangDui8Time = pcMsg.GetBoolean();
                    cGameKindRule.bIfMengQing2Times = pcMsg.GetBoolean();
                    cGameKindRule.bIfTianDiHu32Times = pcMsg.GetBoolean();
                    cGameKindRule.bIfHaiDiLaoYue2Times = pcMsg.GetBoolean();

                    cGameKindRule.eZhiMoTimes = (EGameKindRule_TotalMJ_ZhiMoTimes)pcMsg.GetInt32();
                    cGameKindRule.eDianGangHua = (EGameKindRule_TotalMJ_DianGangHua)pcMsg.GetInt32();
                    cGameKindRule.eLaiPi = (EGamePlayWay_TotalMJ_LaiPi)pcMsg.GetInt32();
                    cGameKindRule.eKouHuan = (EGamePlayWay_TotalMJ_KouHuan)pcMsg.GetInt32();
                    cGameKindRule.eBaoCate = (EGamePlayWay_TotalMJ_BaoCate)pcMsg.GetInt32();
                    cGameKindRule.ePingDao = (EGamePlayWay_TotalMJ_PingDao)pcMsg.GetInt32();
                    cGameKindRule.eChaJiao = (EGamePlayWay_TotalMJ_ChaJiao)pcMsg.GetInt32();
                    cGameKindRule.eMaiMa = (EGamePlayWay_TotalMJ_MaiMa)pcMsg.GetInt32();
                    cGameKindRule.ePiao = (EGamePlayWay_TotalMJ_Piao)pcMsg.GetInt32();

                    cGameKindRule.bIfLianJingHuanJing = pcMsg.GetBoolean();
                    cGameKindRule.bIfHongZhongLaiZiCanGang = pcMsg.GetBoolean();
                    cGameKindRule.bIfHongZhongFaCaiLaiZiGang = pcMsg.GetBoolean();
                    cGameKindRule.un32GuangGuoScore = pcMsg.GetUInt32();
                    cGameKindRule.eEGuangGuoCate = (EGuangGuoCate)pcMsg.GetInt32();
                    cGameKindRule.eGameRoomEndCondition = (EGameRoomEndCondition_TotalMJ)pcMsg.GetInt32();
                    cGameKindRule.bIfDianPaoBaoXJia = pcMsg.GetBoolean();
                    cGameKindRule.bIfXiaoJiFeiDan = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiuDan = pcMsg.GetBoolean();
                    cGameKindRule.bIfAnBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfKuaiBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiWanLenBao = pcMsg.GetBoolean();
                    cGameKindRule.bIfYaoJiDanDingShanShe = pcMsg.GetBoolean();
                    cGameKindRule.bIfBiDuiBi = pcMsg.GetBoolean();
                    cGameKindRule.bIfPlayToTheLastCard = pcMsg.GetBoolean();
                    cGameKindRule.bIfSouBaYi = pcMsg.GetBoolean();
                    cGameKindRule.n32DiFen = pcMsg.GetInt32();
                    cGameKindRule.n32DanFen = pcMsg.GetInt32();
                    cGameKindRule.n32DianFen = pcMsg.GetInt32();
                    cGameKindRule.n32HuaFen = pcMsg.GetInt32();
                    cGameKindRule.eHongZhongNum = (EHongZhongNum)pcMsg.GetInt32();
                    cGameKindRule.bIfMaoYan = pcMsg.GetBoolean();
                    cGameKindRule.bIfAnDanMingPai = pcMsg.GetBoolean();
                    cGameKindRule.bIfGangShangJieHua = pcMsg.GetBoolean();
                    cGameKindRule.bIfDianPaoHu = pcMsg.GetBoolean();
                    cGameKindRuleList.Add(cGameKindRule);
                }
            }
            // Caching requires a loaded club with matching club ID and a floor equal to the club's
            // current floor; replies for other floors are only broadcast.
            if (SelfUser.GamePlazaClubInfo != null && SelfUser.GamePlazaClubInfo.ClubInfo.ClubID == un32ClubID
                && FoolrInt == SelfUser.GamePlazaClubInfo.n32CurrentFloor)
            {
                // The cached list is cleared and refilled rather than replaced, so existing
                // references to GameRoomRuleTemplateList see the new contents.
                SelfUser.GamePlazaClubInfo.GameRoomRuleTemplateList.Clear();
                for (int index = 0; index < cGameKindRuleList.Count; index++)
                {
                    SelfUser.GamePlazaClubInfo.GameRoomRuleTemplateList.Add(cGameKindRuleList[index]);
                }
            }
            // A non-empty cached list is what lets the floor-info handler store incoming floor
            // data instead of requesting templates again.
            CGameEvent.Broadcast<int, int, List<CGameKindRule>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCurrentFloorGameRoomRuleTemplate, un32ClubID, FoolrInt, cGameKindRuleList);
        }

        void OnMsg_NotifyClubGameRoomRule(CMsg pcMsg)
        {
            EGameKindID eGameKindID = EGameKindID.eGameKindID_None;
            int n32PlayWayID = 0;
            EFriendPayWay eFriendPayWay = EFriendPayWay.eFriendPayWay_None;
            uint un32PlayerNum = 0;//玩家人数
            uint un32RoundNum = 0;//局数
            uint un32CircleNum = 0;
            uint un32MaxTimes = 0;//封项
            if (eGameKindID == EGameKindID.eGameKindID_TotalMJ)
            {
                CGameKindRule_TotalMJ cGameKindRule = new CGameKindRule_TotalMJ();

                cGameKindRule.eGameKindID = eGameKindID;
                cGameKindRule.n32GamePlayWayID = n32PlayWayID;
                cGameKindRule.eFriendPayWay = eFriendPayWay;
                cGameKindRule.un32PlayerNum = un32PlayerNum;
                cGameKindRule.un32RoundNum = un32RoundNum;
                cGameKindRule.un32CircleNum = un32CircleNum;
                cGameKindRule.un32MaxTimes = un32MaxTimes;

                cGameKindRule.bIfZhuangDaHu = pcMsg.GetBoolean();
                cGameKindRule.bIfWZXZ = pcMsg.GetBoolean();
                cGameKindRule.bIfYaoJiTiYong = pcMsg.GetBoolean();
                cGameKindRule.bIfYaoJiLuoDi = pcMsg.GetBoolean();

                cGameKindRule.bIfBaoJiao = pcMsg.GetBoolean();
                cGameKindRule.bIfMaiPai = pcMsg.GetBoolean();
                cGameKindRule.bIf235 = pcMsg.GetBoolean();
                cGameKindRule.bIf360 = pcMsg.GetBoolean();
                cGameKindRule.bIfHuanSanZhang = pcMsg.GetBoolean();
                cGameKindRule.bIfHuJiaoZhuanYi = pcMsg.GetBoolean();
                cGameKindRule.bIfDaiYaoJiu4Time = pcMsg.GetBoolean();

                cGameKindRule.bIfDuanYaoJiu2Time = pcMsg.GetBoolean();
                cGameKindRule.bIfJiangDui8Time = pcMsg.GetBoolean();
                cGameKindRule.bIfMengQing2Times = pcMsg.GetBoolean();
                cGameKindRule.bIfTianDiHu32Times = pcMsg.GetBoolean();
                cGameKindRule.bIfHaiDiLaoYue2Times = pcMsg.GetBoolean();

                cGameKindRule.eZhiMoTimes = (EGameKindRule_TotalMJ_ZhiMoTimes)pcMsg.GetInt32();
                cGameKindRule.eDianGangHua = (EGameKindRule_TotalMJ_DianGangHua)pcMsg.GetInt32();

                cGameKindRule.eLaiPi = (EGamePlayWay_TotalMJ_LaiPi)pcMsg.GetInt32();
                cGameKindRule.eKouHuan = (EGamePlayWay_TotalMJ_KouHuan)pcMsg.GetInt32();
                cGameKindRule.eBaoCate = (EGamePlayWay_TotalMJ_BaoCate)pcMsg.GetInt32();
                cGameKindRule.ePingDao = (EGamePlayWay_TotalMJ_PingDao)pcMsg.GetInt32();

                cGameKindRule.eChaJiao = (EGamePlayWay_TotalMJ_ChaJiao)pcMsg.GetInt32();
                cGameKindRule.eMaiMa = (EGamePlayWay_TotalMJ_MaiMa)pcMsg.GetInt32();
                cGameKindRule.ePiao = (EGamePlayWay_TotalMJ_Piao)pcMsg.GetInt32();

                cGameKindRule.bIfLianJingHuanJing = pcMsg.GetBoolean();
                cGameKindRule.bIfHongZhongLaiZiCanGang = pcMsg.GetBoolean();
                cGameKindRule.bIfHongZhongFaCaiLaiZiGang = pcMsg.GetBoolean();
                cGameKindRule.un32GuangGuoScore = pcMsg.GetUInt32();
                cGameKindRule.eEGuangGuoCate = (EGuangGuoCate)pcMsg.GetInt32();
                cGameKindRule.eGameRoomEndCondition = (EGameRoomEndCondition_TotalMJ)pcMsg.GetInt32();
                cGameKindRule.bIfDianPaoBaoXJia = pcMsg.GetBoolean();
                cGameKindRule.bIfXiaoJiFeiDan = pcMsg.GetBoolean();
                cGameKindRule.bIfYaoJiuDan = pcMsg.GetBoolean();
                cGameKindRule.bIfAnBao = pcMsg.GetBoolean();
                cGameKindRule.bIfKuaiBao = pcMsg.GetBoolean();
                cGameKindRule.bIfYaoJiWanLenBao = pcMsg.GetBoolean();
                cGameKindRule.bIfYaoJiDanDingShanShe = pcMsg.GetBoolean();
                cGameKindRule.bIfBiDuiBi = pcMsg.GetBoolean();
                cGameKindRule.bIfPlayToTheLastCard = pcMsg.GetBoolean();
                cGameKindRule.bIfSouBaYi = pcMsg.GetBoolean();
                cGameKindRule.n32DiFen = pcMsg.GetInt32();
                cGameKindRule.n32DanFen = pcMsg.GetInt32();
                cGameKindRule.n32DianFen = pcMsg.GetInt32();
                cGameKindRule.n32HuaFen = pcMsg.GetInt32();
                cGameKindRule.eHongZhongNum = (EHongZhongNum)pcMsg.GetInt32();
                cGameKindRule.bIfMaoYan = pcMsg.GetBoolean();
                cGameKindRule.bIfAnDanMingPai = pcMsg.GetBoolean();
                cGameKindRule.bIfGangShangJieHua = pcMsg.GetBoolean();
                cGameKindRule.bIfDianPaoHu = pcMsg.GetBoolean();
            }
        }

        /// <summary>
        /// Reads a batch of changed tables, each with a room number and a seat-count-prefixed array
        /// of seats, and broadcasts them as a TableInfo list.
        /// </summary>
        void OnMsg_NotifyClubGamRoomChange(CMsg pcMsg)
        {
            uint len = 0;
            uint ulRoomnum = pcMsg.GetUInt32();
            List<TableInfo> ClubtableInfoList = new List<TableInfo>();
            for (uint index = 0; index < ulRoomnum; index++)
            {
                TableInfo TableInfo_ = new TableInfo();

                TableInfo_.un32GameRoomNO = pcMsg.GetUInt32();
                // Seat count is signed and used directly as the array size; zero gives an empty
                // array, and a negative value makes the array allocation throw.
                int GameSeatnum = pcMsg.GetInt32();
                TableInfo_.pcGameSeatInfoList = new GameSeatInfo[GameSeatnum];
                for (int i = 0; i < GameSeatnum; i++)
                {
                    GameSeatInfo cGameSeatInfo = new GameSeatInfo();
                    // Seats here are stored by arrival order, not by seat ID, and each is read as
                    // seat ID, name, user ID, then sex byte.
                    cGameSeatInfo.un32GameSeatID = pcMsg.GetUInt32();
                    len = pcMsg.GetUInt32();
                    cGameSeatInfo.GameUserName = pcMsg.GetString(len, System.Text.ASCIIEncoding.UTF8, System.Text.ASCIIEncoding.Unicode);
                    cGameSeatInfo.un32GameUserID = pcMsg.GetUInt32();
                    cGameSeatInfo.m_bSex = pcMsg.GetByte();
                    TableInfo_.pcGameSeatInfoList[i] = cGameSeatInfo;
                }

                ClubtableInfoList.Add(TableInfo_);
            }
            CGameEvent.Broadcast<List<TableInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubGamRoomChange, ClubtableInfoList);
        }
    }
}
