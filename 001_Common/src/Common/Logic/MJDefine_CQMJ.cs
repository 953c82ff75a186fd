/*
 * Declares mahjong and DDZ option enums with no behavior: play-way ids for CQMJ, JLMJ and TotalMJ,
 * DDZ room states, piao, hongzhong, hu and bao categories, gang kinds and tile suits. Most members
 * count from 0 in declaration order, while the suit enum uses multiples of ten.
 */
namespace Common.Logic
{
    public enum EGuangGuoCate
    {
        eGuangGuoCate_FullCircle,
        eGuangGuoCate_StopWhileNOFen,
    }

    /// <summary>
    /// NONE is 0, WZMJ 1 and RCMJ 2, whereas EGamePlayWayID_TotalMJ puts the same two ways at 3 and
    /// 4, so values do not carry over between the two enums.
    /// </summary>
    public enum EGamePlayWayID_CQMJ
    {
        eGamePlayWayID_CQMJ_NONE,
        //万州麻将
        eGamePlayWayID_CQMJ_WZMJ,
        //荣昌麻将
        eGamePlayWayID_CQMJ_RCMJ,
        eGamePlayWayID_CQMJ_XZDD,
        eGamePlayWayID_CQMJ_XLCH,
    }

    public enum EGameRoomState_DDZ		//EUIMJPanelState
    {
        room_state_none,
        room_state_init,

        room_state_ready,
        room_state_deal,
        room_state_call,
        room_state_show,
        room_state_double,
        room_state_play,
        room_state_bill,
        /// <summary>
        /// room_state_lock aliases room_state_show (5), so the two compare equal. Note that none is
        /// 0 and init is 1.
        /// </summary>
        room_state_lock = room_state_show,
    }

    public enum EGamePlayWayID_JLMJ
    {
        eGamePlayWayID_JLMJ_NONE,
        eGamePlayWayID_JLMJ_JLMJ
    }

    public enum EGamePlayWayID_TotalMJ
    {
        eGamePlayWayID_TotalMJ_NONE,
        eGamePlayWayID_TotalMJ_XZDD,

        eGamePlayWayID_TotalMJ_XLCH,

        //万州麻将
        eGamePlayWayID_TotalMJ_WZMJ,

        //荣昌麻将
        eGamePlayWayID_TotalMJ_RCMJ,

        eGamePlayWayID_TotalMJ_WHMJ,

        eGamePlayWayID_TotalMJ_WHHHMJ,

        //黄石麻将
        eGamePlayWayID_TotalMJ_HSMJ,

        eGamePlayWayID_TotalMJ_KWX,

        eGamePlayWayID_TotalMJ_JLMJ,

        eGamePlayWayID_TotalMJ_JLHHMJ,

        /// <summary>
        /// End is 11, counted after JLHHMJ at 10. The two ids below continue past it at 12 and 13,
        /// so a test for values below End excludes them.
        /// </summary>
        eGamePlayWayID_TotalMJ_End,

        // Play-way ids TotalMJ_MainWorld compares with GamePlayWayID (past End).
        eGamePlayWayID_TotalMJ_4TingNoHu,
        eGamePlayWayID_TotalMJ_4TingChengBao,
    }

    public enum EGamePlayWay_Piao
    {
        eGamePlayWay_Piao_None,

        eGamePlayWay_Piao_NoPiao,
        eGamePlayWay_Piao_SelectOne,
        eGamePlayWay_Piao_EveryRound
    }

    public enum EGamePlayWay_TotalMJ_Piao
    {
        eGamePlayWay_TotalMJ_Piao_None,

        eGamePlayWay_TotalMJ_Piao_NoPiao,
        eGamePlayWay_TotalMJ_Piao_SelectOne,
        eGamePlayWay_TotalMJ_Piao_EveryRound
    }

    /// <summary>
    /// Values follow declaration order, not the digit in the name: eHongZhongNum_4 is 1 and
    /// eHongZhongNum_2 is 2, so a cast to int does not give that digit.
    /// </summary>
    public enum EHongZhongNum
    {
        eHongZhongNum_0,

        eHongZhongNum_4,
        eHongZhongNum_2,
    }

    public enum EHuPaiJingCate
    {
        eHuPaiJingCate_None,
        eHuPaiJingCate_LianJing,
        eHuPaiJingCate_HuanJing,
    }

    public enum EHuPaiDingCate
    {
        eHuPaiDingCate_None,
        eHuPaiDingCate_JingDing,
        eDHuPaiDingCate_DuangMingDing,
        eHuPaiDingCate_ShanYangKaiTai,
    }

    public enum EHuPaiBaoCate
    {
        eHuPaiBaoCate_None,
        eHuPaiBaoCate_ShanGouBao,
        eHuPaiBaoCate_HuanBao,
        eHuPaiBaoCate_PeiBao,
    }

    public enum EGangPaiCate_CQMJ
    {
        eGangPaiCate_None,
        eGangPaiCate_AnGang,
        eGangPaiCate_MingGang,
    }

    /// <summary>
    /// Suits are spaced by ten, from Wan at 10 to Feng at 50, and the values between them have no
    /// names; None is 0.
    /// </summary>
    public enum EMJCate_CQMJ
    {
        eMJCate_CQMJ_None,
        /// <summary>
        /// 万
        /// </summary>
        eMJCate_CQMJ_Wan = 10,
        /// <summary>
        /// 筒
        /// </summary>
        eMJCate_CQMJ_Tong = 20,
        /// <summary>
        /// 条
        /// </summary>
        eMJCate_CQMJ_Tiao = 30,
        /// <summary>
        /// 字
        /// </summary>
        eMJCate_CQMJ_Zhi = 40,
        /// <summary>
        /// 风
        /// </summary>
        eMJCate_CQMJ_Feng = 50,
    }

}
