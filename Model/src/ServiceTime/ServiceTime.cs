/*
 * Downloads the server time as text from the URL in the ServiceTimeUrl app setting and parses it
 * into a DateTime.
 */
using System;
using System.Configuration;
using System.Net;

namespace Model.ServiceTime
{
    /// <summary>
    /// 服务器时间服务客户端
    /// </summary>
    public class ServiceTime
    {
        /// <summary>
        /// 取得服务器时间（服务不可达时抛出异常）
        /// </summary>
        public DateTime GetServiceTime()
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                // DateTime.Parse uses the current culture's formats. An unreachable host, or a
                // reply that is not a date, throws to the caller.
                return DateTime.Parse(client.DownloadString(ConfigurationManager.AppSettings["ServiceTimeUrl"]).Trim());
            }
        }
    }
}
