/*
 * Runs the client side of a three-seat card game against a game server. UI requests become
 * outgoing messages. Server messages go through HandleMsg, which updates the current DDZ_GameRoom,
 * its seats and the self user, then rebroadcasts numbered game events for the view. Update sends
 * the login request once the self user is loading, and a heartbeat every ten seconds. Most
 * incoming handlers return early unless the self user is competing or reviewing.
 * PostMsgToGS_AskLeaveGameRoom stores its arguments so the later leave acknowledgement can choose
 * between returning to the plaza and changing tables.
 */
using UnityEngine;
using GamePlaza.Logic;
using Common.Logic;
using Common.Present;
using System.Collections.Generic;

namespace DDZ.Logic {
    // 斗地主页面逻辑类.
    public class DDZ_MainLogic : Common_MainLogic
    {
        /// <summary>
        /// Set by the first instance to wake; Instance exposes it to other code.
        /// </summary>
        public static DDZ_MainLogic s_pcInstance;
        public static DDZ_MainLogic Instance { get { return s_pcInstance; } }
        /// <summary>
        /// Game kind sent with the latest leave request; OnMsgFromGS_ApiLeaveRoomAck takes the
        /// full-exit path only when this and m_LastTemplate are both 0.
        /// </summary>
        private EGameKindID m_LastGameKindID;
        /// <summary>
        /// Template ID from the same leave request, read together with m_LastGameKindID.
        /// </summary>
        private uint m_LastTemplate;
        /// <summary>
        /// Seconds accumulated since the last heartbeat request; Update resets it once it reaches
        /// 10.
        /// </summary>
        float m_fHeartBeatTimer;
        /// <summary>
        /// Landlord cards gathered on room entry without duplicates; the list is replaced on
        /// destroy and when a seat change arrives while the room is in the ready state.
        /// </summary>
        private List<byte> m_bLandPokerList;
        public List<byte> bLandPokerList { get { return m_bLandPokerList; } set { m_bLandPokerList = value; } }
        //=================================================

        private void Awake()
        {
            // The first instance becomes the singleton and a later one destroys its GameObject,
            // though the field setup below still runs on that later one.
            if (null == s_pcInstance)
            {
                s_pcInstance = this;
            }
            else
            {
                GameObject.Destroy(gameObject);
            }

            m_fHeartBeatTimer = 0.0f;
            m_bLandPokerList = new List<byte>();
            // Until a leave request overwrites it, this value decides which branch
            // OnMsgFromGS_ApiLeaveRoomAck takes.
            m_LastGameKindID = EGameKindID.eGameKindID_DDZ;
        }
        private void Start()
        {
            // Server messages the plaza layer did not handle arrive as event 200004 and go to
            // HandleMsg; OnDestroy removes both listeners with the same IDs and handlers.
            CGameEvent.AddListener<Framework.CMsg>(200004, OnGameEvent_GamePlazaUnhandledMsg);
            // Event 400006 is broadcast by OnMsgFromGS_room_seat_change_ntf in this class, so
            // every seat update parsed here also reaches the handler below.
            Common_GameEvent.AddListener(400006, OnGameEvent_room_seat_change_ntf);
        }

        private void OnDestroy()
        {
            CGameEvent.RemoveListener<Framework.CMsg>(200004, OnGameEvent_GamePlazaUnhandledMsg);
            Common_GameEvent.RemoveListener(400006, OnGameEvent_room_seat_change_ntf);
            m_bLandPokerList = new List<byte>();
        }

        private void OnGameEvent_GamePlazaUnhandledMsg(Framework.CMsg pcMsg)
        {
            HandleMsg(pcMsg);
        }

        private void OnGameEvent_room_seat_change_ntf(CGameEventDataBase data)
        {
            // Landlord cards are dropped only while the room is ready, so seat updates during play
            // keep them.
            if (EGameRoomState_DDZ.room_state_ready == CurGameRoom.CurGameRoomState)
            {
                m_bLandPokerList = new List<byte>();
            }
        }

        public static void InitMainLogic()
        {

        }
        //=================================================

        public override EGameKindID GetModelGameKindID()
        {
            return EGameKindID.eGameKindID_DDZ;
        }

        private void Update()
        {
            // The login request goes out only once, because the state switches to competing right
            // after it and later frames no longer match.
            if (EUserState.eUserState_Loading == SelfUser.GameUserState)
            {
                PostMsgToGS_AskLogin();
                SetSelfUserState(EUserState.eUserState_Competiting);
            }

            // Frame times are summed, so the heartbeat leaves on the first frame at or past ten
            // seconds: 9.99 plus a 0.02 frame sends at 10.01, and the reset to zero drops the 0.01
            // overshoot.
            m_fHeartBeatTimer += Time.deltaTime;
            if (m_fHeartBeatTimer >= 10.0f)
            {
                PostMsgToGS_AskHeartBeat();
                m_fHeartBeatTimer = 0.0f;
            }
        }

