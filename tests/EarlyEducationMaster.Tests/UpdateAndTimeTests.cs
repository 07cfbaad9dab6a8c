/*
 * Runs copies of the built program as separate Mono processes against a local HTTP server process
 * that serves a version file and an update zip, then checks the copy's folder and the server's
 * request log. CopyProgram points each copy's UpdateUrl at that server and its DeleteList at a
 * marker file. Publish starts the server, and the polling WaitFor decides when to judge. The time
 * test instead calls Splash.Login in-process, once with an HttpListener answering a fixed time and
 * once with it closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using EarlyEducationMaster.Com.Main;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>The outside services the login uses: the update server (through the stand-in) and the time service.</summary>
    public class UpdateAndTimeTests
    {
        /// <summary>
        /// Five levels up from the test output folder; both the program's and the server's build
        /// paths are joined to it.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        /// <summary>
        /// Shared by the server's listen prefix and the UpdateUrl given to each copy. Test
        /// parallelization is disabled for the assembly, so two tests never claim the port at once.
        /// </summary>
        private const int Port = 8791;

        /// <summary>A copy of the built program whose settings point its update check at the given address.</summary>
        private static string CopyProgram(string updateUrl)
        {
            string from = Path.Combine(Root, "EarlyEducationMaster/bin/Debug/net48");
            string to = Path.Combine(Path.GetTempPath(), "eem-update-" + Guid.NewGuid().ToString("N"));
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Taking the substring past from's length and its separator keeps each file's
                // relative path, so subfolders are recreated in the temp copy.
                string target = Path.Combine(to, f.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(f, target);
            }
            string config = Path.Combine(to, "EarlyEducationMaster.exe.config");
            XDocument doc = XDocument.Load(config);
            // Only the UpdateUrl and DeleteList settings change. The old.txt written below is the
            // marker that the first test expects an update to remove.
            foreach (XElement add in doc.Descendants("add").Where(a => (string)a.Attribute("key") == "UpdateUrl" || (string)a.Attribute("key") == "DeleteList"))
            {
                add.SetAttributeValue("value", (string)add.Attribute("key") == "UpdateUrl" ? updateUrl : "old.txt");
            }
            doc.Save(config);
            File.WriteAllText(Path.Combine(to, "old.txt"), "old");
            return to;
        }

        private static Process Mono(string exe, string args, string dir)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            // MONO_IOMAP=all lets Mono resolve paths regardless of case and separator style.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>The stand-in update server serving the given version and a zip holding added.txt.</summary>
        private static Process Publish(string version, StringBuilder requests)
        {
            string served = Path.Combine(Path.GetTempPath(), "eem-served-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(served);
            // The Version= and Download= lines follow the key=value format that GetVersons parses,
            // and the download points back at this same server.
            File.WriteAllText(Path.Combine(served, "version.txt"), "Version=" + version + "\nDownload=http://127.0.0.1:" + Port + "/files/update.zip\n");
            using (ZipArchive zip = ZipFile.Open(Path.Combine(served, "update.zip"), ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("added.txt").Open()))
            {
                w.Write("new");
            }
            Process stub = Mono(Path.Combine(Root, "stubs/StubServer/bin/Debug/net48/StubServer.exe"), "\"" + served + "\" http://127.0.0.1:" + Port + "/", served);
            // Output lines arrive on another thread, so appends and reads of requests are guarded
            // by the same lock.
            stub.OutputDataReceived += (s, e) => { lock (requests) requests.AppendLine(e.Data); };
            stub.BeginOutputReadLine();
            // A fixed pause gives the server time to start listening; there is no readiness check.
            Thread.Sleep(1500);
            return stub;
        }

        private static bool WaitFor(Func<bool> done, int seconds)
        {
            // Polls every 250 ms, so 60 seconds allows up to 240 checks. The final done() decides
            // the result.
            for (int i = 0; i < seconds * 4 && !done(); i++) Thread.Sleep(250);
            return done();
        }

        private static void Stop(Process p)
        {
            // Kill throws InvalidOperationException if the process ended between the check and the
            // call; that case counts as stopped.
            try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
        }

        [Fact]
        public void NewerVersionIsDownloadedAndUnpackedIntoTheProgramFolder()
        {
            var requests = new StringBuilder();
            Process stub = Publish("9.0.0", requests);
            string app = CopyProgram("http://127.0.0.1:" + Port + "/files/version.txt");
            Process program = Mono(Path.Combine(app, "EarlyEducationMaster.exe"), "", app);
            try
            {
                // A version of 9.0.0 is expected to be newer than the copy's, so added.txt from
                // the zip must appear. On timeout, the server's request log becomes the failure
                // message.
                Assert.True(WaitFor(() => File.Exists(Path.Combine(app, "added.txt")), 60), requests.ToString());
                Assert.False(File.Exists(Path.Combine(app, "old.txt")));
            }
            finally
            {
                Stop(program);
                Stop(stub);
            }
        }

        [Fact]
        public void SameVersionOrNoServerLeavesTheProgramAsItIsAndTheLoginOpen()
        {
            var requests = new StringBuilder();
            Process stub = Publish("1.0.0", requests);
            string same = CopyProgram("http://127.0.0.1:" + Port + "/files/version.txt");
            // Nothing is started on port 9, so this copy's check is expected to fail and write
            // ErrLog.txt instead of downloading.
            string down = CopyProgram("http://127.0.0.1:9/files/version.txt");
            Process p1 = Mono(Path.Combine(same, "EarlyEducationMaster.exe"), "", same);
            Process p2 = Mono(Path.Combine(down, "EarlyEducationMaster.exe"), "", down);
            try
            {
                // Seeing the version request first proves the check ran, so the later absence of
                // an update.zip request, and the still-running processes, are meaningful.
                Assert.True(WaitFor(() => { lock (requests) return requests.ToString().Contains("/files/version.txt"); }, 30));
                Assert.True(WaitFor(() => File.Exists(Path.Combine(down, "ErrLog/ErrLog.txt")), 30));
                Thread.Sleep(2000);
                Assert.DoesNotContain("update.zip", requests.ToString());
                Assert.True(File.Exists(Path.Combine(same, "old.txt")));
                Assert.False(p1.HasExited);
                Assert.False(p2.HasExited);
            }
            finally
            {
                Stop(p1);
                Stop(p2);
                Stop(stub);
            }
        }

        [Fact]
        public void LoginTakesTheServiceTimeAndFallsBackToTheLocalClock()
        {
            // The served time is five minutes behind the local clock, so it and the local fallback
            // fall in separate ranges of the -5 to 30 second assertions.
            DateTime served = DateTime.Now.AddMinutes(-5);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8765/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(served.ToString("yyyy-MM-dd HH:mm:ss"));
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            Splash.UserName = Session.UserName;
            Splash.PassWord = Session.Password;
            Splash.OrganCodeID = Session.OrganCode;
            try
            {
                Ui.Sta(() => Assert.True(Splash.Login()));
                Assert.InRange((TimerClass.SystemTimer.serverDateTimer - served).TotalSeconds, -5, 30);
            }
            finally
            {
                // Closing the listener makes GetContext throw, ending the responder thread through
                // its catch. The second login then finds no service, and its time must be near the
                // local clock.
                listener.Close();
            }
            Ui.Sta(() => Assert.True(Splash.Login()));
            Assert.InRange((TimerClass.SystemTimer.serverDateTimer - DateTime.Now).TotalSeconds, -5, 30);
        }
    }
}
