/*
 * Holds one queued WebSocket event: its kind, a message or JSON payload, and lobby login fields.
 * Each instance takes the next number from a static counter shared by all instances.
 */
using Framework;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

namespace Common.Logic
{
    public class CWebSocketEvent
    {
        static ulong m_un64EventNOSeed = 0;
        public EWebSocketEventId eEventId;

        public string szURL;

        public CMsg cMsg;

        public JsonData pcJsondData;

        public int n32MsgID;

        // 大厅登录信息
        public int n32ServiceTypeId = -1;
        public int n32ServerLastVersion = -1;
        public int n32Nonce = -1;

        public ulong m_un64EventNO;

        public CWebSocketEvent()
        {
            m_un64EventNO = ++m_un64EventNOSeed;
        }
    }
}
