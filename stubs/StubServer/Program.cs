// Local stand-in for the outside HTTP servers of EarlyEducationMaster (this machine only, nothing leaves it).
// Stands in for:
//   - the template download host of Tools/DataExcelForm (app setting "TemplateUrl"): GET /files/<name>
//     returns the file <name> from the folder given on the command line (stubs/files: DataMould.rar).
// Later stand-ins (SMS gateway, time service, update server) add a line to Routes: path prefix -> handler.
// Usage: mono StubServer.exe <files folder> [prefix, default http://127.0.0.1:8765/]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace StubServer
{
    internal static class Program
    {
        /// <summary>Folder served under /files/.</summary>
        private static string filesFolder;

        /// <summary>Path prefix -> handler; the longest matching prefix answers.</summary>
        private static readonly Dictionary<string, Action<HttpListenerContext>> Routes = new Dictionary<string, Action<HttpListenerContext>>
        {
            { "/files/", ServeFile },
        };

        private static void Main(string[] args)
        {
            filesFolder = Path.GetFullPath(args.Length > 0 ? args[0] : "files");
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8765/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("StubServer on " + prefix + ", files from " + filesFolder);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Reply(ctx, 500, Encoding.UTF8.GetBytes(ex.Message), "text/plain");
                }
            }
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine(ctx.Request.HttpMethod + " " + path);
            string best = null;
            foreach (string key in Routes.Keys)
            {
                if (path.StartsWith(key, StringComparison.OrdinalIgnoreCase) && (best == null || key.Length > best.Length))
                {
                    best = key;
                }
            }
            if (best == null)
            {
                Reply(ctx, 404, Encoding.UTF8.GetBytes("not found"), "text/plain");
                return;
            }
            Routes[best](ctx);
        }

        /// <summary>GET /files/&lt;name&gt;: the named file of the files folder (no sub-folders).</summary>
        private static void ServeFile(HttpListenerContext ctx)
        {
            string name = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath.Substring("/files/".Length));
            string file = Path.Combine(filesFolder, Path.GetFileName(name));
            if (ctx.Request.HttpMethod != "GET" || name.Length == 0 || !File.Exists(file))
            {
                Reply(ctx, 404, Encoding.UTF8.GetBytes("not found"), "text/plain");
                return;
            }
            Reply(ctx, 200, File.ReadAllBytes(file), "application/octet-stream");
        }

        /// <summary>Writes a whole answer and closes it.</summary>
        public static void Reply(HttpListenerContext ctx, int status, byte[] body, string contentType)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
