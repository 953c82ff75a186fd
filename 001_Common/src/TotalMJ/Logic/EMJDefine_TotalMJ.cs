namespace Common.Logic
{
    /// <summary>
    /// State of one tile. The server sends it as one byte that is cast straight to this enum, so
    /// the values follow declaration order from None = 0.
    /// </summary>
    public enum EMJState_TotalMJ
    {
        eMJPaiState_TotalMJ_None,
        eMJPaiState_TotalMJ_Stand,          // 立牌（手牌）
        eMJPaiState_TotalMJ_Got,            // 摸到的牌
        eMJPaiState_TotalMJ_Out,            // 打出的牌
        eMJPaiState_TotalMJ_Peng,
        eMJPaiState_TotalMJ_Eat,
        eMJPaiState_TotalMJ_Hu,
        eMJPaiState_TotalMJ_LiangDao,       // 亮倒
        eMJPaiState_TotalMJ_MingGang,
        eMJPaiState_TotalMJ_AnGang,
        eMJPaiState_TotalMJ_XiGang,         // 息杠
        eMJPaiState_TotalMJ_YaoGang,        // 摇杠
        eMJPaiState_TotalMJ_JiuGang,        // 就杠
        eMJPaiState_TotalMJ_XunFengGang,    // 旋风杠
        eMJPaiState_TotalMJ_LiangJianGang,  // 两肩杠
        eMJPaiState_TotalMJ_LaiZiGang,
        eMJPaiState_TotalMJ_PiZiGang,
    }

    /// <summary>
    /// Winning-hand category of a TotalMJ hu record; the client names only None.
    /// </summary>
    public enum EMJHuPaiCate_TotalMJ
    {
        eMJHuPaiCate_None,
    }

    public enum EGameConst_TotalMJ
    {
        eGameMaxUserCount_TotalMJ = 4,      // 麻将游戏落位上限
    }

    /// <summary>
    /// Play ways of other regions that the panels compare with GamePlayWayID. The lobby here
    /// creates none of them, so their ids follow the last EGamePlayWayID_TotalMJ member and never
    /// meet a real one.
    /// </summary>
    public enum ERoomKind_TotalMJ
    {
        eRoomKind_TotalMJ_GuangDong = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_4TingChengBao + 1,
        eRoomKind_TotalMJ_ShangRao,
    }

    public enum EPlayType
    {
        EGameplay_TotalMJJingDianXingPai = (int)ERoomKind_TotalMJ.eRoomKind_TotalMJ_ShangRao + 1,
    }
}
