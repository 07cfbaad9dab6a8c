using System;
using System.Configuration;

namespace Common
{
    /// <summary>
    /// 读取 app.config 中 appSettings 的配置
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 数据访问层程序集名称（appSettings 中的 path，如 DAL.MySql）
        /// </summary>
        public static string path = ConfigurationManager.AppSettings["path"];

        /// <summary>
        /// 得到 appSettings 中的整数配置，没有或不是数字时为 0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result = 0;
            int.TryParse(ConfigurationManager.AppSettings[key], out result);
            return result;
        }
    }
}
