/*
 * Serializes primitives and strings into a growable byte buffer backed by a MemoryStream, and
 * reads them back in the same order. Every write goes through AddData, which appends at the write
 * cursor and grows the stream when needed. Most reads decode straight from the stream's raw array
 * at a separate read cursor. Values are encoded with BitConverter, so their byte order follows the
 * machine. Nothing records types or value boundaries, except the length prefix written by
 * Add(string, Encoding, Encoding), so the Get calls must match the Add calls in kind and order.
 */
using System;
using System.Text;
using System.IO;


namespace Framework
{
	public class CMemBuffer_Normal
	{
		/// <summary>
		/// Logical capacity used by every bounds check; Resize keeps it equal to the current
		/// stream's initial capacity.
		/// </summary>
		private int m_n32BufferSize;
        private MemoryStream m_msStream;

		/// <summary>
		/// Read cursor: the byte offset of the next Get. It moves independently of the write cursor
		/// and is never reset by this class.
		/// </summary>
		private int m_n32ReadPos;
		/// <summary>
		/// Write cursor: the number of bytes appended so far, which is also the offset of the next
		/// Add. ReWrite does not move it.
		/// </summary>
		private int m_n32WritePos;

		/// <summary>
		/// n32Size is both the MemoryStream capacity and the bound used by AddWritePos, AddReadPos,
		/// ReWrite and the growth check. Both cursors start at 0.
		/// </summary>
		public CMemBuffer_Normal(int n32Size)
		{
            m_msStream = new MemoryStream(n32Size);

            m_n32BufferSize = n32Size;
        }   

        /// <summary>
        /// The setter assigns directly and skips the bound that AddReadPos applies. SetReadPos and
        /// the WritePos setter behave the same way.
        /// </summary>
        public int ReadPos
        {
            get
            {
                return m_n32ReadPos;
            }
            set
            {
                m_n32ReadPos = value;
            }
        }

        public int WritePos
        {
            get
            {
                return m_n32WritePos;
            }
            set
            {
                m_n32WritePos = value;
            }
        }

        #region Framework
        /// <summary>
        /// Returns the stream's internal array, not a copy, so its length is the capacity and bytes
        /// past WritePos are unused. Resize replaces the stream, so an array fetched before the
        /// buffer grows no longer receives new writes.
        /// </summary>
        public byte[] GetMemBuffer()
        {
            return m_msStream.GetBuffer();
        }

        public int GetBufferSize()
        {
            return m_n32BufferSize;
        }

        public int GetWritePos()
        {
            return m_n32WritePos;
        }

        public int GetReadPos()
        {
            return m_n32ReadPos;
        }

        /// <summary>
        /// Advances only if the result stays within the buffer size, and otherwise leaves the
        /// cursor unchanged. It returns the position either way: with size 16 and position 14,
        /// adding 2 returns 16, while adding 3 returns 14.
        /// </summary>
        public int AddWritePos(int n32AddSize)
		{
			if (m_n32BufferSize >= m_n32WritePos + n32AddSize)
			{
				m_n32WritePos += n32AddSize;
			}
            return m_n32WritePos;
		}
        
        /// <summary>
        /// Follows the same rule as AddWritePos. It is bounded by the buffer size, not by WritePos.
        /// </summary>
        public int AddReadPos(int n32AddSize)
		{
			if (m_n32BufferSize >= m_n32ReadPos + n32AddSize)
			{
				m_n32ReadPos += n32AddSize;
			}
            return m_n32ReadPos;
		}

		public void SetReadPos(int n32NewPos)
		{
			m_n32ReadPos = n32NewPos;
		}

		public void SetWritePos(int n32NewPos)
		{
			m_n32WritePos = n32NewPos;
		}

		/// <summary>
		/// Returns 0 and changes nothing when the new size is not positive or cannot hold the bytes
		/// already written (WritePos &gt;= new size).
		/// </summary>
		public int Resize(int n32NewSize)
		{
            if (n32NewSize <= 0)
            {
                return 0;
            }

            if (m_n32WritePos >= n32NewSize)
            {
                return 0;
            }

            // A fresh stream is created and only the first WritePos bytes are copied, so bytes
            // placed past WritePos by ReWrite do not survive. ReadPos is left as it was.
            MemoryStream oldStream = m_msStream;

            m_msStream = new MemoryStream(n32NewSize);
            m_n32BufferSize = n32NewSize;

            m_msStream.Seek(0, SeekOrigin.Begin);
            m_msStream.Write(oldStream.GetBuffer(), 0, m_n32WritePos);

			return n32NewSize;
		}

