/*
 * Packs primitive values and strings into a growable MemoryStream and reads them back, tracking
 * its own read and write offsets instead of the stream's Position. Every Add overload converts its
 * value with BitConverter and passes the bytes to AddData, which grows the stream through Resize
 * when the write offset would pass the tracked capacity, then seeks to the write offset and
 * writes. Getters decode at the read offset and advance it, so values must be read in the same
 * order and widths they were written. Strings are converted between encodings and stored either
 * length-prefixed and zero-terminated, or as zero-padded fixed-width fields.
 */
using System;
using System.IO;
using System.Text;

namespace Framework
{
	public class Framework_MemBuffer
	{
		/// <summary>
		/// Capacity that growth is measured against; set by the constructor and Resize, and
		/// separate from the stream's Length, which only counts bytes actually written.
		/// </summary>
		private int m_n32BufferSize;		// 버퍼 크기
		private MemoryStream m_msStream;	// 메모리스트림
		/// <summary>
		/// Offset of the next byte to decode; starts at 0 and is moved only by the getters and
		/// setters here, never by the stream's own Position.
		/// </summary>
		private int m_n32ReadPos;			// 읽어오는 데이터의 Position 수치
		/// <summary>
		/// Marks the end of valid data: bytes in [0, WritePos) are what has been written, and
		/// GetBytesArray and GetCharArray check reads against it.
		/// </summary>
		private int m_n32WritePos;			// 넣는 데이터의 Position 수치

		#region 생성자, 해제자

		/// <summary>
		/// The size only sets the stream's initial capacity; the stream starts empty with both
		/// offsets at 0.
		/// </summary>
		public Framework_MemBuffer(int n32Size)
		{
			// 버퍼크기만큼 스트림이 나온다...
			m_msStream = new MemoryStream(n32Size);
			m_n32BufferSize = n32Size;
		}
		#endregion

		#region 메모리
		// 읽고 있는 데이터 위치 변경
		public int ReadPos
		{ 
			get { return m_n32ReadPos; } 
			// No range check is made, so any offset can be set, including one past WritePos.
			set 
			{ 
				m_n32ReadPos = value; 
			}
		}

		// 새로 쓰는 데이터 위치 변경
		public int WritePos
		{
			get { return m_n32WritePos;}
			set { m_n32WritePos = value;}
		}

		/// <summary>
		/// Returns the stream's backing array, which can be longer than the data; only the first
		/// WritePos bytes are meaningful. After Resize swaps in a new stream, an array or stream
		/// obtained earlier no longer sees later writes.
		/// </summary>
		public byte[] GetMemBuffer()
		{
			return m_msStream.GetBuffer();
		}