        /// <summary>
        /// Lets Common_GetRoomSeat return both the parsed seat ID and the message whose read
        /// position has moved past that seat.
        /// </summary>
        private class RoomSeatMsg
        {
            public uint bGameSeatID;
            public Framework.CMsg pcMsg;
        }
        //=================================================

        public DDZ_GameRoom CurGameRoom { get { return (DDZ_GameRoom)Common_MainLogic.CurGameRoom; } }

        public void OnUIAsk_Exit()
        {
            SelfUser.bIfIntoRoom = false;
            // 当前没有房间则为弹出框点击退出
            if (null == CurGameRoom)
            {
                GamePlaza_MainLogic.Instance.OnUIAsk_AskCancelWaitQuickBeginGame();
            }
            else
            {
                // When the room kind is 0, the self user has established rooms and does not own
                // this one, the room is removed from that dictionary.
                if(0 == (int)CurGameRoom.RoomKindID 
                    && 0 !=  SelfUser.EstablishGameRoomDic.Count 
                    && CurGameRoom.OwnerUserID != SelfUser.GameUserID)
                {
                    SelfUser.EstablishGameRoomDic.Remove(CurGameRoom.m_un64GameRoomID);
                }
            }
            // Kind None with template 0 is stored for the leave acknowledgement to act on; the
            // logout request follows straight after.
            PostMsgToGS_AskLeaveGameRoom(EGameKindID.eGameKindID_None, 0);
            PostMsgToGS_AskLogout();
        }

        public void OnUIAsk_ChangeTable()
        {
            SelfUser.bIfIntoRoom = true;
            // A game kind with a non-zero template here sends the leave acknowledgement down the
            // branch that broadcasts 400010, instead of the exit branch.
            PostMsgToGS_AskLeaveGameRoom(EGameKindID.eGameKindID_DDZ, 31001);
        }

        public void OnUIAsk_UseJipaiqi()
        {
            // Uses item 20 with argument 1 through the base class.
            OnUIAsk_AskUseItem(20, 1);
        }

        public void OnUIAsk_Mingpai()
        {
            PostMsgToGS_AskMingpai();
        }

        public void OnUIAsk_AskDizhu(byte if_grab, int base_score)
        {
            PostMsgToGS_AskDizhu(if_grab, base_score);
        }

        public void OnUIAsk_AskJiabei(byte multi)
        {
            PostMsgToGS_AskJiabei(multi);
        }

        public void OnUIAsk_AskDealPai(List<byte> Poker_list)
        {
            // The chosen cards are checked against the play returned by bLastOutList. Only a valid
            // play is converted to server card values and posted; otherwise a floating tip says
            // the chosen card type breaks the rules.
            bool bret = Function_Poker.bifdealddz(bLastOutList(), Poker_list);
            if(bret){
                PostMsgToGS_AskDealPai(Function_Poker.DDZPaiToServerPai(Poker_list));
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("您选择的牌型不符合规则");
            }
        }

        public void OnUIAsk_AskTuoguan(bool if_auto)
        {
            PostMsgToGS_AskTuoguan(if_auto);
        }

        /// <summary>
        /// Finds the latest play to beat. Seat IDs run 1 to 3: seat+2 wrapped is the seat before
        /// self and seat+1 wrapped the seat after, so self seat 1 checks seat 3 then 2, and seat 3
        /// checks 2 then 1. The seat after is consulted only when the seat before's latest entry is
        /// empty or it has none. Returns an empty list when neither has a play.
        /// </summary>
        public List<byte> bLastOutList(uint selfseatid = 0)
        {
            List<byte> temp_list = new List<byte>();
            // A seat ID of 0 means the self user's current seat.
            if (0 == selfseatid)
            {
                selfseatid = SelfUser.CurPosInfo.un32GameSeatID;
            }
            uint first_seat_num = (uint)selfseatid + 2;
            if (first_seat_num > 3)
            {
                first_seat_num = first_seat_num % 3;
            }
            uint second_seat_num = (uint)selfseatid + 1;
            if (second_seat_num > 3)
            {
                second_seat_num = second_seat_num % 3;
            }
            Dictionary<int, List<byte>> dic = CurGameRoom.GetGameSeatByID(first_seat_num).DisablePKList;
            // DisablePKList keys are assigned as its count at insert time, so key Count-1 is the
            // most recent play.
            if (dic.Count > 0 && dic[dic.Count - 1].Count > 0)
            {
                temp_list = dic[dic.Count - 1];
            }
            else
            {
                Dictionary<int, List<byte>> dic_1 = CurGameRoom.GetGameSeatByID(second_seat_num).DisablePKList;
                if (dic_1.Count > 0 && dic_1[dic_1.Count - 1].Count > 0)
                {
                    temp_list = dic_1[dic_1.Count - 1];
                }
            }
            // Each card returned is written to the error log with its index.
            for(int i=0; i < temp_list.Count; i++)
            {
                Debug.LogError(i+":"+temp_list[i]);
            }
            return temp_list;
        }
        //==========================================================

