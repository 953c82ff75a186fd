/*
 * Holds a start and end time and reports the span between them.
 */
using UnityEngine;
namespace Common.Present
{
    public class TimeAxis
    {
        public float start;                                                   //开始时间
        public float end;                                                   //结束时间
        public TimeAxis(float start, float end)
        {
            this.start = start;
            this.end = end;
        }
        /// <summary>
        /// Returns end minus start, so it goes negative when end comes first: start 3, end 1 gives
        /// -2.
        /// </summary>
        public float Interval()
        {
            return end - start;
        }
    }
}
