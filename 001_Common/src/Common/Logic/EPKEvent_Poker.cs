/*
 * Poker table event ids that start at Begin, 0x61A80 (400000). Each member after it is one higher,
 * so GameRoundEndDestroy is 400001 and ResetGameUI is 400014, and inserting a member renumbers
 * every event after it.
 */
namespace Common.Logic
{
    public enum EPKEvent_Poker
    {
        ePKEvent_Begin = 0x61A80,

        ePKEvent_GameRoundEndDestroy,  //小结算摧毁
        ePKEvent_room_state_change_ntf,//桌子状态改变通知
        ePKEvent_GameRoomDetainInfo,   //通知网关游戏房间留座信息
        ePKEvent_room_deal_cards_ntf,  //发牌通知
        ePKEvent_open_cards_ntf,       //明牌结果通知
        ePKEvent_room_seat_change_ntf, //玩家入座状态改变通知
        ePKEvent_grab_landlord_ntf,    // 抢地主结果通知
        ePkEvent_action_ntf,            // 游戏开始/出牌/放弃出牌结果通知
        ePKEvent_GameRoundEndOnClick_backBtn,//DDZ小结算点击返回按钮
        ePKEvent_ChangeTable,   //更换桌子
        ePKEvent_landlord_ntf,   //地主结果通知
        ePKEvent_comm_multiple_ntf,   //倍数结果通知
        ePKEvent_multiple_ntf,// 加倍结果通知
        ePKEvent_ResetGameUI,   //重置牌桌界面
    }
}
