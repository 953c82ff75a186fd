using UnityEngine;

public enum ETimerParaID
{
    eTimerParaID_DelayRelogin = 101,
}


/// <summary>
/// 0 means no timer type.
/// </summary>
public enum ETimerType
{
    eTimerType_None = 0,
    eTimerType_SocketConnection = 1,//连接服务器
    eTimerType_MsgAsk = 2,
}
public enum ETimerEventState
{
    eTimerEventState_Init = 0,
    eTimerEventState_Warning = 1,
    eTimerEventState_TimeOut = 2,

}
