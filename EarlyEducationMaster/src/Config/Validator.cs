/*
 * Static checks for form input: required text, mobile numbers and email addresses. Each check
 * returns false for null.
 */
using System.Text.RegularExpressions;

namespace EarlyEducationMaster.Config
{
    /// <summary>
    /// 输入验证
    /// </summary>
    public static class Validator
    {
        /// <summary>
        /// 必填验证：非空且不全是空白
        /// </summary>
        public static bool checkRequired(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// 手机号码验证：1开头的11位数字
        /// </summary>
        public static bool checkMobilePhone(string value)
        {
            // Surrounding spaces are ignored, so " 12345678901 " passes while 10 or 12 digits
            // fail.
            return value != null && Regex.IsMatch(value.Trim(), @"^1\d{10}$");
        }

        /// <summary>
        /// 电子邮箱验证
        /// </summary>
        public static bool checkEmail(string value)
        {
            return value != null && Regex.IsMatch(value.Trim(), @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }
}
