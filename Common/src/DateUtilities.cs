/*
 * Computes month and current-week boundaries; the week functions take today's date from
 * SystemTimer.serverDateTimer.
 */
using System;
using TimerClass;

namespace Common
{
    /// <summary>
    /// 日期范围（月、本周；本周按服务器时间，周一为一周的开始）
    /// </summary>
    public class DateUtilities
    {
        /// <summary>
        /// 某月第一天 00:00:00
        /// </summary>
        public static DateTime GetStartOfMonth(int month, int year)
        {
            return new DateTime(year, month, 1);
        }

        /// <summary>
        /// 某月最后一天 23:59:59
        /// </summary>
        public static DateTime GetEndOfMonth(int month, int year)
        {
            // DaysInMonth accounts for leap years, so February ends on the 29th when it has one. A
            // month outside 1 to 12 throws.
            return new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
        }

        /// <summary>
        /// 本周一 00:00:00
        /// </summary>
        public static DateTime GetStartOfCurrentWeek()
        {
            DateTime today = SystemTimer.serverDateTimer.Date;
            // DayOfWeek runs from Sunday as 0 to Saturday as 6, so (d + 6) % 7 counts days since
            // Monday: Wednesday (3) gives 2 and Sunday (0) gives 6.
            return today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
        }

        /// <summary>
        /// 本周日 23:59:59
        /// </summary>
        public static DateTime GetEndOfCurrentWeek()
        {
            return GetStartOfCurrentWeek().AddDays(7).AddSeconds(-1);
        }
    }
}
