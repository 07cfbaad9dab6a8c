/*
 * Sends a plain UTF-8 mail over SMTP, taking the sender, host and port from app settings and the
 * recipients from a |-separated string.
 */
using System;
using System.Configuration;
using System.Net.Mail;
using System.Text;

namespace Common
{
    /// <summary>
    /// 邮件发送（SMTP：SmtpHost、SmtpPort，发件人 MailFrom）
    /// </summary>
    public class MailSender
    {
        /// <summary>
        /// 发送邮件，addresses 为用 | 分隔的收件地址；失败时抛出异常
        /// </summary>
        public void SendToEamil(string addresses, string title, string body)
        {
            using (MailMessage mail = new MailMessage())
            {
                mail.From = new MailAddress(ConfigurationManager.AppSettings["MailFrom"]);
                // Empty pieces, as in "a@x||b@y|", are dropped and each address is trimmed; a
                // malformed address makes To.Add throw FormatException before anything is sent.
                foreach (string address in addresses.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    mail.To.Add(address.Trim());
                }
                mail.Subject = title;
                mail.Body = body;
                mail.SubjectEncoding = Encoding.UTF8;
                mail.BodyEncoding = Encoding.UTF8;
                // Send throws on any delivery failure, and both the client and the message are
                // disposed either way.
                using (SmtpClient client = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"], ConfigHelper.GetConfigInt("SmtpPort")))
                {
                    client.Send(mail);
                }
            }
        }
    }
}
