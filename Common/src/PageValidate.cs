using System;

namespace Common
{
    /// <summary>
    /// 页面数据校验
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// 截取字符串前 length 个字符
        /// </summary>
        public static string GetSubString(string str, int length)
        {
            if (str == null)
                return "";
            return str.Length > length ? str.Substring(0, length) : str;
        }
    }
}
