/*
 * Lobby error codes, each defined as Begin plus a small offset.
 */
using Common.Logic;

namespace GamePlaza.Logic
{
    public enum EGamePlazaErrorCode
    {
        /// <summary>
        /// Begin is -200000, so the codes run from -199999 (NoneNetConnector) to -199994
        /// (InvalidGameKindID), and a new code takes Begin + 7.
        /// </summary>
        eGamePlazaErrorCode_Begin = -200000,
        eGamePlazaErrorCode_NoneNetConnector = eGamePlazaErrorCode_Begin + 1,     // 没有网络管理类
        eGamePlazaErrorCode_InvalidGameUserState = eGamePlazaErrorCode_Begin + 2,     // 玩家状态不在大厅
        eGamePlazaErrorCode_LoginPending = eGamePlazaErrorCode_Begin + 3,             // 收取登陆回复期间
        eGamePlazaErrorCode_InvalidGSID = eGamePlazaErrorCode_Begin + 4,              // 无效游戏服
        eGamePlazaErrorCode_GameUserDoNotExist = eGamePlazaErrorCode_Begin + 5,       // 玩家不在房间游戏列表
        eGamePlazaErrorCode_InvalidGameKindID = eGamePlazaErrorCode_Begin + 6,        // 无效游戏房间
    }
}