		public MemoryStream GetStream()
		{
			return m_msStream;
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
		/// Advances only if the result stays within the capacity, otherwise leaves the offset
		/// unchanged, which the caller can see in the returned value. Example: capacity 16, offset
		/// 12, add 8 gives 20 &gt; 16, so 12 is returned.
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
		/// Applies the same capacity rule as AddWritePos, so it is bounded by capacity rather than
		/// by WritePos.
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
		/// Replaces the stream with a new one holding a copy of the first WritePos bytes and
		/// returns the new size, or returns 0 and changes nothing when the size is not positive or
		/// does not exceed WritePos. Both offsets keep their values.
		/// </summary>
		public int Resize(int n32NewSize)
		{
			if (n32NewSize <= 0)
				return 0;
			if (m_n32WritePos >= n32NewSize)
				return 0;
            
			MemoryStream msStreamCopy = m_msStream;

			m_msStream = new MemoryStream(n32NewSize);
			m_n32BufferSize = n32NewSize;
			
			m_msStream.Seek(0, System.IO.SeekOrigin.Begin);
			m_msStream.Write(msStreamCopy.GetBuffer(), 0, m_n32WritePos);

			return n32NewSize;
		}

		/// <summary>
		/// Overwrites bytes at an absolute position without moving WritePos, e.g. to patch a value
		/// written earlier; fails only when the range would pass the capacity.
		/// </summary>
		public bool ReWrite(int n32Pos, byte[] arrbData, int n32Size)
		{
			if (n32Size + n32Pos > m_n32BufferSize)
				return false;

			m_msStream.Seek(n32Pos, System.IO.SeekOrigin.Begin);
			m_msStream.Write(arrbData, 0, n32Size);

			return true;
			
		}
		#endregion

		#region 데이터 입력,출력 부분
		
		#region 입력
		/// <summary>
		/// Every Add overload ends here; the explicit Seek is needed because reads and ReWrite also
		/// move the stream's Position.
		/// </summary>
		private void AddData(byte[] arrByteStream, int n32Size)
		{
			// 스트림 사이즈 조정을 해준다.
			if (m_n32BufferSize < m_n32WritePos + n32Size)
			{    
				// Example of growth: capacity 16, WritePos 14, adding 4 bytes gives 18 > 16, so
				// the new capacity is 16 + (16 + 4) = 36.
				int n32DoubleSize = m_n32BufferSize + n32Size;
				Resize(m_n32BufferSize + n32DoubleSize);
			}

			// 쓰는 부분만큼 이동 시키고...
			m_msStream.Seek(m_n32WritePos, System.IO.SeekOrigin.Begin);

			// 기록한다... (입력)
			m_msStream.Write(arrByteStream, 0, n32Size);

			// 기록한 크기만큼 포지션을 추가 시킨다.
			m_n32WritePos += n32Size;

		}

		////////////////////////////////////////////////////
		// Content : Bit가 아닌 Byte로 인식합니다.
		////////////////////////////////////////////////////
		public void Add(bool blValue)
		{
			// BitConverter produces a single byte for a bool, 1 or 0.
			int n32Size = sizeof(bool);
			byte[] arrbToStream = BitConverter.GetBytes(blValue);

			AddData(arrbToStream, n32Size);
		}
		
		public void Add(byte bValue)
		{
			int n32Size = sizeof(byte);
			// Converts to a two-byte short and writes only the first byte of the result; on a
			// little-endian machine that byte is the value itself.
			byte[] arrbToStream = BitConverter.GetBytes((short)bValue);

			AddData(arrbToStream, n32Size);
		}

		public void Add(char nchValue)
		{
			// A char is written as its two UTF-16 bytes, matching the 2 that GetChar advances by.
			int n32Size = 2;
			byte[] arrbToStream = BitConverter.GetBytes(nchValue);

			AddData(arrbToStream, n32Size);
		}

		public void Add(ushort n16Value)
		{
			int n32Size = sizeof(ushort);
			byte[] arrbToStream = BitConverter.GetBytes(n16Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(short n16Value)
		{
			int n32Size = sizeof(short);
			byte[] arrbToStream = BitConverter.GetBytes(n16Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(uint un32Value)
		{
			int n32Size = sizeof(uint);
			byte[] arrbToStream = BitConverter.GetBytes(un32Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(int n32Value)
		{
			int n32Size = sizeof(int);
			byte[] arrbToStream = BitConverter.GetBytes(n32Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(ulong n64Value)
		{
			int n32Size = sizeof(ulong);
			byte[] arrbToStream = BitConverter.GetBytes(n64Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(long n64Value)
		{
			int n32Size = sizeof(long);
			byte[] arrbToStream = BitConverter.GetBytes(n64Value);

			AddData(arrbToStream, n32Size);
		}

		public void Add(float fValue)
		{
			int n32Size = sizeof(float);
			byte[] arrbToStream = BitConverter.GetBytes(fValue);

			AddData(arrbToStream, n32Size);
		}

		public void Add(double dValue)
		{
			int n32Size = sizeof(double);
			byte[] arrbToStream = BitConverter.GetBytes(dValue);

			AddData(arrbToStream, n32Size);
		}

		/////////////////////////////////////////////////////////////////
		// Content : 배열 형 입력 처리
		// Part Name : FrameWork_MemBuffer
		/////////////////////////////////////////////////////////////////
		public  void Add(byte [] arrbData, int n32Offset, int n32Size)
		{
			// Each byte goes through Add(byte) and so through AddData, which can grow the stream
			// partway through the copy; arrbData must hold at least n32Offset + n32Size bytes.
			for (int n32Count = 0; n32Count < n32Size; n32Count++)
			{
				Add(arrbData[n32Count + n32Offset]);
			}
		}

		#endregion

		#region 출력
		public bool GetBoolean()
		{
			// Decodes straight from the backing array at ReadPos without comparing against
			// WritePos.
			bool blRet = BitConverter.ToBoolean(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(bool);

			return blRet;
		}

		public byte GetByte()
		{
			byte bRet;

			// Unlike the other getters this one reads through the stream, so it must seek first;
			// ReadByte returns -1 past the stream's end, and Convert.ToByte then throws.
			m_msStream.Seek(m_n32ReadPos, System.IO.SeekOrigin.Begin);
			bRet = Convert.ToByte(m_msStream.ReadByte());
			m_n32ReadPos += sizeof(byte);

			return bRet;
		}

		public char GetChar()
		{
			char nchRet = BitConverter.ToChar(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += 2;		// unicode
			
			return nchRet;
		}

		public ushort GetUInt16()
		{
			UInt16 un16Ret = BitConverter.ToUInt16(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(ushort);

			return un16Ret;
		}

		public short GetInt16()
		{
			short n16Ret = BitConverter.ToInt16(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(short);

			return n16Ret;
		}

		public uint GetUInt32()
		{
			uint un32Ret = BitConverter.ToUInt32(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(uint);

			return un32Ret;
		}

		public int GetInt32()
		{
			int n32Ret = BitConverter.ToInt32(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(int);

			return n32Ret;
		}

		public ulong GetUInt64()
		{
			ulong un64Ret = BitConverter.ToUInt64(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(ulong);

			return un64Ret;
		}

		public long GetInt64()
		{
			long n64Ret = BitConverter.ToInt64(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(long);

			return n64Ret;
		}

		public float GetFloat()
		{
			float fRet = BitConverter.ToSingle(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(float);

			return fRet;
		}

		public double GetDouble()
		{
			double dRet = BitConverter.ToDouble(m_msStream.GetBuffer(), m_n32ReadPos);
			m_n32ReadPos += sizeof(double);

			return dRet;
		}

		/////////////////////////////////////////////////////////////////
		// Content : 배열 형 리드 처리
		// Part Name : FrameWork
		/////////////////////////////////////////////////////////////////
		public bool GetBytesArray(byte[] arrBData, int n32GetSize)
		{
			// Fails before reading anything when fewer than n32GetSize written bytes remain,
			// leaving ReadPos unchanged.
			if (m_n32ReadPos + n32GetSize > m_n32WritePos)
				return false;
			m_msStream.Seek(m_n32ReadPos, SeekOrigin.Begin);
			m_msStream.Read(arrBData, 0, n32GetSize);
			m_n32ReadPos += n32GetSize;

			return true;
		}

		public bool GetCharArray(char[] arrch, int n32CharArrayLen)
		{
			// Checks the whole two-bytes-per-char range up front so a failed call consumes
			// nothing; arrch must hold at least n32CharArrayLen elements.
			if (m_n32ReadPos + n32CharArrayLen * 2 > m_n32WritePos)
				return false;
			for (int n32Count = 0; n32Count < n32CharArrayLen; n32Count++)
			{
				arrch[n32Count] = GetChar();
			}
			return true;
		}
		#endregion

		#region 코드와 코드사이의 변경
		/// <summary>
		/// Writes a uint prefix of byte count plus one, then the converted bytes, then one zero
		/// byte. Example: "AB" from ASCII to ASCII writes prefix 3, bytes 0x41 0x42, then 0, seven
		/// bytes in all. Returns -1 and writes nothing for a null string or an encoding other than
		/// Unicode, UTF8 or ASCII.
		/// </summary>
		public int Add(string pszStr, Encoding eFrom, Encoding eTo)
		{
			if (pszStr == null)
			{
				return -1;
			}

			byte[] pbStr = null;

			// Encodings are compared with ==, which for Encoding is reference equality, so only
			// the shared instances from the Encoding properties match.
			if (Encoding.Unicode == eFrom)
			{
				pbStr = Encoding.Unicode.GetBytes(pszStr);
			}
			else if (Encoding.UTF8 == eFrom)
			{
				pbStr = Encoding.UTF8.GetBytes(pszStr);
			}
			else if (Encoding.ASCII == eFrom)
			{
				pbStr = Encoding.ASCII.GetBytes(pszStr);
			}
			if (pbStr == null)
			{
				return -1;
			}

			byte[] pbConvert = null;
			if (eTo == eFrom)
			{
				pbConvert = pbStr;
			}
			else if (Encoding.Unicode == eFrom)
			{
				if (Encoding.UTF8 == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, pbStr);
				}
				else if (Encoding.ASCII == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, pbStr);
				}
			}
			else if (Encoding.UTF8 == eFrom)
			{
				if (Encoding.Unicode == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, pbStr);
				}
				else if (Encoding.ASCII == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.UTF8, Encoding.ASCII, pbStr);
				}
			}
			else if (Encoding.ASCII == eFrom)
			{
				if (Encoding.Unicode == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.ASCII, Encoding.Unicode, pbStr);
				}
				else if (Encoding.UTF8 == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.ASCII, Encoding.UTF8, pbStr);
				}
			}
			if (pbConvert == null)
			{
				return -1;
			}

			uint un32ByteLen = (uint)(pbConvert.Length);
			Add(un32ByteLen + 1);
			Add(pbConvert, 0, (int)un32ByteLen);
			Add((byte)0);

			return 0;
		}

		/// <summary>
		/// Writes a fixed-width field of exactly n32ByteLen bytes: the converted bytes cut to that
		/// width, then zero padding. Example: "ABC" from UTF8 to UTF8 with width 8 writes 3 bytes
		/// and 5 zeros, and a null string writes 8 zeros. Only Unicode and UTF8 are accepted as the
		/// source here.
		/// </summary>
		public int Add(string pszStr, int n32ByteLen, Encoding eFrom, Encoding eTo)
		{
			byte[] pbStr = null;
			byte[] pbConvert = null;
			if (pszStr != null)
			{
				if (Encoding.Unicode == eFrom)
				{
					pbStr = Encoding.Unicode.GetBytes(pszStr);
				}
				else if (Encoding.UTF8 == eFrom)
				{
					pbStr = Encoding.UTF8.GetBytes(pszStr);
				}
				if (pbStr == null)
				{
					return -1;
				}

				if (eTo == eFrom)
				{
					pbConvert = pbStr;
				}
				else if (Encoding.Unicode == eFrom)
				{
					if (Encoding.UTF8 == eTo)
					{
						pbConvert = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, pbStr);
					}
				}
				else if (Encoding.UTF8 == eFrom && Encoding.Unicode == eTo)
				{
					pbConvert = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, pbStr);
				}
				if (pbConvert == null)
				{
					return -1;
				}
			}

			int n32CopyEndIndex = 0;
			if (pbConvert != null)
			{
				n32CopyEndIndex = pbConvert.Length;
				if (n32CopyEndIndex > n32ByteLen)
				{
					n32CopyEndIndex = n32ByteLen;
				}
				AddData(pbConvert, n32CopyEndIndex);
			}

			// Padding starts where the copy ended, so nothing is added when the string filled or
			// exceeded the width.
			for (int n32Count = n32CopyEndIndex; n32Count < n32ByteLen; n32Count++)
			{
				Add((byte)0);
			}

			return 0;
		}

		/// <summary>
		/// Reads exactly un32ByteLen bytes, converts them from eFrom to eTo and decodes with eTo.
		/// Returns null with ReadPos unchanged when too few bytes were written, or null after
		/// consuming the bytes when the encoding pair is unsupported. Any length prefix must be
		/// read separately first, e.g. with GetUInt32.
		/// </summary>
		public string GetString(uint un32ByteLen, Encoding eFrom, Encoding eTo)
		{
			byte[] pbSrc = new byte[un32ByteLen];
			byte[] pbStr = null;

			if (false == GetBytesArray(pbSrc, (int)un32ByteLen))
			{
				return null;
			}

			if (Encoding.Unicode == eTo)
			{
				if (Encoding.UTF8 == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, pbSrc);
				}
				else if (Encoding.ASCII == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.ASCII, Encoding.Unicode, pbSrc);
				}
				else if (Encoding.Unicode == eFrom)
				{
					pbStr = pbSrc;
				}
			}
			else if (Encoding.UTF8 == eTo)
			{
				if (Encoding.Unicode == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, pbSrc);
				}
				else if (Encoding.ASCII == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.ASCII, Encoding.UTF8, pbSrc);
				}
				else if (Encoding.UTF8 == eFrom)
				{
					pbStr = pbSrc;
				}
			}
			else if (Encoding.ASCII == eTo)
			{
				if (Encoding.Unicode == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, pbSrc);
				}
				else if (Encoding.UTF8 == eFrom)
				{
					pbStr = Encoding.Convert(Encoding.UTF8, Encoding.ASCII, pbSrc);
				}
				else if (Encoding.ASCII == eFrom)
				{
					pbStr = pbSrc;
				}
			}

			if (pbStr != null)
			{
				return eTo.GetString(pbStr);
			}

			return null;
		}

		#endregion
		#endregion
	}

}
