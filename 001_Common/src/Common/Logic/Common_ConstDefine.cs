/*
 * Holds shared runtime settings. Only c_n32GSMsgIDBegin is const; the rest are mutable static
 * fields that any code can change while running.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework;
namespace Common.Logic
{
    /// <summary>
    /// 公共常量定义
    /// </summary>
    public class Common_ConstDefine
    {
        public const int c_n32GSMsgIDBegin = 100000;                 //游戏服务器相关的消息ID起始值
        public static int s_n32MaxGameRoomNumInGS = 10000;          //每一个游戏服务器上最多可以存在多少个游戏房间
        public static float f_GameHeartBeatSecond = 0.2f;			//游戏主循环心跳时间
        public static Vector3 s_DefaultUIPanelPos = new Vector3(0f, 0f, 1000f);
        public static int s_DefaultGuestMerchent = 0; //当前设置的渠道

    }
}
