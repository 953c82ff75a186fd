/*
 * Enums for the CQMJ mahjong game: delayed move kinds, chat message types, settlement account
 * categories and error codes. Apart from the chat types, the values match the same-numbered
 * members of the JLMJ and TotalMJ enums.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime;

namespace Common.Logic
{
    public enum EDelayMoveKind_CQMJ
    {
        eDelayMoveKind_None = 0,
        eDelayMoveKind_MoveToStand = 1,
        eDelayMoveKind_FirstDealCard = 2,
        eDelayMoveKind_PickMJPai = 3,
    }

    public enum EGameChatType
    {
        eGameChatType_Magic = 0,
        eGameChatType_Speek = 1,
        eGameChatType_Expression = 2,
        eGameChatType_Chat = 3,
        /// <summary>
        /// MagicExpression has the same value as Magic (0), so code cannot tell the two apart, and
        /// a switch may list only one of them.
        /// </summary>
        eGameChatType_MagicExpression = eGameChatType_Magic,
    }

    public enum EGameAccountCate_CQMJ
    {
        eGameAccountCate_None = 0,
        eGameAccountCate_ZhiMoHu = 1,
        eGameAccountCate_DianPaoHu = 2,
        eGameAccountCate_HuJiaoZhuanYi = 3,
        eGameAccountCate_ChaDaJiao = 4,
        eGameAccountCate_ChaHuaZhu = 5,
        eGameAccountCate_GangMJ = 6,
        eGameAccountCate_TuiShui = 7,
        eGameAccountCate_TuiGang = 8,//退杠碰杠牌被截杠
        eGameAccountCate_BuyHuanSanZhang = 9,
    }

    public enum EErrorCode_CQMJ
    {
        /// <summary>
        /// Codes count up by one from -300000; the failures run from -299999 to -299989.
        /// </summary>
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
