/*
 * DDZ message ids, one enum for each direction; both are declared with no access modifier, so they
 * are internal to their assembly. Where a request has a direct answer, the answer is the next
 * number: heartbeat_req 112001 gets heartbeat_ack 112002, and leave_room_req 112025 gets
 * leave_room_ack 112026. logout_req and host_req have no such answer, and the two enums share
 * 112001 to 112029 without repeating a number.
 */
namespace DDZ.Logic
{

    enum EMsgToGCDDZFromGS
    {
        heartbeat_ack = 112002,        // 心跳响应

        gs_common_ack = 112003,        // 错误通知(在某个消息后出现失败时走这个协议通知gc)

        gm_cmd_ack = 112005,

        login_hall_ack = 112007,        // web登陆游戏大厅

        enter_room_ack = 112011,        // 进入房间响应

        room_state_change_ntf = 112012,        // 桌子状态改变通知

        room_seat_change_ntf = 112013,        // 玩家入座状态改变通知

        room_deal_cards_ntf = 112014,        // 发牌通知

        open_cards_ntf = 112016,        // 明牌结果通知

        grab_landlord_ntf = 112018,        // 抢地主结果通知

        seat_landlord_ntf = 112019,        // 地主座位结果通知

        multiple_ntf = 112021,        // 加倍结果通知

        action_ntf = 112023,        // 游戏开始/出牌/放弃出牌结果通知

        leave_room_ack = 112026,        // 离开房间

        comm_multiple_ntf = 112028,        // 倍数结果通知
    }

    enum EMsgToGSDDZFromGC
    {
        heartbeat_req = 112001,        // 心跳请求

        gm_cmd_req = 112004,        // GM指令(娱乐功能)

        login_hall_req = 112006,        // web登陆游戏大厅

        enter_room_req = 112010,        // 进入房间请求

        open_cards_req = 112015,        // 明牌请求

        grab_landlord_req = 112017,        // 抢地主请求

        multiple_req = 112020,        // 加倍请求

        action_req = 112022,        // 开始游戏/出牌/放弃出牌请求

        leave_room_req = 112025,        // 离开房间

        logout_req = 112027,        // web退出登陆

        host_req = 112029,        // 托管请求
    }
}
