/*
 * Plain data holder for one broadcast message: its text, time, start and end times, hall ID,
 * repeat interval and the time it last rolled. Each property reads and writes its backing field
 * with no checks, so the units and ranges of the times depend on whoever fills the object.
 */
using Common;

namespace Common.Logic
{
	public class CBroadcast
	{
		private uint m_un32ID;                       // ID
		private string m_pszBroadcast;               // 内容
		private uint m_un32Time;                     // 时间
		private uint m_un32StartTime;                // 开始时间
		private uint m_un32EndTime;                  // 结束时间
		private uint m_un32HallID;                   // 大厅ID
		private uint m_un32Interval;                 // 间隔
		private uint m_lastRollTime;                 // 上次滚动时间

		public uint ID
		{
			get { return m_un32ID; }
			set { m_un32ID = value; }
		}

		public string Broadcast
		{
			get { return m_pszBroadcast; }
			set { m_pszBroadcast = value; }
		}

		public uint Time
		{
			get { return m_un32Time; }
			set { m_un32Time = value; }
		}

		public uint Start
		{
			get { return m_un32StartTime; }
			set { m_un32StartTime = value; }
		}

		public uint End
		{
			get { return m_un32EndTime; }
			set { m_un32EndTime = value; }
		}

		public uint Interval
		{
			get { return m_un32Interval; }
			set { m_un32Interval = value; }
		}
		/// <summary>
		/// Only stored here; nothing in this class compares it with Interval, Start or End, so any
		/// timing decision belongs to the code that reads these values.
		/// </summary>
		public uint LastRollTime
		{
			get { return m_lastRollTime; }
			set { m_lastRollTime = value; }
		}
		public uint HallID
		{
			get { return m_un32HallID; }
			set { m_un32HallID = value; }
		}
	}
}