        /// <summary>
        /// Overwrites n32Size bytes at an absolute position without moving WritePos and without
        /// growing the buffer. It returns false if the range would pass the buffer size: with size
        /// 16, position 14 and a length of 4, the end is 18 &gt; 16.
        /// </summary>
        public bool ReWrite(int n32Pos, byte[] arrbData, int n32Size)
        {
            if ((n32Size + n32Pos) > m_n32BufferSize)
            {
                return false;
            }

            m_msStream.Seek(n32Pos, SeekOrigin.Begin);
            m_msStream.Write(arrbData, 0, n32Size);

            return true;
        }
        #endregion
        #region AddData
        /// <summary>
        /// The single append path for every Add overload.
        /// </summary>
        private void AddData(byte[] arrByteStream, int n32Size)
		{
            // Growth doubles the current size and adds the request. With size 16 and WritePos 14,
            // adding 4 needs 18 > 16, so nAddSize is 20 and the buffer becomes 36.
            if (m_n32BufferSize < m_n32WritePos + n32Size)
			{
                int nAddSize = m_n32BufferSize + n32Size;
                Resize(m_n32BufferSize + nAddSize);
            }

            // The seek is needed because GetByte and GetBytesArray also move the stream's shared
            // position.
            m_msStream.Seek(m_n32WritePos, SeekOrigin.Begin);
            m_msStream.Write(arrByteStream, 0, n32Size);

			m_n32WritePos += n32Size;
		}
        #endregion
        #region Add
        /// <summary>
        /// BitConverter yields one byte for a bool, and exactly that byte is appended.
        /// </summary>
        public void Add(bool blValue)
        {
            uint un32FutureSize = 1;

            byte[] TempByte = BitConverter.GetBytes(blValue);

            AddData(TempByte, (int)un32FutureSize);
        }

        /// <summary>
        /// The byte is widened to short, and only the first of the two resulting bytes is written.
        /// On a little-endian machine that first byte equals the value.
        /// </summary>
        public void Add(byte bValue)
        {
            uint un32FutureSize = 1;

            byte[] TempByte = BitConverter.GetBytes((short)bValue);

            AddData(TempByte, (int)un32FutureSize);
        }