        internal int HandleMsg(Framework.CMsg pcMsg)
        {
            // Each handler reads the message body in its own field order. Heartbeat acks are
            // accepted with no action, other unlisted IDs are logged, and 0 is returned in every
            // case.
            int nProtocalID = pcMsg.GetProtocalID();

            switch (nProtocalID)
            {
                //Gs::api_gs_common_ack
                case (int)Appapi.api_gs_msg_id.api_gs_common_ack:
                    {
                        OnMsgFromGS_ApiGsCommonAck(pcMsg);
                    }
                    break;

                //Gs::api_login_hall_ack 通用-加载快捷登录游戏成功操作响应
                case 112007:
                    {
                        OnMsgFromGS_ApiLoginHallAck(pcMsg);
                    }
                    break;

                //Gs::api_enter_room_ack 通用-请求进入房间操作成功响应
                case 112011:
                    {
                        OnMsgFromGS_ApiEnterRoomAck(pcMsg);
                    }
                    break;

                //Gs::api_leave_room_ack 通用-请求退出房间操作成功响应
                case 112026:
                    {
                        OnMsgFromGS_ApiLeaveRoomAck(pcMsg);
                    }
                    break;

                //112012 Gs::room_state_change_ntf 通知-games广播房间(场)状态改变
                case (int)Appapi.api_gs_msg_id.room_state_change_ntf:
                    {
                        OnMsgFromGS_room_state_change_ntf(pcMsg);
                    }
                    break;

                //112013 Gs::room_seat_change_ntf 通知-games广播单个座位状态改变
                case (int)Appapi.api_gs_msg_id.room_seat_change_ntf:
                    {
                        OnMsgFromGS_room_seat_change_ntf(pcMsg);
                    }
                    break;

                //112014 Gs::room_deal_cards_ntf 通知-games发牌通知
                case (int)Appapi.api_gs_msg_id.room_deal_cards_ntf:
                    {
                        OnMsgFromGS_room_deal_cards_ntf(pcMsg);
                    }
                    break;

                //112016 Gs::open_cards_ntf 通知-游戏广播明牌通知
                case (int)Appapi.api_gs_msg_id.open_cards_ntf:
                    {
                        OnMsgFromGS_open_cards_ntf(pcMsg);
                    }
                    break;

                //112018 Gs::grab_landlord_ntf 通知-游戏广播地主操作通知
                case (int)Appapi.api_gs_msg_id.grab_landlord_ntf:
                    {
                        OnMsgFromGS_grab_landlord_ntf(pcMsg);
                    }
                    break;

                //112023 Gs::action_ntf 通知-游戏广播出牌操作通知
                case (int)Appapi.api_gs_msg_id.action_ntf:
                    {
                        OnMsgFromGS_action_ntf(pcMsg);
                    }
                    break;

                //112019 Gs::seat_landlord_ntf 通知-游戏广播定地主通知
                case (int)Appapi.api_gs_msg_id.seat_landlord_ntf:
                    {
                        OnMsgFromGS_seat_landlord_ntf(pcMsg);
                    }
                    break;

                //另一种斗地主 112028 Gs::comm_multiple_ntf 通知-通用广播倍数通知
                case (int)Appapi.api_gs_msg_id.comm_multiple_ntf:
                    {
                        OnMsgFromGS_comm_multiple_ntf(pcMsg);
                    }
                    break;

                //112021 Gs::multiple_ntf 通知-游戏广播加倍通知
                case (int)Appapi.api_gs_msg_id.multiple_ntf:
                    {
                        OnMsgFromGS_multiple_ntf(pcMsg);
                    }
                    break;

                //112002 Gs::heart_beat_ack 心跳
                case (int)Appapi.api_gs_msg_id.heart_beat_ack:
                    {
                    }
                    break;

                //default
                default:
                    {
                        Debug.LogError("这条协议没有处理：" + nProtocalID);
                    }
                    break;
            }
            
            return 0;
        }

        //112003 Gs::api_gs_common_ack
        private void OnMsgFromGS_ApiGsCommonAck(Framework.CMsg pcMsg)
        {
            // Body is an int32 error code followed by the uint32 API it refers to.
            int error = pcMsg.GetInt32();
            uint api = pcMsg.GetUInt32();
            string error_tips = "";
            // Codes 1 to 13 map to Chinese floating tips; any other code shows no tip but is still
            // logged below.
            switch (error)
            {
                case 1:
                    {
                        error_tips = "服务器内部错误";
                    }
                    break;
                case 2:
                    {
                        error_tips = "服务器响应超时";
                    }
                    break;
                case 3:
                    {
                        error_tips = "token错误";
                    }
                    break;
                case 4:
                    {
                        error_tips = "无效的规则";
                    }
                    break;
                case 5:
                    {
                        error_tips = "无效的房间";
                    }
                    break;
                case 6:
                    {
                        error_tips = "未认证登录";
                    }
                    break;
                case 7:
                    {
                        error_tips = "房间已满";
                    }
                    break;
                case 8:
                    {
                        error_tips = "房间状态";
                    }
                    break;
                case 9:
                    {
                        error_tips = "座位状态";
                    }
                    break;
                case 10:
                    {
                        error_tips = "牌型组合错误";
                    }
                    break;
                case 11:
                    {
                        error_tips = "牌型小于上家";
                    }
                    break;
                case 12:
                    {
                        error_tips = "协议错误";
                    }
                    break;
                case 13:
                    {
                        error_tips = "未知协议";
                    }
                    break;


            }
            if(error_tips != "")
            {
                Common_TipsMgr.Instance.ShowFloatTips(error_tips);
            }
            Debug.LogError("error:" + error + " api:" + api);
        }

