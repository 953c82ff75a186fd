/*
 * Enums used by the mahjong code: delayed move kinds, settlement account categories and error
 * codes. EErrorCode builds several of its members by casting these error codes, so their numbers
 * carry over to it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime;

namespace Common.Logic
{
    public enum EDelayMoveKind
    {
        eDelayMoveKind_None = 0,
        eDelayMoveKind_MoveToStand = 1,
        eDelayMoveKind_FirstDealCard = 2,
        eDelayMoveKind_PickMJPai = 3,
    }

    public enum EGameAccountCate_TotalMJ
    {
        /// <summary>
        /// The None member is spelled eeGameAccountCate_None. Values 0 to 9 match the CQMJ and JLMJ
        /// categories in number (GangMJPai equals their GangMJ, 6); values 10 to 17 exist only
        /// here.
        /// </summary>
        eeGameAccountCate_None = 0,
        eGameAccountCate_ZhiMoHu = 1,
        eGameAccountCate_DianPaoHu = 2,
        eGameAccountCate_HuJiaoZhuanYi = 3,
        eGameAccountCate_ChaDaJiao = 4,
        eGameAccountCate_ChaHuaZhu = 5,
        eGameAccountCate_GangMJPai = 6,
        eGameAccountCate_TuiShui = 7,
        eGameAccountCate_TuiGang = 8,
        eGameAccountCate_BuyHuanSanZhang = 9,
        eGameAccountCate_ChaDan = 10,
        eGameAccountCate_MaiMa = 11,
        eGameAccountCate_XiQian = 12,
        eGameAccountCate_ChaLiangDao = 13,
        eGameAccountCate_PiaoFen = 14,
        eGameAccountCate_MaoYan = 15,
        eGameAccountCate_GangShangJieHua = 16,
        eGameAccountCate_FengdingTuifen = 17,
    }


    /// <summary>
    /// Changing any value here also changes the EErrorCode members that are cast from it.
    /// </summary>
    public enum EErrorCode_TotalMJ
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
