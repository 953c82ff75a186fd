using System;
using System.Net.Sockets;
using UnityEngine;

namespace Framework.Network
{
    public class NetConnector
    {

        private long m_n64GotEventNum = 0;
        public void AddGotEventNum()
        {
            m_n64GotEventNum++;
        }
        public long GetGotEventNum()
        {
            return m_n64GotEventNum;
        }

        private long m_n64HandleEventNum = 0;
        public void AddHandleEventNum()
        {
            m_n64HandleEventNum++;
        }

        public long GetHandleEventNum()
        {
            return m_n64HandleEventNum;
        }


        public static int ConnectServerSuccessNum = 0;

        public static int ConnectServerNum()
        {
            return ConnectServerSuccessNum;
        }

        public NetConnector(int n32MaxMsgSize, int n32CacheSize)
        {
            m_n32MaxMsgSize = n32MaxMsgSize;
            m_n32CacheSize = n32CacheSize;
            m_cmbReadBuffer = new Framework_MemBuffer(m_n32MaxMsgSize);
            m_eNetState = ENetWrokStatus.ENetWrokStatus_Disconnect;
        }

        private TcpClient m_pcTcpClient;

        private Framework_MemBuffer m_cmbReadBuffer;
        private ENetWrokStatus m_eNetState;
        private int m_n32SentMsgNum;
        private int m_n32ReceivedMsgNum;
        private int m_n32MaxMsgSize;
        private int m_n32CacheSize;

        public int SentMsgNum
        {
            get { return m_n32SentMsgNum; }
        }

        public int ReceivedMsgNum
        {
            get { return m_n32ReceivedMsgNum; }
        }

        #region 属性
        public ENetWrokStatus NetState
        {
            get { return m_eNetState; }
            set { m_eNetState = value; }
        }
        #endregion

        public uint m_un32HallID = 0;
        #region WebSocket 回调
        private Action m_actWebSocketOpenCallback;
        private Action m_actWebSocketCloseCallback;
        private Action m_actWebSocketErrorCallback;
        private Action<CMsg> m_actWebSocketMessageCallback;

        public Action WebSocketOpenCallback
        {
            get { return m_actWebSocketOpenCallback; }
            set { m_actWebSocketOpenCallback = value; }
        }

        public Action WebSocketCloseCallback
        {
            get { return m_actWebSocketCloseCallback; }
            set { m_actWebSocketCloseCallback = value; }
        }

        public Action WebSocketErrorCallback
        {
            get { return m_actWebSocketErrorCallback; }
            set { m_actWebSocketErrorCallback = value; }
        }

        public Action<CMsg> WebSocketMessageCallback
        {
            get { return m_actWebSocketMessageCallback; }
            set { m_actWebSocketMessageCallback = value; }
        }
        #endregion WebSocket 回调
        private ENetWrokStatus eOldStatus;
        #region interface
        public int AsynConnectServer(string pszSrvIP, uint un32SrvPort)
        {
            if (ENetWrokStatus.ENetWrokStatus_Disconnect != NetState)
            {
                Debug.Log("xxxxx AsynConnectServer NetState = " + NetState);
                return -1;
            }

            try
            {
                NetState = ENetWrokStatus.ENetWrokStatus_Connecting;
                m_pcTcpClient = new TcpClient();

                Debug.Log("[NetworkMgr]NetConnector.AsynConnectServer() pszSrvIP:" + pszSrvIP + " un32SrvPort:" + un32SrvPort + " m_eNetState:" + m_eNetState);
                m_pcTcpClient.BeginConnect(pszSrvIP, (ushort)un32SrvPort, new AsyncCallback(ConnectCallBack), this);
            }
            catch (Exception ee)
            {
#if !NET_LOG_DISABLE
                Debug.LogError("AsynConnectServer error: " + ee.Message);
#endif
                NetState = ENetWrokStatus.ENetWrokStatus_Disconnect;
                Close(true);
                return -1;
            }
            return 0;
        }
        public void Close()
        {

            Debug.Log("NetConnector  close");

            NetState = ENetWrokStatus.ENetWrokStatus_Disconnect;

            if (this.m_pcTcpClient != null)
            {
                this.m_pcTcpClient.Close();
                this.m_pcTcpClient = null;
            }
        }
        private void Close(bool bError = true)
        {
            Debug.Log("NetConnector was closed:" + bError.ToString());

            if (NetState == ENetWrokStatus.ENetWrokStatus_Disconnect)
            {
                return;
            }


            NetState = ENetWrokStatus.ENetWrokStatus_Disconnect;

            if (this.m_pcTcpClient != null)
            {
                this.m_pcTcpClient.Close();
                this.m_pcTcpClient = null;
            }

            if (bError)
            {
                if (m_actWebSocketErrorCallback != null)
                {
                    m_actWebSocketErrorCallback();
                }
            }
            else
            {
                if (m_actWebSocketCloseCallback != null)
                {
                    m_actWebSocketCloseCallback();
                }
            }
        }
        public int SendMsg(CMsg pcMsg)
        {
            int n32MsgSize = pcMsg.GetSize();
            if (n32MsgSize > m_n32MaxMsgSize)
            {
                return -2;
            }

            if (this.m_pcTcpClient == null || !this.m_pcTcpClient.Connected)
            {
                return -3;
            }

            NetworkStream pcStream = this.m_pcTcpClient.GetStream();
            pcStream.Write(pcMsg.GetMsgBuffer(), 0, n32MsgSize);
            pcStream.Flush();
            m_n32SentMsgNum++;
            return 0;
        }

        #endregion

