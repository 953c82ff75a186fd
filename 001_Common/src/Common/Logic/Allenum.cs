/*
 * Shared enumerations: withdraw and deposit operations, websocket event ids, shop item, payment
 * and ranking categories, and the player actions of three rule sets, CQMJ, JLMJ and TotalMJ. The
 * action enums use powers of two, so several allowed actions can be held in one int with bitwise
 * OR.
 */
using System.Security.Principal;

namespace Common.Logic
{
    public enum EOperationType
    {
        EOperationType_None = 0,
        EOperationType_Withdrawal = 1,//取款
        EOperationType_Deposit = 2,//存款
    }

    public enum EWebSocketEventId
    {
        eWebSocketEventId_None = 0,
        eWebSocketEventId_Open,
        eWebSocketEventId_Close,
        eWebSocketEventId_Error,
        eWebSocketEventId_Msg,
    }
    public enum EShopItemTypeID
    {
        eShopItemTypeID_None = 0,
        eShopItemTypeID_Gold = 1,//金币
        eShopItemTypeID_Diamond = 2,//钻石
        eShopItemTypeID_RoomCard = 3,//房卡
    }

    public enum EPayCate
    {
        ePayCate_WeiXin = 0,
        ePayCate_AliPay = 1,
        ePayCate_IOSIAP = 2,
        ePayCate_HuaweiIAP = 3,
    }

    public enum ERankKindID
    {
        eRankKindID_None = 0,
        eRankKindID_Win = 1,
        eRankKindID_Money = 2,
    }

    /// <summary>
    /// Values 1, 2, 4 and 8 each take one bit; allowing Peng and Hu gives 2 | 8 = 10, and (mask
    /// &amp; 8) != 0 reads Hu back.
    /// </summary>
    public enum EUserOperationCate_CQMJ
    {
        eUserOperationCate_None = 0,

        eUserOperationCate_OutMJ = 1,//打牌

        eUserOperationCate_Peng = 2,//碰

        eUserOperationCate_Gang = 4,//杠

        eUserOperationCate_Hu = 8,//胡
    }
    public enum EUserOperationCate_JLMJ
    {
        eUserOperationCate_None = 0,
        eUserOperationCate_OutMJ = 1,
        eUserOperationCate_Peng = 2,
        eUserOperationCate_Gang = 4,
        eUserOperationCate_Hu = 8,
        eUserOperationCate_Eat = 16,
    }

    /// <summary>
    /// Here Peng is 8 and Hu is 32, not the 2 and 8 of the two enums above, so a mask built with
    /// one enum cannot be read with another.
    /// </summary>
    public enum EUserOperationCate_TotalMJ
    {
        eUserOperationCate_TotalMJ_None = 0,
        eUserOperationCate_TotalMJ_Pass = 1,       //过牌
        eUserOperationCate_TotalMJ_Discard = 2,    //出牌
        eUserOperationCate_TotalMJ_Eat = 4,        //吃牌
        eUserOperationCate_TotalMJ_Peng = 8,        //碰牌
        eUserOperationCate_TotalMJ_Gang = 16,       //杠牌
        eUserOperationCate_TotalMJ_Hu = 32,         //胡牌
    }
}
