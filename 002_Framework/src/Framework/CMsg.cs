using System;
using System.Text;

namespace Framework
{
    /// <summary>
    /// One network message: the Framework_MemBuffer read/write API over a buffer whose first 8
    /// bytes are the header, int32 total size (header included) then int32 protocol id, both in
    /// host byte order. The body follows positionally; a new message reads and writes from byte 8.
    /// </summary>
    public class CMsg : Framework_MemBuffer
    {
        public struct SMsgHeader
        {
            public int n32Size;
            public int n32ProtocalID;

            public static SMsgHeader Zero()
            {
                return new SMsgHeader();
            }
        }

        public static int s_n32MsgHeaderSize = 8;

        private int m_n32ProtocalID;

        public CMsg(int n32Size) : base(n32Size)
        {
            Add((int)0);
            Add((int)0);
            SetReadPos(s_n32MsgHeaderSize);
        }

        public void SetProtocalID(int n32ProtocalID)
        {
            m_n32ProtocalID = n32ProtocalID;
            ReWrite(4, BitConverter.GetBytes(n32ProtocalID), 4);
        }

        public int GetProtocalID()
        {
            return m_n32ProtocalID;
        }

        /// <summary>
        /// Total bytes written, header included.
        /// </summary>
        public int GetSize()
        {
            return GetWritePos();
        }

        /// <summary>
        /// Stamps the current size into the header and returns the whole internal array; only the
        /// first GetSize() bytes are the message.
        /// </summary>
        public byte[] GetMsgBuffer()
        {
            ReWrite(0, BitConverter.GetBytes(GetWritePos()), 4);
            return GetMemBuffer();
        }

        /// <summary>
        /// Strings on the wire are UTF-8; this reads un32ByteLen bytes as GetString(len, UTF8, Unicode) does.
        /// </summary>
        public string GetString(uint un32ByteLen)
        {
            return GetString(un32ByteLen, Encoding.UTF8, Encoding.Unicode);
        }
    }
}
