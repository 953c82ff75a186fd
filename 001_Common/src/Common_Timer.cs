using System;
using System.Collections.Generic;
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

/// <summary>
/// One running timer: the warning callback fires once when fWarningTime has passed, the time-out
/// callback when fTimeOutTime has passed, and the timer then ends.
/// </summary>
public class CTimerEvent
{
    public ETimerType eTimerType;
    public float fWarningTime;
    public float fTimeOutTime;
    public float fPassTime;
    public ETimerEventState eState = ETimerEventState.eTimerEventState_Init;
    public Action<CTimerEvent> cWarningAct;
    public Action<CTimerEvent> cTimeOutAct;
}

/// <summary>
/// Runs the connect / ask time-outs of Common_MainLogic. Created on first use and kept across
/// scenes; the timers advance in its Update.
/// </summary>
public class Common_TimerMgr : MonoBehaviour
{
    private static Common_TimerMgr s_pcInstance;
    private List<CTimerEvent> m_pcTimerEventList = new List<CTimerEvent>();

    public static Common_TimerMgr Instance
    {
        get
        {
            if (null == s_pcInstance)
            {
                s_pcInstance = new GameObject("Common_TimerMgr").AddComponent<Common_TimerMgr>();
                DontDestroyOnLoad(s_pcInstance.gameObject);
            }
            return s_pcInstance;
        }
    }

    public CTimerEvent StartTimerEvent(ETimerType eTimerType, int n32ParaID, float fWarningTime, float fTimeOutTime, Action<CTimerEvent> cWarningAct, Action<CTimerEvent> cTimeOutAct)
    {
        CTimerEvent cTimerEvent = new CTimerEvent { eTimerType = eTimerType, fWarningTime = fWarningTime,
            fTimeOutTime = fTimeOutTime, cWarningAct = cWarningAct, cTimeOutAct = cTimeOutAct };
        m_pcTimerEventList.Add(cTimerEvent);
        return cTimerEvent;
    }

    public void StopTimerEventFromEventType(ETimerType eTimerType)
    {
        m_pcTimerEventList.RemoveAll(cTimerEvent => cTimerEvent.eTimerType == eTimerType);
    }

    public void StopAllTimerEvent()
    {
        m_pcTimerEventList.Clear();
    }

    void Update()
    {
        // A copy is walked, since a callback may start or stop timers; a timer stopped earlier in
        // this frame is skipped.
        foreach (CTimerEvent cTimerEvent in m_pcTimerEventList.ToArray())
        {
            if (!m_pcTimerEventList.Contains(cTimerEvent))
            {
                continue;
            }
            cTimerEvent.fPassTime += Time.deltaTime;
            if (ETimerEventState.eTimerEventState_Init == cTimerEvent.eState && cTimerEvent.fPassTime >= cTimerEvent.fWarningTime)
            {
                cTimerEvent.eState = ETimerEventState.eTimerEventState_Warning;
                cTimerEvent.cWarningAct?.Invoke(cTimerEvent);
            }
            if (cTimerEvent.fPassTime >= cTimerEvent.fTimeOutTime && m_pcTimerEventList.Remove(cTimerEvent))
            {
                cTimerEvent.eState = ETimerEventState.eTimerEventState_TimeOut;
                cTimerEvent.cTimeOutAct?.Invoke(cTimerEvent);
            }
        }
    }
}
