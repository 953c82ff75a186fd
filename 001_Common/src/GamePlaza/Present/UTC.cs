using System;

namespace GamePlaza.Present
{
    /// <summary>
    /// Server times are Unix seconds (uint); they are shown and picked as local dates.
    /// </summary>
    public static class UTC
    {
        public static DateTime ConvertIntDatetime(uint un32Time)
        {
            return DateTimeOffset.FromUnixTimeSeconds(un32Time).LocalDateTime;
        }

        /// <summary>
        /// A DateTime of unspecified kind (a picked date) counts as local time.
        /// </summary>
        public static uint ConvertDateTimeInt(DateTime time)
        {
            return (uint)new DateTimeOffset(time).ToUnixTimeSeconds();
        }
    }
}
