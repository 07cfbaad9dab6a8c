/*
 * Counts the whole calendar months between two dates.
 */
using System;

namespace Common
{
    /// <summary>
    /// 时间计算
    /// </summary>
    public class TimeParser
    {
        /// <summary>
        /// 两个日期相差的整月数（如出生日期到今天的月龄）
        /// </summary>
        public static int GetMonthSpan(DateTime begin, DateTime end)
        {
            int months = (end.Year - begin.Year) * 12 + end.Month - begin.Month;
            // A month counts only once its day is reached: Jan 31 to Feb 28 gives 1 - 1 = 0, and
            // Jan 15 to Mar 15 gives 2.
            if (end.Day < begin.Day)
                months--;
            return months;
        }
    }
}