        //Gs::api_login_hall_ack 通用-加载快捷登录游戏成功操作响应
        private void OnMsgFromGS_ApiLoginHallAck(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }

            // Read to advance past the field; the value is not used further.
            int plazaType = pcMsg.GetInt32();

            //需要继续进入
            if (0 != SelfUser.NewPosInfo.un64GameRoomID || 0 != SelfUser.NewPosInfo.n32GameRoomPwd)
            {
                // Only the stored room ID is sent, so a pending password alone still triggers the
                // request with whatever ID is stored.
                PostMsgToGS_AskEnterRoom((long)SelfUser.NewPosInfo.un64GameRoomID);
            }
            else
            {
                // With no pending room, the self user returns to the plaza state.
                SetSelfUserState(EUserState.eUserState_GamePlaza);
            }
        }

        //Gs::api_enter_room_ack 通用-请求进入房间操作成功响应
        private void OnMsgFromGS_ApiEnterRoomAck(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }

            // A new room replaces any previous one before parsing, since the readers below write
            // into CurGameRoom. The read order must follow the wire layout: room ID, rule, state,
            // multipliers, landlord cards, seats, then played cards.
            Common_MainLogic.CurGameRoom = new DDZ_GameRoom();

            //通用房间定义
            CurGameRoom.GameRoomID = (ulong)pcMsg.GetInt64();
            // The rule object must exist before Common_GetRoomRule writes the pay way into it.
            CurGameRoom.GameKindRule = new CGameKindRule_DDZ();
            pcMsg = Common_GetRoomRule(pcMsg);
            pcMsg = Common_GetRoomState(pcMsg);
            // A fresh dictionary; each Common_GetMultiple_DDZ call below adds or overwrites one
            // entry.
            CurGameRoom.multipleList = new Dictionary<enum_multiple_ddz, int>();
            int multiplelistlen = pcMsg.GetInt32();
            for (int i = 0; i < multiplelistlen; i++)
            {
                pcMsg = Common_GetMultiple_DDZ(pcMsg);
            }

            SelfUser.CurPosInfo.un64GameRoomID = CurGameRoom.GameRoomID;
            SelfUser.CurPosInfo.eGameKindID = EGameKindID.eGameKindID_DDZ;

            // The current position is copied to the last position, then the new position is
            // pointed at the same room and kind.
            SelfUser.CurPosInfo.CloneTo(SelfUser.LastPosInfo);

            SelfUser.NewPosInfo.un64GameRoomID = SelfUser.CurPosInfo.un64GameRoomID;
            SelfUser.NewPosInfo.eGameKindID = SelfUser.CurPosInfo.eGameKindID;
            
            //斗地主通用房间定义
            //3张相同地主牌
            int nLandCount = pcMsg.GetInt32();
            for (int i = 0; i < nLandCount; i++)
            {
                byte card = pcMsg.GetByte();
                // Values below 30 are raised by 130, the same adjustment applied to hand and dealt
                // cards.
                if (card < 30)
                {
                    card += 130;
                }
                bool is_has = false;
                //查看是否已经有这张牌（用于解决地主发2遍的问题）
                for(int j=0; j < bLandPokerList.Count; j++)
                {
                    if (bLandPokerList[j] == card)
                    {
                        is_has = true;
                        break;
                    }
                }
                if (false == is_has)
                {
                    // The list is not cleared on entry, so the check also covers cards kept from
                    // earlier messages; the same three cards received twice leave three entries.
                    bLandPokerList.Add(card);
                }
            }
            //游戏座位列表
            int nSeatcount = pcMsg.GetInt32();
            for (int i = 0; i < nSeatcount; i++)
            {
                // The returned message carries the advanced read position for the next seat.
                RoomSeatMsg msg = Common_GetRoomSeat(pcMsg);
                pcMsg = msg.pcMsg;
            }

