/*
 * Wraps a System.DateTime in a mutable object: constructors fix the value from date parts or the
 * current time, the Add methods and ToLocalTimeZoneTime replace it in place, and the getters,
 * ToString and GetTimestamp read it.
 */
using System;

namespace Framework
{
    public class CDateTime
    {
        /// <summary>
        /// Replaced on each change, since DateTime methods return new values rather than altering
        /// the held one.
        /// </summary>
        private DateTime m_sDateTime;

        /// <summary>
        /// Invalid parts such as month 13 or 30 February make the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CDateTime(int nYear,int nMonth,int nDay)
        {
            m_sDateTime = new DateTime(nYear, nMonth, nDay);
        }

        public CDateTime(int nYear, int nMonth, int nDay, int nHour)
        {
            // Minute and second are fixed at zero, so (2020, 5, 1, 14) gives 14:00:00.
            m_sDateTime = new DateTime(nYear, nMonth, nDay, nHour,0,0);
        }

        public CDateTime(int nYear, int nMonth, int nDay, int nHour,int Minute, int Second)
        {
            m_sDateTime = new DateTime(nYear, nMonth, nDay, nHour, Minute, Second);
        }

        

        public int Year { get { return m_sDateTime.Year; } }

        public int Month { get { return m_sDateTime.Month; } }

        public int Day { get { return m_sDateTime.Day; } }

        public int Hour { get { return m_sDateTime.Hour; } }

        public int Minute { get { return m_sDateTime.Minute; } }

        public int Second { get { return m_sDateTime.Second; } }

        public int DayOfYear { get { return m_sDateTime.DayOfYear; } }

        public int GetTimestamp()
        {
            // The epoch is converted by the current time zone, so subtracting it from the held
            // value counts seconds in local terms.
            var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区

            // The cast truncates fractional seconds, so 90.9 seconds after the epoch returns 90.
            return (int)(m_sDateTime - startTime).TotalSeconds;
        }

        public CDateTime()
        {
            m_sDateTime = System.DateTime.Now;
        }

        public void AddSeconds(int nSec)
        {
            m_sDateTime = m_sDateTime.AddSeconds(nSec);
        }

        public void AddDays(int nDay)
        {
            m_sDateTime = m_sDateTime.AddDays(nDay);
        }

        public string ToString(string pszFormat)
        {
           return m_sDateTime.ToString(pszFormat);
        }

        public void ToLocalTimeZoneTime()
        {
            m_sDateTime = TimeZone.CurrentTimeZone.ToLocalTime(m_sDateTime);
        }

    }
}
