// Stand-in for the mail server that Common.MailSender sends to (app settings SmtpHost = 127.0.0.1, SmtpPort = 2525).
// A TcpListener speaking enough SMTP (EHLO/HELO, MAIL, RCPT, DATA, RSET, NOOP, QUIT) to take each mail; every mail is
// appended to <records>/mail.log as a block: "From:", "To:" (recipients '|'-joined), "Subject:" and the body (both
// decoded from base64 / quoted-printable / encoded words), then a line "----". Nothing is passed on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StubServer
{
    internal static class SmtpSink
    {
        /// <summary>Listens on 127.0.0.1:port on a background thread, one thread a connection.</summary>
        public static void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                // Another StubServer (e.g. a test's own one on another HTTP prefix) already takes the mail.
                Console.WriteLine("SMTP sink not started on 127.0.0.1:" + port + ": " + ex.Message);
                return;
            }
            Console.WriteLine("SMTP sink on 127.0.0.1:" + port);
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 127.0.0.1 stand-in SMTP ready");
                string from = "";
                List<string> to = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    // EHLO and HELO get a bare 250 line with no extension lines. So this sink
                    // offers none of STARTTLS, AUTH, SIZE or the other extensions a client could
                    // negotiate.
                    if (verb == "EHLO" || verb == "HELO") writer.WriteLine("250 127.0.0.1");
                    else if (verb == "MAIL") { from = Address(line); to.Clear(); writer.WriteLine("250 OK"); }
                    else if (verb == "RCPT") { to.Add(Address(line)); writer.WriteLine("250 OK"); }
                    else if (verb == "DATA")
                    {
                        // DATA is taken even before MAIL or RCPT, where an SMTP server answers 503
                        // for a bad sequence of commands. Such a mail is recorded with an empty
                        // From and To.
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\n");
                        }
                        Record(from, to, data.ToString());
                        writer.WriteLine("250 OK queued");
                    }
                    else if (verb == "QUIT") { writer.WriteLine("221 Bye"); break; }
                    else if (verb == "RSET") { from = ""; to.Clear(); writer.WriteLine("250 OK"); }
                    else if (verb == "NOOP") writer.WriteLine("250 OK");
                    else writer.WriteLine("502 Command not implemented");
                }
            }
        }

        private static string Address(string line)
        {
            Match m = Regex.Match(line, "<([^>]*)>");
            return m.Success ? m.Groups[1].Value : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        /// <summary>Splits the headers from the body, decodes the subject and the body, appends the block.</summary>
        private static void Record(string from, List<string> to, string data)
        {
            int split = data.IndexOf("\n\n");
            string head = split < 0 ? data : data.Substring(0, split);
            string body = split < 0 ? "" : data.Substring(split + 2);
            head = Regex.Replace(head, "\n[ \t]+", " ");
            Match subject = Regex.Match(head, "^Subject: *(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match encoding = Regex.Match(head, "^Content-Transfer-Encoding: *(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            string transfer = encoding.Success ? encoding.Groups[1].Value.Trim().ToLowerInvariant() : "";
            if (transfer == "base64") body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
            else if (transfer == "quoted-printable") body = QuotedPrintable(body, false);
            StringBuilder block = new StringBuilder();
            block.Append("From: ").Append(from).Append("\n");
            block.Append("To: ").Append(string.Join("|", to)).Append("\n");
            block.Append("Subject: ").Append(subject.Success ? Words(subject.Groups[1].Value.Trim()) : "").Append("\n");
            block.Append(body.TrimEnd('\n')).Append("\n----\n");
            lock (typeof(SmtpSink))
            {
                File.AppendAllText(Path.Combine(SmsGateway.RecordFolder, "mail.log"), block.ToString(), new UTF8Encoding(false));
            }
            Console.WriteLine("mail to " + string.Join("|", to));
        }

        /// <summary>Decodes RFC 2047 encoded words (=?charset?B|Q?text?=).</summary>
        private static string Words(string value)
        {
            value = Regex.Replace(value, "\\?=\\s+=\\?", "?==?");
            return Regex.Replace(value, "=\\?([^?]+)\\?([bBqQ])\\?([^?]*)\\?=", m =>
            {
                Encoding enc = Encoding.GetEncoding(m.Groups[1].Value);
                return m.Groups[2].Value.ToUpperInvariant() == "B"
                    ? enc.GetString(Convert.FromBase64String(m.Groups[3].Value))
                    : QuotedPrintable(m.Groups[3].Value, true);
            });
        }

        private static string QuotedPrintable(string text, bool underscoreSpace)
        {
            text = text.Replace("=\n", "");
            if (underscoreSpace) text = text.Replace('_', ' ');
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '=' && i + 2 < text.Length && Uri.IsHexDigit(text[i + 1]) && Uri.IsHexDigit(text[i + 2]))
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    bytes.AddRange(Encoding.UTF8.GetBytes(text[i].ToString()));
                }
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
