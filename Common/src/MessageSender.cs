/*
 * Sends a text message by posting the phone numbers and the content as a form to the gateway URL
 * from app settings, then turns the gateway's reply into an error string.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;

namespace Common
{
    /// <summary>
    /// 短信发送：以 UTF-8 表单 POST（phones、content）到短信网关 SmsGatewayUrl，网关返回 OK 或 0 表示成功
    /// </summary>
    public class MessageSender
    {
        /// <summary>
        /// 发送短信，phones 为一个号码或用 | 分隔的多个号码；成功返回空字符串，失败返回错误信息
        /// </summary>
        public string Send(string phones, string content)
        {
            // Every exception, such as a missing URL or a network failure, is caught and its
            // message returned, so callers only need to test for the empty string.
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection();
                    form.Add("phones", phones);
                    form.Add("content", content);
                    client.Encoding = Encoding.UTF8;
                    byte[] response = client.UploadValues(ConfigurationManager.AppSettings["SmsGatewayUrl"], "POST", form);
                    // The reply is trimmed before comparing, so "OK" followed by a newline still
                    // counts as success.
                    string result = Encoding.UTF8.GetString(response).Trim();
                    if (result == "OK" || result == "0")
                        return "";
                    // An empty reply is mapped to a fixed message, so a failure is never reported
                    // as the empty string.
                    return result.Length > 0 ? result : "短信网关没有返回结果！";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
