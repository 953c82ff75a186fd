namespace Common.Logic
{
    /// <summary>
    /// State of one CQMJ tile, read from one byte ((EMJState_CQMJ)pcMsg.GetByte()); None is 0.
    /// </summary>
    public enum EMJState_CQMJ
    {
        eMJState_None = 0,
    }

    /// <summary>
    /// Winning-hand categories of the Chongqing rules, in the order Common_CQMJ.GetHuPaiCateName
    /// names them; None is 0.
    /// </summary>
    public enum EMJHuPaiCate_CQMJ
    {
        eMJHuPaiCate_None = 0,
        eMJHuPaiCate_PingHu,
        eMJHuPaiCate_DuiDuiHu,
        eMJHuPaiCate_QingYiShe,
        eMJHuPaiCate_JiangDui,
        eMJHuPaiCate_DaiYaoJiu,
        eMJHuPaiCate_JinGouGou,
        eMJHuPaiCate_QiaoQiDui,
        eMJHuPaiCate_LongQiDui,
        eMJHuPaiCate_QingDui,
        eMJHuPaiCate_QingQiDui,
        eMJHuPaiCate_QingYaoJiu,
        eMJHuPaiCate_JiangJinGouGou,
        eMJHuPaiCate_QingJinGouGou,
        eMJHuPaiCate_TianHu,
        eMJHuPaiCate_DiHu,
        eMJHuPaiCate_QingLongQiDui,
        eMJHuPaiCate_ShiBuaLeHan,
        eMJHuPaiCate_QingShiBuaLeHan,
    }

    /// <summary>
    /// State of one JLMJ tile; None is 0.
    /// </summary>
    public enum EMJState_JLMJ
    {
        eMJState_JLMJ_None = 0,
    }

    /// <summary>
    /// Winning-hand category of the JLMJ rules; the client names only None.
    /// </summary>
    public enum EMJHuPaiCate_JLMJ
    {
        eMJHuPaiCate_None = 0,
    }
}
