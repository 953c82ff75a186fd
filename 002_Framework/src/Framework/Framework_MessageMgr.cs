using System.Collections.Generic;
using Framework;

/// <summary>
/// Keeps the most recent network messages received on the hall socket (the logic adds each one
/// before handling it) and forgets them when the socket closes.
/// </summary>
public class Framework_MessageMgr
{
    public const int s_n32MaxMsgCount = 100;

    private Queue<CMsg> m_cNetMsgQueue = new Queue<CMsg>();

    public void AddNetMessage(CMsg pcMsg)
    {
        m_cNetMsgQueue.Enqueue(pcMsg);
        if (m_cNetMsgQueue.Count > s_n32MaxMsgCount)
        {
            m_cNetMsgQueue.Dequeue();
        }
    }

    public void ClearNetMessage()
    {
        m_cNetMsgQueue.Clear();
    }
}
