using System;

namespace Common.Logic
{
    /// <summary>
    /// Client clock in whole seconds since 1970-01-01: UTC seconds (Unix time), and the same count
    /// taken on the local wall clock.
    /// </summary>
    public static class CTools
    {
        public static long GetClientUTCSec()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public static long GetClientLocalSec()
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