            //填充已经打出的牌
            int disable_list_len = pcMsg.GetInt32();
            // Seats are looked up first so the landlord seat is known before plays are assigned.
            if(disable_list_len > 0)
            {
                // Size 4 so seat IDs 1 to 3 index directly; slot 0 stays empty.
                DDZ_GameSeat[] list = new DDZ_GameSeat[4];
                uint temp_landlord_seat = 0;
                for (uint i = 1; i <= 3; i++)
                {
                     list[i] = CurGameRoom.GetGameSeatByID(i);
                    if(list[i].role == enum_role_ddz.role_landlord)
                    {
                        temp_landlord_seat = i;
                    }
                }
                for (int i = 0; i < disable_list_len; i++)
                {
                    int disable_len = pcMsg.GetInt32();
                    // Plays are assigned in turn order starting at the landlord: with the landlord
                    // at seat 2, entries 0, 1, 2, 3 go to seats 2, 3, 1, 2.
                    int temp_seat_num = i % 3 + (int)temp_landlord_seat;
                    if(temp_seat_num > 3)
                    {
                        temp_seat_num %= 3;
                    }
                    DDZ_GameSeat temp_seat = list[temp_seat_num];
                    List<byte> temp_list = new List<byte>();
                    for(int j=0; j < disable_len; j++)
                    {
                        byte card = pcMsg.GetByte();
                        temp_list.Add(card);
                    }
                    // Keyed by the current count so keys stay 0, 1, 2 and so on, which
                    // bLastOutList relies on to find the latest play.
                    temp_seat.DisablePKList.Add(temp_seat.DisablePKList.Count, temp_list);
                }
            }
            // Event 400003 is broadcast only after all room data is filled.
            Common_GameEvent.BroadCast(400003);
        }

        //Room::CGameKindRule_DDZ
        private Framework.CMsg Common_GetMultiple_DDZ(Framework.CMsg pcMsg)
        {
            // Reads one byte type and one int32 value. An existing type is overwritten, so a
            // repeated type keeps its last value.
            enum_multiple_ddz command = (enum_multiple_ddz)pcMsg.GetByte();
            int value = pcMsg.GetInt32();
            Debug.LogError(command + ":" + value);
            if (CurGameRoom.multipleList.ContainsKey(command))
            {
                CurGameRoom.multipleList[command] = value;
            }
            else
            {
                CurGameRoom.multipleList.Add(command, value);
            }
            return pcMsg;
        }

        //房间状态
        private Framework.CMsg Common_GetRoomState(Framework.CMsg pcMsg)
        {
            CurGameRoom.CurGameRoomState = (EGameRoomState_DDZ)pcMsg.GetByte();
            CurGameRoom.operator_seat = pcMsg.GetByte();
            // Integer division truncates, so a raw value of 15500 becomes 15.
            CurGameRoom.duration = pcMsg.GetInt32()/1000;
            return pcMsg;
        }

        //斗地主-房间规则
        private Framework.CMsg Common_GetRoomRule(Framework.CMsg pcMsg)
        {
            // The type byte is only logged; the room kind is fixed to gold, and Common_GetRoomSeat
            // later reads that kind to choose between Score and Gold.
            byte type = pcMsg.GetByte();
            Debug.LogError("room_type:" + type);
            CurGameRoom.RoomKindID = ERoomKindID.eRoomKindID_Gold;
            int other1 = pcMsg.GetInt32();//斗地主以前的构造ID，现在暂时没用
            CurGameRoom.GameKindRule.eFriendPayWay = (EFriendPayWay)pcMsg.GetByte();
            CurGameRoom.GamePlayWayID = pcMsg.GetByte();
            CurGameRoom.un32GameRoundNum = pcMsg.GetByte();
            CurGameRoom.multiple_limit = pcMsg.GetInt32();
            CurGameRoom.base_score = pcMsg.GetInt32();
            // Read so the following fields start at the right position; the value is only logged.
            long other2 = pcMsg.GetInt64();
            Debug.LogError("other:" + other2);
            return pcMsg;
        }

        //斗地主-房间座位
        private RoomSeatMsg Common_GetRoomSeat(Framework.CMsg pcMsg)
        {
            // Reads one seat in order: seat ID, user ID, length-prefixed nickname and head icon
            // URL, an int64 balance, role, auto-play flag, multiple, open-cards flag and hand. A
            // length of 0 skips that string.
            RoomSeatMsg ret = new RoomSeatMsg();
            uint bGameSeatID = pcMsg.GetByte();
            DDZ_GameSeat pMeGameSeat = CurGameRoom.GetGameSeatByID(bGameSeatID);
            if (null == pMeGameSeat)
            {
                pMeGameSeat = new DDZ_GameSeat();
            }

            pMeGameSeat.GameSeatID = bGameSeatID;

            int GameUserID = pcMsg.GetInt32();
            Common_User pMeUser = null;
            // A matching ID makes SelfUser the seat's user and records the seat in CurPosInfo,
            // which bLastOutList uses by default. Any other ID gets a new user object with Sex set
            // to 1.
            if (GameUserID == SelfUser.GameUserID)
            {
                SelfUser.GameUserID = (uint)GameUserID;
                SelfUser.CurPosInfo.un32GameSeatID = pMeGameSeat.GameSeatID;
                pMeUser = SelfUser;
            }
            else
            {
                pMeUser = new Common_User();
                pMeUser.GameUserID = (uint)GameUserID;
                pMeUser.Sex = 1;
            }
            uint nickname_len = pcMsg.GetUInt32();
            if (nickname_len > 0)
            {
                pMeUser.NickName = pcMsg.GetString(nickname_len, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
            }
            uint headicon_len = pcMsg.GetUInt32();
            if (headicon_len > 0)
            {
                pMeUser.HeaderIconURL = pcMsg.GetString(headicon_len, System.Text.Encoding.UTF8, System.Text.Encoding.Unicode);
            }

            // Club rooms and kind 0 store the int64 as Score; every other kind stores it as Gold.
            if (ERoomKindID.eRoomKindID_Club == CurGameRoom.RoomKindID || 0 == (int)CurGameRoom.RoomKindID)
            {
                pMeUser.Score = pcMsg.GetInt64();
            }
            else
            {
                pMeUser.Gold = pcMsg.GetInt64();
            }

            pMeGameSeat.role = (enum_role_ddz)pcMsg.GetByte();
            pMeGameSeat.GameUser = pMeUser;
            // A user ID of 0 marks an empty seat, and such users are not added to the room.
            if (0 != pMeUser.GameUserID)
            {
                pMeGameSeat.GameUser = pMeUser;
                CurGameRoom.AddGameUser(pMeUser);
            }
            pMeGameSeat.IfTuoGuan = pcMsg.GetBoolean();
            pMeGameSeat.multiple = pcMsg.GetByte();
            pMeGameSeat.open_cards = pcMsg.GetByte();
            int enablepklistlen = pcMsg.GetInt32();
            if (enablepklistlen > 0)
            {
                List<byte> tmp = new List<byte>();
                for (int i = 0; i < enablepklistlen; i++)
                {
                    byte card = pcMsg.GetByte();
                    if (card < 30)
                    {
                        card += 130;
                    }
                    tmp.Add(card);
                }
                // Sorting first means new cards are appended in ascending value.
                tmp.Sort();
                List<byte> tmp_this = new List<byte>();
                for(int i = 0; i < pMeGameSeat.EnablePKList.Count; i++)
                {
                    tmp_this.Add(pMeGameSeat.EnablePKList[i].bRealCardID);
                }
                // Only values not already in the hand are appended, so a repeated seat message
                // does not duplicate cards; held cards missing from the message are kept.
                for (int i = 0; i < tmp.Count; i++)
                {
                    if (false == tmp_this.Contains(tmp[i]))
                    {
                        DDZ_PokerInfo pPkInfo = new DDZ_PokerInfo();
                        pPkInfo.bRealCardID = tmp[i];
                        if(pPkInfo.bRealCardID < 30)
                        {
                            pPkInfo.bRealCardID += 130;
                        }
                        pPkInfo.pcPKPaiGO = null;
                        pMeGameSeat.EnablePKList.Add(pPkInfo);
                    }
                }
            }
            
            if (pMeUser.GameUserID == 0)
            {
                pMeGameSeat = null;
            }

            ret.bGameSeatID = bGameSeatID;
            // Returning the message lets callers continue reading after this seat.
            ret.pcMsg = pcMsg;
            return ret;
        }

        //112012 Gs::room_state_change_ntf 通知-games广播房间(场)状态改变
        private void OnMsgFromGS_room_state_change_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            // Ignored when no room exists yet, since Common_GetRoomState writes into CurGameRoom.
            if(null == CurGameRoom)
            {
                return;
            }
            pcMsg = Common_GetRoomState(pcMsg);
            Debug.LogError("DDZGame State:" + CurGameRoom.CurGameRoomState + " operator_seat:" + CurGameRoom.operator_seat + " duration:" + CurGameRoom.duration);
            // Event 400002 follows the state update so listeners see the new state, seat and
            // duration.
            Common_GameEvent.BroadCast(400002);
        }

        //112013 Gs::room_seat_change_ntf 通知-games广播单个座位状态改变
        private void OnMsgFromGS_room_seat_change_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            RoomSeatMsg msg = Common_GetRoomSeat(pcMsg);
            // The payload is the seat ID, and this class's own 400006 listener receives it too.
            Common_GameEvent.BroadCast(400006, new CGameEventData<uint>(msg.bGameSeatID));
        }

        //112014 Gs::room_deal_cards_ntf 通知-games发牌通知
        private void OnMsgFromGS_room_deal_cards_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte landlord_seat_id = pcMsg.GetByte();    //本局地主座位ID，非地主座位confing配表填0否则填地主座位ID
            byte card1 = pcMsg.GetByte();               //多余的牌之一（没有填255）
            int cardcount = pcMsg.GetInt32();           //本次发牌张数，不包括多余的牌，0填0
            CGameEventDataList<byte> temp = new CGameEventDataList<byte>();
            // The payload holds the landlord seat ID, the extra card, then the dealt cards. The
            // extra card skips the value adjustment applied to dealt cards.
            temp.list = new List<byte>() { landlord_seat_id, card1 };
            for (int i = 0; i < cardcount; i++)
            { 
                byte card = pcMsg.GetByte();            //发牌牌值
                if (card < 30)
                {
                    card += 130;
                }
                temp.list.Add(card);
            }
            Common_GameEvent.BroadCast(400004, temp);
        }

        //112016 Gs::open_cards_ntf 通知-游戏广播明牌通知
        private void OnMsgFromGS_open_cards_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte seatid = pcMsg.GetByte();          //明牌的座位ID
            byte open_cards = pcMsg.GetByte();      //操作类型（0不关注1明牌）

            DDZ_GameSeat pDDZGameSeat = CurGameRoom.GetGameSeatByID(seatid);
            // An unknown seat ID is ignored with no broadcast.
            if (null == pDDZGameSeat)
            {
                return;
            }
            pDDZGameSeat.open_cards = open_cards;
            Common_GameEvent.BroadCast(400005, new CGameEventData<byte>(seatid));
        }

        //112018 Gs::grab_landlord_ntf 通知-游戏广播地主操作通知
        private void OnMsgFromGS_grab_landlord_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte seatid = pcMsg.GetByte();              //抢到地主的座位ID，为255时，没人抢时直接开始出牌，并且广播出牌通知开始
            byte if_grab = pcMsg.GetByte();             //0不抢1抢
            int base_score = pcMsg.GetInt32();          //抢地主时选择的倍数1408的时候选择
            int countdown = pcMsg.GetInt32();           //加倍倒计时
            // Event 400007 carries four ints in order: seat ID, grab flag, base score, countdown.
            CGameEventDataList<int> temp = new CGameEventDataList<int>();
            temp.list = new List<int>();
            temp.list.Add(seatid);
            temp.list.Add(if_grab);
            temp.list.Add(base_score);
            temp.list.Add(countdown);
            Common_GameEvent.BroadCast(400007, temp);
        }

        //112023 Gs::action_ntf 通知-游戏广播出牌操作通知
        private void OnMsgFromGS_action_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte seatid = pcMsg.GetByte();              //本次出牌的座位ID
            int len = pcMsg.GetInt32();                 //本次出牌张数
            CGameEventDataList<byte> temp = new CGameEventDataList<byte>();
            temp.list = new List<byte>();
            temp.list.Add(seatid);
            DDZ_GameSeat pDDZGameSeat = CurGameRoom.GetGameSeatByID(seatid);
            List<byte> tmp = new List<byte>();
            for (int i = 0; i < len; i++)
            {
                byte deal = pcMsg.GetByte();            //出牌牌值
                // Here only values from 11 to 29 are raised by 130, unlike the below-30 rule used
                // in the other readers.
                if(deal > 10 && deal < 30)
                {
                    deal += 130;
                }
                tmp.Add(deal);
                Debug.Log("seat_id:" + seatid + " deal:" + deal);
            }
            // An empty play is still stored as an entry, and bLastOutList treats it as a pass and
            // looks at the other seat.
            pDDZGameSeat.DisablePKList.Add(pDDZGameSeat.DisablePKList.Count, new List<byte>(tmp));
            if (len == 0)
            {
                Debug.Log("seatid:" + seatid + " 没打任何牌");
            }
            // The payload is the seat ID followed by the played values, added before the loop
            // below consumes tmp.
            temp.list.AddRange(tmp);
            // The loop walks backwards so RemoveAt does not skip entries. Each played value is
            // taken out of tmp once matched, so a duplicate value removes only as many hand cards
            // as were played. DisablePKList holds a copy, so the recorded play stays whole for
            // bLastOutList.
            for (int i = pDDZGameSeat.EnablePKList.Count - 1; i >= 0; i--)
            {
                if (tmp.Contains(pDDZGameSeat.EnablePKList[i].bRealCardID))
                {
                    tmp.Remove(pDDZGameSeat.EnablePKList[i].bRealCardID);
                    pDDZGameSeat.EnablePKList.RemoveAt(i);
                }
            }
            Common_GameEvent.BroadCast(400008, temp);
        }

        //112019 Gs::seat_landlord_ntf 通知-游戏广播定地主通知
        private void OnMsgFromGS_seat_landlord_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState 
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte seatid = pcMsg.GetByte();                  //定地主时的座位ID

            DDZ_GameSeat pGameSeat = CurGameRoom.GetGameSeatByID(seatid);
            if (null == pGameSeat)
            {
                return;
            }
            // The seat's role changes here only; event 400011 then carries the seat ID.
            pGameSeat.role = enum_role_ddz.role_landlord;
            Common_GameEvent.BroadCast(400011, new CGameEventData<byte>(seatid));
        }

        //112021 Gs::multiple_ntf 通知-游戏广播加倍通知
        private void OnMsgFromGS_multiple_ntf(Framework.CMsg pcMsg)
        {
            if (EUserState.eUserState_Competiting != SelfUser.GameUserState
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            byte seat_id = pcMsg.GetByte();             //要操作加倍的座位号
            byte multi = pcMsg.GetByte();               //加倍倍数1,2
            CGameEventDataList<byte> temp = new CGameEventDataList<byte>();
            // The payload is the seat ID then the multiple; no seat state is updated here.
            temp.list = new List<byte>();
            temp.list.Add(seat_id);
            temp.list.Add(multi);
            Debug.LogError("multiple:" + multi + " seatid:" + seat_id);
            Common_GameEvent.BroadCast(400013, temp);
        }

        //Gs::api_leave_room_ack 通用-请求退出房间操作成功响应
        private void OnMsgFromGS_ApiLeaveRoomAck(Framework.CMsg pcMsg)
        {
            Common_MainLogic.CurGameRoom = null;  // just release for those reference

            // Kind and template both 0 take the exit path, which clears position info, room number
            // and room flag, returns to the plaza and closes the main panel. Other stored values,
            // such as those from OnUIAsk_ChangeTable, only broadcast 400010.
            if (0 == (int)m_LastGameKindID
                && 0 == m_LastTemplate)
            {
                SelfUser.LastPosInfo.Clean();
                SelfUser.CurPosInfo.Clean();
                SelfUser.bIfIntoRoom = false;
                SelfUser.un32GameRoomNO = 0;

                SetSelfUserState(EUserState.eUserState_GamePlaza);
                Common_UIMgr.Instance.CloseWindow(EWindowType.EPoker_DDZ_MainPanel);
            }
            else
            {
                Common_GameEvent.BroadCast(400010);
            }
        }

        //112028 Gs::comm_multiple_ntf 通知-通用广播倍数通知
        private void OnMsgFromGS_comm_multiple_ntf(Framework.CMsg pcMsg)
        {
            if(EUserState.eUserState_Competiting != SelfUser.GameUserState
                && EUserState.eUserState_CompetitionReview != SelfUser.GameUserState)
            {
                return;
            }
            // Updates one multiplier entry in the current room, then broadcasts event 400012.
            pcMsg = Common_GetMultiple_DDZ(pcMsg);

            Common_GameEvent.BroadCast(400012);
        }

        //112001 Gs::heart_beat_req 心跳请求（每10秒发一次）
        private int PostMsgToGS_AskHeartBeat()
        {
            // Body is empty; only the protocol ID is sent.
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID(112001);
            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112006 Gs::api_login_hall_req 通用-请求加载快捷登录游戏
        private int PostMsgToGS_AskLogin()
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.api_login_hall_req);
            // User ID as int32, then the verify code.
            pcMsg.Add((int)SelfUser.GameUserID);
            pcMsg.Add(SelfUser.VerifyCode);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112010 Gs::api_enter_room_req 通用-请求进入房间操作
        private int PostMsgToGS_AskEnterRoom(long roomid)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.api_enter_room_req);
            pcMsg.Add(roomid);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112025 Gs::api_leave_room_req 通用-请求退出房间操作
        private int PostMsgToGS_AskLeaveGameRoom(EGameKindID eGameKindID, uint un32TemplateID)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.api_leave_room_req);
            pcMsg.Add((int)eGameKindID);
            pcMsg.Add(un32TemplateID);
            // Stored before sending so OnMsgFromGS_ApiLeaveRoomAck can tell an exit from a table
            // change.
            m_LastGameKindID = eGameKindID;
            m_LastTemplate = un32TemplateID; 
            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112015 Gs::mingpai_req 请求-请求明牌操作
        private int PostMsgToGS_AskMingpai()
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.mingpai_req);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112017 Gs::grab_landlord_req 请求-请求抢地主操作
        private int PostMsgToGS_AskDizhu(byte if_grab, int base_score)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.grab_landlord_req);
            // Grab flag as a byte, then the base score as int32.
            pcMsg.Add(if_grab);
            pcMsg.Add(base_score);
            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112020 Gs::multiple_req 请求-请求加倍操作
        private int PostMsgToGS_AskJiabei(byte multi)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.multiple_req);
            pcMsg.Add(multi);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112022 Gs::action_req 请求-请求出牌操作
        private int PostMsgToGS_AskDealPai(List<byte> Poker_List)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.action_req);
            // Card count first, then one entry per card in list order.
            pcMsg.Add(Poker_List.Count);
            for (int i = 0; i < Poker_List.Count; i++)
            {
                pcMsg.Add(Poker_List[i]);
            }
            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112029 Gs::auto_req 请求-请求托管操作
        private int PostMsgToGS_AskTuoguan(bool if_auto)
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.auto_req);
            // A single boolean turns auto-play on or off.
            pcMsg.Add(if_auto);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }

        //112027 退出登录
        private int PostMsgToGS_AskLogout()
        {
            Framework.CMsg pcMsg = new Framework.CMsg(128);
            // Body is empty; only the protocol ID is sent.
            pcMsg.SetProtocalID((int)Appapi.api_gs_msg_id.logout_req);

            return PostMsgToServer(pcMsg, true, 1.0f, 5.0f);
        }
    }
}
