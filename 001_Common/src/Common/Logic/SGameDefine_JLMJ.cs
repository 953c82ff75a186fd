/*
 * Enums for the JLMJ mahjong game: delayed move kinds, settlement account categories and error
 * codes. Their numbers match the corresponding CQMJ and TotalMJ enums member for member.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime;

namespace Common.Logic
{
    public enum EDelayMoveKind_JLMJ
    {
        eDelayMoveKind_None = 0,
        eDelayMoveKind_MoveToStand = 1,
        eDelayMoveKind_FirstDealCard = 2,
        eDelayMoveKind_PickMJPai = 3,
    }

    /// <summary>
    /// Values 0 to 9 use the same numbers as EGameAccountCate_CQMJ.
    /// </summary>
    public enum EGameAccountCate_JLMJ
    {
        eGameAccountCate_None = 0,
        eGameAccountCate_ZhiMoHu = 1,
        eGameAccountCate_DianPaoHu = 2,
        eGameAccountCate_HuJiaoZhuanYi = 3,
        //不收取会椒费
        eGameAccountCate_ChaDaJiao = 4,
        //不收取会椒费
        eGameAccountCate_ChaHuaZhu = 5,
        eGameAccountCate_GangMJ = 6,
        eGameAccountCate_TuiShui = 7,
        eGameAccountCate_TuiGang = 8,
        eGameAccountCate_BuyHuanSanZhang = 9,
    }

    /// <summary>
    /// These are the same -300000-based codes as EErrorCode_CQMJ and EErrorCode_TotalMJ, so an int
    /// code reads the same under any of the three.
    /// </summary>
    public enum EErrorCode_JLMJ
    {
        eMJErrorCode_Begin = -300000,
        eMJErrorCode_GameUserDoNotExist = -299999,
        eMJErrorCode_MJNORepeat = -299998,
        eMJErrorCode_InvalidGameRoomStae = -299997,
        eMJErrorCode_InvalidGameSeatStae = -299996,
        eMJErrorCode_NullGameRoom = -299995,
        eMJErrorCode_NullGameSeat = -299994,
        eMJErrorCode_InvalidOperation = -299993,
        eMJErrorCode_CantNotFindTheMJNO = -299992,
        eMJErrorCode_NullPointer = -299991,
        eMJErrorCode_NullMJInfo = -299990,
        eMJErrorCode_InvalidMJState = -299989,
    }

}
