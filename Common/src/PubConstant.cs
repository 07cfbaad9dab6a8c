/*
 * Exposes app settings as typed static properties, and each one reads the configuration again on
 * every access.
 */
using System;
using System.Configuration;

namespace Common
{
    /// <summary>
    /// 公共配置常量（来自 app.config 的 appSettings）
    /// </summary>
    public class PubConstant
    {
        /// <summary>
        /// 实体缓存的分钟数（ModelCache）
        /// </summary>
        public static int ModelCache
        {
            get { return ConfigHelper.GetConfigInt("ModelCache"); }
        }

        /// <summary>
        /// 是否显示系统用户（IsSystem，true/false）
        /// </summary>
        public static bool IsSystem
        {
            get
            {
                bool result = false;
                // A missing or unparsable value leaves result false, so only text that
                // bool.TryParse accepts as true, such as "true" or "True", switches it on.
                bool.TryParse(ConfigurationManager.AppSettings["IsSystem"], out result);
                return result;
            }
        }

        /// <summary>
        /// 头像文件夹（AvatarFolder，以路径分隔符结尾）
        /// </summary>
        public static string AvatarFolder
        {
            // Returns null when the key is absent from appSettings.
            get { return ConfigurationManager.AppSettings["AvatarFolder"]; }
        }
    }
}