        /// <summary>
        /// A char is written as the two bytes of its UTF-16 code unit.
        /// </summary>
        public void Add(char nchValue)
        {
            uint un32FutureSize = 2;

            byte[] TempByte = BitConverter.GetBytes(nchValue);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(UInt16 n16Value)
        {
            uint un32FutureSize = 2;

            byte[] TempByte = BitConverter.GetBytes(n16Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(Int16 n16Value)
        {
            uint un32FutureSize = 2;

            byte[] TempByte = BitConverter.GetBytes(n16Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(UInt32 un32Value)
        {
            uint un32FutureSize = 4;

            byte[] TempByte = BitConverter.GetBytes(un32Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(Int32 n32Value)
        {
            uint un32FutureSize = 4;

            byte[] TempByte = BitConverter.GetBytes(n32Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(UInt64 n64Value)
        {
            uint un32FutureSize = 8;

            byte[] TempByte = BitConverter.GetBytes(n64Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(Int64 n64Value)
        {
            uint un32FutureSize = 8;

            byte[] TempByte = BitConverter.GetBytes(n64Value);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(float fValue)
        {
            uint un32FutureSize = 4;

            byte[] TempByte = BitConverter.GetBytes(fValue);

            AddData(TempByte, (int)un32FutureSize);
        }

        public void Add(double dValue)
        {
            uint un32FutureSize = 8;

            byte[] TempByte = BitConverter.GetBytes(dValue);

            AddData(TempByte, (int)un32FutureSize);
        }

        /// <summary>
        /// Appends n32Size bytes starting at n32Offset, one at a time through Add(byte), so each
        /// byte passes the growth check on its own.
        /// </summary>
        public void Add(byte[] arrbData, int n32Offset, int n32Size)
		{
			for (int nIdx = 0; nIdx < n32Size; ++nIdx)
			{
				Add(arrbData[nIdx + n32Offset]);
			}
		}
        #endregion
        #region Get
        /// <summary>
        /// The fixed-width readers decode at ReadPos and advance by the value's width without
        /// comparing against WritePos, so reads must stay in step with what was written.
        /// </summary>
        public bool GetBoolean()
        {
            bool blValue = BitConverter.ToBoolean(m_msStream.GetBuffer(), m_n32ReadPos);
            ++m_n32ReadPos;

            return blValue;
        }

        /// <summary>
        /// Unlike the other single-value readers, this one reads through the stream. Past the
        /// stream's length ReadByte returns -1, which Convert.ToByte rejects with an
        /// OverflowException.
        /// </summary>
        public byte GetByte()
        {
            m_msStream.Seek(m_n32ReadPos, SeekOrigin.Begin);

            byte value = Convert.ToByte((short)m_msStream.ReadByte());

            ++m_n32ReadPos;

            return value;
        }

        public char GetChar()
        {
            char Value = BitConverter.ToChar(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 2;

            return Value;
        }

        public UInt16 GetUInt16()
        {
            UInt16 un16Value = BitConverter.ToUInt16(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 2;

            return un16Value;
        }

        public Int16 GetInt16()
        {
            Int16 n16Value = BitConverter.ToInt16(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 2;

            return n16Value;
        }

        public UInt32 GetUInt32()
        {
            UInt32 un32Value = BitConverter.ToUInt32(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 4;

            return un32Value;
        }

        public Int32 GetInt32()
        {
            Int32 n32Value = BitConverter.ToInt32(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 4;

            return n32Value;
        }

        public UInt64 GetUInt64()
        {
            UInt64 un64Value = BitConverter.ToUInt64(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 8;

            return un64Value;
        }

        public Int64 GetInt64()
        {
            Int64 n64Value = BitConverter.ToInt64(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 8;

            return n64Value;
        }

        public float GetFloat()
        {
            float f = BitConverter.ToSingle(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 4;

            return f;
        }

        public double GetDouble()
        {
            double d = BitConverter.ToDouble(m_msStream.GetBuffer(), m_n32ReadPos);
            m_n32ReadPos += 8;

            return d;
        }

        /// <summary>
        /// Copies n32GetSize bytes into arrBData and advances the read cursor. It returns false
        /// without moving when fewer bytes remain before WritePos: for example ReadPos 10, WritePos
        /// 12 and a request of 4.
        /// </summary>
        public bool GetBytesArray(byte[] arrBData, int n32GetSize)
        {
			if (m_n32ReadPos + n32GetSize > m_n32WritePos)
			{
				return false;
			}

            m_msStream.Seek(m_n32ReadPos, SeekOrigin.Begin);
            m_msStream.Read(arrBData, 0, n32GetSize);
            m_n32ReadPos += n32GetSize;

            return true;
        }

        /// <summary>
        /// Checks the whole length up front at two bytes per char, then reads each char with
        /// GetChar. It therefore fills all n32CharArrayLen entries or none.
        /// </summary>
        public bool GetCharArray(char[] arrch, int n32CharArrayLen)
        {
            if (m_n32ReadPos + (n32CharArrayLen * 2) > m_n32WritePos)
            {
                return false;
            }

            for (int n32Idx = 0; n32Idx < n32CharArrayLen; ++n32Idx)
            {
                arrch[n32Idx] = GetChar();
            }

            return true;
        }

        /// <summary>
        /// Writes a length-prefixed, zero-terminated string: a UInt32 holding the byte length plus
        /// one, the bytes in eTo, then a zero byte. For "ab" from UTF8 to UTF8 it writes 3, 'a',
        /// 'b', 0, seven bytes in all. It returns -1 and writes nothing for a null string or an
        /// encoding outside Unicode, UTF8 and ASCII.
        /// </summary>
        public int Add(string pszStr, System.Text.Encoding eFrom, System.Text.Encoding eTo)
        {
            if (pszStr == null)
            {
                return -1;
            }

            byte[] pszSrc = null;
            // 1. string -> byte[]
            if (System.Text.Encoding.Unicode == eFrom)
            {
                pszSrc = System.Text.Encoding.Unicode.GetBytes(pszStr);
            }
            else if (System.Text.Encoding.UTF8 == eFrom)
            {
                pszSrc = System.Text.Encoding.UTF8.GetBytes(pszStr);
            }
            else if (System.Text.Encoding.ASCII == eFrom)
            {
                pszSrc = System.Text.Encoding.ASCII.GetBytes(pszStr);
            }

            if (pszSrc == null)
            {
                return -1;
            }

            byte[] pszDst = null;
            // 2. eFrom -> eTo : System.Text.Encoding.Convert
            if (eTo == eFrom)
            {
                pszDst = pszSrc;
            }
            else if (System.Text.Encoding.Unicode == eFrom)
            {
                if (System.Text.Encoding.UTF8 == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, pszSrc);
                }
                else if (System.Text.Encoding.ASCII == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.ASCII, pszSrc);
                }
            }
            else if (System.Text.Encoding.UTF8 == eFrom)
            {
                if (System.Text.Encoding.Unicode == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, pszSrc);
                }
                else if (System.Text.Encoding.ASCII == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.ASCII, pszSrc);
                }
            }
            else if (System.Text.Encoding.ASCII == eFrom)
            {
                if (System.Text.Encoding.Unicode == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, pszSrc);
                }
                else if (System.Text.Encoding.UTF8 == eTo)
                {
                    pszDst = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.UTF8, pszSrc);
                }
            }

            if (pszDst == null)
            {
                return -1;
            }

            UInt32 un32Len = (UInt32)pszDst.Length;

            // 3. byte[] -> msg stream : ((uint)(len + 1), bytes, 0)
            Add(un32Len + 1);   // + 1 : terminating zero
            Add(pszDst, 0, (int)un32Len);
            Add((byte)0); // terminating zero

            return 0;
        }

        /// <summary>
        /// Writes exactly n32ByteLen bytes: the converted string cut to that length, followed by
        /// zero padding. With UTF8 to UTF8 and n32ByteLen 5, "abc" gives 'a', 'b', 'c', 0, 0. Only
        /// Unicode and UTF8 are accepted here; any other encoding returns -1 and writes nothing.
        /// </summary>
        public int Add(string pszStr, int n32ByteLen, System.Text.Encoding eFrom, System.Text.Encoding eTo)
		{
            byte[] pszSrc = null;
            byte[] pszDst = null;
            
            if (pszStr != null)
            {
                // 1. string -> byte[]
                if (System.Text.Encoding.Unicode == eFrom)
                {
                    pszSrc = System.Text.Encoding.Unicode.GetBytes(pszStr);
                }
                else if (System.Text.Encoding.UTF8 == eFrom)
                {
                    pszSrc = System.Text.Encoding.UTF8.GetBytes(pszStr);
                }

                if (pszSrc == null)
                {
                    return -1;
                }
            
                // 2. eFrom -> eTo : System.Text.Encoding.Convert 
                if (eTo == eFrom) // Same Language
                {
                    pszDst = pszSrc;
                }
                else if (System.Text.Encoding.Unicode == eFrom)
                {
                    if (System.Text.Encoding.UTF8 == eTo)
                    {
                        pszDst = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, pszSrc);
                    }
                }
                else if (System.Text.Encoding.UTF8 == eFrom)
                {
                    if (System.Text.Encoding.Unicode == eTo)
                    {
                        pszDst = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, pszSrc);
                    }
                }
            
                if (pszDst == null)
                {
                    return -1;
                }
            }

            // 3. byte[] -> msg stream : (n32ByteLen)
            int nLen = 0;
            if (pszDst != null)
            {
                nLen = pszDst.Length;

                if (nLen > n32ByteLen)
                {
                    // Data longer than the fixed length (n32ByteLen) is cut off.
                    nLen = n32ByteLen;
                }

                AddData(pszDst, nLen);
            }
            // When the string is null nLen stays 0, so the whole field is written as zeros.
            for (int i = nLen; i < n32ByteLen; i++)
            {
                Add((byte)0); // zero padding
            }

            return 0;
		}

        /// <summary>
        /// Reads un32ByteLen bytes, converts them from eFrom to eTo and decodes them with eTo. It
        /// returns null when too few bytes remain, in which case nothing is consumed. It also
        /// returns null when the pair is outside Unicode, UTF8 and ASCII, but by then the bytes
        /// have already been consumed. A count taken from the prefix written by Add(string,
        /// Encoding, Encoding) includes the trailing zero, which then decodes as a '\0' character.
        /// </summary>
        public string GetString(UInt32 un32ByteLen, System.Text.Encoding eFrom, System.Text.Encoding eTo)
        {
            byte[] szArrTmp = new byte[un32ByteLen];
            byte[] szArrValue = null;

            if (GetBytesArray(szArrTmp, (int)un32ByteLen) == false)
            {
                return null;
            }


            if (System.Text.Encoding.Unicode == eTo)
            {
                if (System.Text.Encoding.UTF8 == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, szArrTmp);
                }
                else if (System.Text.Encoding.ASCII == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, szArrTmp);
                }
                else if (System.Text.Encoding.Unicode == eFrom)
                {
                    szArrValue = szArrTmp;
                }
            }
            else if (System.Text.Encoding.UTF8 == eTo)
            {
                if (System.Text.Encoding.Unicode == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, szArrTmp);
                }
                else if (System.Text.Encoding.ASCII == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.UTF8, szArrTmp);
                }
                else if (System.Text.Encoding.UTF8 == eFrom)
                {
                    szArrValue = szArrTmp;
                }
            }
            else if (System.Text.Encoding.ASCII == eTo)
            {
                if (System.Text.Encoding.Unicode == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.ASCII, szArrTmp);
                }
                else if (System.Text.Encoding.UTF8 == eFrom)
                {
                    szArrValue = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.ASCII, szArrTmp);
                }
                else if (System.Text.Encoding.ASCII == eFrom)
                {
                    szArrValue = szArrTmp;
                }
            }

            if (szArrValue == null)
            {
                return null;
            }

            return eTo.GetString(szArrValue);
        }
        #endregion
    }
}
