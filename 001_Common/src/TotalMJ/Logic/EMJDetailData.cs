/*
 * Holds three small enums for MJ layout, local robot mode and dismiss vote kinds. Each starts with
 * a None member at 0, so an unassigned field of any of them reads as None.
 */
namespace TotalMJ.Logic
{
    public enum EMJLayoutCate
    {
        eMJLayoutCate_None,
        eMJLayoutCate_TableMJList,      // 桌上牌
        eMJLayoutCate_EnableMJList,     // 手上牌
        eMJLayoutCate_DisableMJList,    // 无用牌
        eMJLayoutCate_OutMJList,        // 出牌
    }
    public enum ELocalRobotMode
    {
        eLocalRobotMode_None,           // 什么都不是
        eLocalRobotMode_AutoPlay,       // 自动打牌
        eLocalRobotMode_SimulateServer, // 模拟服务器
    }
    public enum EDissmissVoteCate
    {
        eDissmissVoteCate_None,         // 什么都不是
        eDissmissVoteCate_Agree,        // 同意
        eDissmissVoteCate_Deny,         // 拒绝
    }
}
