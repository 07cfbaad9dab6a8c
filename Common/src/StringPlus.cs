/*
 * Small null-tolerant string checks: length, digits-only int and ASCII letters only.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// 字符串操作
    /// </summary>
    public class StringPlus
    {
        /// <summary>
        /// 得到字符串的长度（字符数，null 为 0）
        /// </summary>
        public static int GetStrLength(string str)
        {
            return str == null ? 0 : str.Length;
        }

        /// <summary>
        /// 是否为非负整数（只含数字且在 int 范围内）
        /// </summary>
        public static bool isNumberic(string str)
        {
            int result;
            // NumberStyles.None rejects signs, spaces and separators, and TryParse fails past
            // int.MaxValue, so "2147483648", "-1", " 5", null and "" are all false.
            return int.TryParse(str, NumberStyles.None, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 是否只含英文字母
        /// </summary>
        public static bool isCode(string str)
        {
            // The + needs at least one letter, so the empty string is false.
            return str != null && Regex.IsMatch(str, "^[A-Za-z]+$");
        }
    }
}
