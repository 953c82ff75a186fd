namespace Common.Logic
{
    /// <summary>
    /// Return codes of the OnUIAsk_* / PostMsg* methods of Common_MainLogic. Ok is what
    /// PostMsgToServer returns after a send (0); a refused ask is the EErrorCode of its cause.
    /// ebuffpcketSmallSize is the buffer size of a packet with no body (the heartbeat).
    /// </summary>
    public enum EDefine
    {
        eRetCode_Ok = (int)EErrorCode.eNormal,
        eRetCode_WrongState = (int)EErrorCode.eErrorCode_InvalidUserState,
        ebuffpcketSmallSize = 1 << 5,
    }

    /// <summary>
    /// Const ints returned without a cast by the login / hall asks of Common_MainLogic.
    /// </summary>
    public static class GameErrorCode
    {
        public const int ERROR_CODE_INVALID_OPERATION = (int)EErrorCode.eErrorCode_InvalidUserState;
        public const int ERROR_CODE_DUPLICATED_OPERATION = (int)EErrorCode.eErrorCode_PreconditionFail;
    }

    /// <summary>
    /// Play ways of the TotalMJ gold rooms (keys of Common_MainLogic.GoldRoomList): 推倒胡是1 血战是2
    /// 点炮胡是10 幺九蛋是9, the numbers the main panel opens the gold room panel with.
    /// </summary>
    public enum eGamePlayWayID
    {
        eGamePlayWayID_HongZhongGrassTotalMJ = 1,
        eGamePlayWayID_GroupTotalMJ = 2,
        eGamePlayWayID_GrassTotalMJ = 9,
        eGamePlayWayID_DianPaoTotalMJ = 10,
    }

    /// <summary>
    /// In-game prop items (item.csv ids) kept out of the knapsack. No code here names their ids,
    /// so they sit above the table's ids and hide no item.
    /// </summary>
    public enum PackItemType
    {
        ePackItemType_FREEZE = 1001,
        ePackItemType_BLEED,
        ePackItemType_DOUBLE,
        ePackItemType_ZOONING,
        ePackItemType_REMOVECARD,
    }
}
