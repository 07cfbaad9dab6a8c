// Stand-in for the SMS gateway that Common.MessageSender posts to (app setting SmsGatewayUrl = http://127.0.0.1:8765/sms).
// POST /sms with UTF-8 form fields phones ('|'-joined) and content: each number must be 11 digits starting with 1,
// else the answer is an error text (as a gateway refuses a malformed number); a good message is appended to
// <records>/sms.log as "time<TAB>phones<TAB>content" (newlines in the content written as \n) and answered "OK".
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace StubServer
{
    internal static class SmsGateway
    {
        /// <summary>Folder of the record files: STUB_RECORDS, else &lt;temp&gt;/eem-stubs.</summary>
        public static string RecordFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("STUB_RECORDS");
                if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "eem-stubs");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static void Handle(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            string phones = form["phones"] ?? "";
            string content = form["content"] ?? "";
            string answer = "OK";
            if (ctx.Request.HttpMethod != "POST" || phones.Trim('|').Length == 0)
            {
                answer = "ERROR: no phones";
            }
            else
            {
                foreach (string phone in phones.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!Regex.IsMatch(phone, "^1[0-9]{10}$"))
                    {
                        answer = "ERROR: invalid number " + phone;
                        break;
                    }
                }
            }
            if (answer == "OK")
            {
                lock (typeof(SmsGateway))
                {
                    File.AppendAllText(Path.Combine(RecordFolder, "sms.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + phones + "\t" + content.Replace("\r", "").Replace("\n", "\\n") + "\n", new UTF8Encoding(false));
                }
            }
            Console.WriteLine("sms " + phones + ": " + answer);
            Program.Reply(ctx, 200, Encoding.UTF8.GetBytes(answer), "text/plain; charset=utf-8");
        }
    }
}
