/*
 * Three enums describing an activity entry: its type, its status and the action tied to it. Each
 * has None at zero.
 */
namespace Common.Logic
{
    public enum CActivityType
    {
        CActivityType_None = 0,
        CActivityType_Active = 1,
        CActivityType_Gongao = 2,
    }

    public enum CActivityStatus
    {
        CActivityStatus_None = 0,
        CActivityStatus_Active = 1,
        CActivityStatus_Hot = 2,
        CActivityStatus_New = 3,
    }

    public enum CActivityAction
    {
        CActivityAction_None = 0,
        CActivityAction_Webview = 1,
        CActivityAction_Openurl = 2,
        CActivityAction_EnterRoom = 3,
        CActivityAction_Share = 4,
        CActivityAction_Wechatxcc = 5,
    }
}