        #region callback
        private void ConnectCallBack(IAsyncResult piAR)
        {
            NetConnector pcNetConnectorThis = (NetConnector)piAR.AsyncState;
            if (!pcNetConnectorThis.m_pcTcpClient.Connected)
            {
                Debug.Log("Connect Server fail!");
                pcNetConnectorThis.NetState = ENetWrokStatus.ENetWrokStatus_Closing;
                pcNetConnectorThis.Close(true);
                return;
            }
            try
            {
                Debug.Log("Connect Server success");
                ConnectServerSuccessNum++;
                pcNetConnectorThis.NetState = ENetWrokStatus.ENetWrokStatus_Connected;
                pcNetConnectorThis.m_pcTcpClient.SendBufferSize = m_n32CacheSize;
                pcNetConnectorThis.m_pcTcpClient.ReceiveBufferSize = m_n32CacheSize;
                m_cmbReadBuffer.SetWritePos(0);
                m_cmbReadBuffer.SetReadPos(0);
                if (m_actWebSocketOpenCallback != null)
                {
                    m_actWebSocketOpenCallback();
                }
                pcNetConnectorThis.m_pcTcpClient.GetStream().BeginRead(m_cmbReadBuffer.GetMemBuffer(), 0, CMsg.s_n32MsgHeaderSize, new AsyncCallback(ReadCallBack), pcNetConnectorThis.m_pcTcpClient);
            }
            catch (Exception)
            {
                {
                    NetState = ENetWrokStatus.ENetWrokStatus_Disconnect;
                    Debug.Log("ConnectCallBack() ee.message() End= " + (int)NetState);
                    pcNetConnectorThis.Close(true);
                }
            }
        }

        private void ReadCallBack(IAsyncResult ar)
        {
            if (this.m_pcTcpClient == null)
            {
                return;
            }

            int n32ReadLen;


            NetworkStream pcStream;
            try
            {
                pcStream = this.m_pcTcpClient.GetStream();
            }
            catch (Exception)
            {
                this.Close(false);
                return;
            }

            try
            {
                n32ReadLen = pcStream.EndRead(ar);
                if (n32ReadLen < 1)
                {
                    this.Close(false);
                    return;
                }

                m_cmbReadBuffer.AddWritePos(n32ReadLen);
                if (CMsg.s_n32MsgHeaderSize <= m_cmbReadBuffer.GetWritePos())
                {
                    CMsg.SMsgHeader sMsgHeader = CMsg.SMsgHeader.Zero();
                    m_cmbReadBuffer.SetReadPos(0);
                    sMsgHeader.n32Size = m_cmbReadBuffer.GetInt32();
                    sMsgHeader.n32ProtocalID = m_cmbReadBuffer.GetInt32();

                    if (sMsgHeader.n32Size > m_n32MaxMsgSize)
                    {
#if !NET_LOG_DISABLE
                        Debug.LogError("ReadCallBack() Msg " + sMsgHeader.n32ProtocalID + " size " + sMsgHeader.n32Size + " exceed max msg size " + m_n32MaxMsgSize);
#endif
                        Close(true);
                        return;
                    }

                    int n32ReadPos = m_cmbReadBuffer.GetWritePos();
                    int n32RetSize = 0;
                    if (sMsgHeader.n32Size > n32ReadPos)
                    {
                        n32RetSize = sMsgHeader.n32Size - n32ReadPos;
                        pcStream.BeginRead(m_cmbReadBuffer.GetMemBuffer(), n32ReadPos, n32RetSize, new AsyncCallback(ReadCallBack), null);
                    }
                    else
                    {
                        CMsg pcMsg = new CMsg(sMsgHeader.n32Size);
                        int n32NeedReadLen = (sMsgHeader.n32Size - CMsg.s_n32MsgHeaderSize);
                        if (0 < n32NeedReadLen)
                        {
                            pcMsg.Add(m_cmbReadBuffer.GetMemBuffer(), CMsg.s_n32MsgHeaderSize, sMsgHeader.n32Size - CMsg.s_n32MsgHeaderSize);
                        }
                        pcMsg.SetProtocalID(sMsgHeader.n32ProtocalID);
                        int n32OldPos = pcMsg.GetReadPos();

                        if (sMsgHeader.n32Size > 16)
                        {
                            int HallId = (int)pcMsg.GetInt32();
                        }
                        pcMsg.SetReadPos(n32OldPos);
                        int nProtocal = pcMsg.GetProtocalID();
                        int nMsgSize = pcMsg.GetSize();
                        if (m_actWebSocketMessageCallback != null)
                        {
                            m_actWebSocketMessageCallback(pcMsg);
                        }
                        m_n32ReceivedMsgNum++;
                        m_cmbReadBuffer.SetWritePos(0);
                        pcStream.BeginRead(m_cmbReadBuffer.GetMemBuffer(), 0, CMsg.s_n32MsgHeaderSize, new AsyncCallback(ReadCallBack), null);
                    }
                }
                else
                {
                    int n32RetSize = CMsg.s_n32MsgHeaderSize - m_cmbReadBuffer.GetWritePos();
                    pcStream.BeginRead(m_cmbReadBuffer.GetMemBuffer(), m_cmbReadBuffer.GetWritePos(), n32RetSize, new AsyncCallback(ReadCallBack), null);
                }
            }
            catch (Exception ee)
            {
                Debug.LogError("ReadCallBack() ee.message() = " + ee.Message);
                this.Close(true);
            }
        }
        #endregion
        #region  check is reset connect state
        public void CheckResetNetFailState()
        {
            if (ENetWrokStatus.ENetWrokStatus_Closing == NetState)
            {
                this.NetState = ENetWrokStatus.ENetWrokStatus_Disconnect;
                Debug.LogError("[NetworkMgr]eDisconnected-->断开");
            }
        }
        #endregion
    }
}
