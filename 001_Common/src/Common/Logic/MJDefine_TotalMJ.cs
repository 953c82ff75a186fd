/*
 * Declares the TotalMJ rule choices, tile suits and gang kinds as int values with no behavior.
 * Most members count from 0 in declaration order, so each value is its position. Several of these
 * enums mirror others in Common.Logic by name but not always by number.
 */
namespace Common.Logic
{
    public enum EGameKindRule_TotalMJ_DianGangHua
    {
        eGameKindRule_TotalMJ_DianGangHua_None,

        eGameKindRule_TotalMJ_DianGangHua_ZhiMo,
        eGameKindRule_TotalMJ_DianGangHua_DianPao
    }

    /// <summary>
    /// Unlike EGameKindRule_ZhiMoTimes, the 0 member here is NoAdd, so an unset field selects NoAdd
    /// rather than a None value.
    /// </summary>
    public enum EGameKindRule_TotalMJ_ZhiMoTimes
    {
        eGameKindRule_TotalMJ_ZhiMoTimes_NoAdd,

        eGameKindRule_TotalMJ_ZhiMoTimes_JiaDi,
        eGameKindRule_TotalMJ_ZhiMoTimes_JiaHuan
    }

    public enum EGamePlayWay_TotalMJ_PingDao
    {
        eGamePlayWay_TotalMJ_PingDao_None,

        eGamePlayWay_TotalMJ_PingDao_QuanPingDao,
        eGamePlayWay_TotalMJ_PingDao_BanPingDao
    }

    public enum EGamePlayWay_TotalMJ_KouHuan
    {
        eGamePlayWay_TotalMJ_KouHuan_None,

        eGamePlayWay_TotalMJ_KouHuan_KaiKouHuan,
        eGamePlayWay_TotalMJ_KouHuan_KouKouHuan
    }

    public enum EGamePlayWay_TotalMJ_ChaJiao
    {
        eGamePlayWay_TotalMJ_ChaJiao_None,

        eGamePlayWay_TotalMJ_ChaJiao_Yes,
        eGamePlayWay_TotalMJ_ChaJiao_No
    }

    public enum EGamePlayWay_TotalMJ_MaiMa
    {
        eGamePlayWay_TotalMJ_MaiMa_None,

        eGamePlayWay_TotalMJ_MaiMa_Yi,
        eGamePlayWay_TotalMJ_MaiMa_Liu,
        eGamePlayWay_TotalMJ_MaiMa_DoNot
    }

    public enum EGamePlayWay_TotalMJ_LaiPi
    {
        eGamePlayWay_TotalMJ_LaiPi_None,

        eGamePlayWay_TotalMJ_LaiPi_QiPiShiLai,
        eGamePlayWay_TotalMJ_LaiPi_ShiYiPiShiLai,
        eGamePlayWay_TotalMJ_LaiPi_ShiWuPiShiLai
    }

    public enum EGamePlayWay_TotalMJ_BaoCate
    {
        eGamePlayWay_TotalMJ_BaoCate_None,

        eGamePlayWay_TotalMJ_BaoCate_ShanJunBao,
        eGamePlayWay_TotalMJ_BaoCate_HuanBao,
        eGamePlayWay_TotalMJ_BaoCate_PeiBao
    }

    public enum EMJCate_TotalMJ		//EMJCate
    {
        eMJCate_TotalMJ_None,

        /// <summary>
        /// 万
        /// </summary>
        eMJCate_TotalMJ_Wan = 10,
        /// <summary>
        /// 筒
        /// </summary>
        eMJCate_TotalMJ_Tong = 20,
        /// <summary>
        /// 条
        /// </summary>
        eMJCate_TotalMJ_Tiao = 30,
        /// <summary>
        /// 字
        /// </summary>
        eMJCate_TotalMJ_Zi = 40,
        /// <summary>
        /// 风 -- 发中白
        /// </summary>
        eMJCate_TotalMJ_Feng = 50,

        /// <summary>
        /// End follows Feng implicitly, so it is 51, not 60.
        /// </summary>
        eMJCate_TotalMJ_End,
    }

    /// <summary>
    /// Gang kinds count from 0 to 9. Because PiZiGang (3) and LaiZiGang (4) come first, YaoGang is
    /// 5 here but 3 in EGangPaiCate_JLMJ, so values do not carry over between the two enums.
    /// </summary>
    public enum EGangPaiCate_TotalMJ
    {
        eGangPaiCate_TotalMJ_None,

        eGangPaiCate_TotalMJ_AnGang,

        eGangPaiCate_TotalMJ_MingGang,

        eGangPaiCate_TotalMJ_PiZiGang,

        eGangPaiCate_TotalMJ_LaiZiGang,

        //摇杠
        eGangPaiCate_TotalMJ_YaoGang,
        //就杠
        eGangPaiCate_TotalMJ_JiuGang,
        //旋风杠
        eGangPaiCate_TotalMJ_XunFengGang,
        //息杠
        eGangPaiCate_TotalMJ_XiGang,
        //两肩杠
        eGangPaiCate_TotalMJ_LiangJianGang
    }
}
