using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EarlyEducationMaster.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: runs a step on an STA thread, answers each message box
    /// that the step shows (recording its text), and reaches a form's private controls and handlers.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the body on an STA thread (as the program's UI thread) and rethrows its failure. WorkerHelper's work
        /// and BackgroundWorker's callbacks are posted to this thread: Mono's WinForms context would post them to the
        /// first UI thread of the process, which an earlier step has ended.
        /// </summary>
        public static void Sta(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                posted = 0;
                callbackFailed = false;
                try { SynchronizationContext.SetSynchronizationContext(new ThisThreadContext()); body(); } catch (Exception ex) { error = ex; }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI step hung");
            if (error != null) throw new Exception("UI step failed", error);
        }

        /// <summary>Callbacks (WorkerHelper's work, BackgroundWorker's) posted and not yet run; whether one of them failed (Mono drops the exception).</summary>
        private static int posted;
        private static bool callbackFailed;

        private class ThisThreadContext : SynchronizationContext
        {
            private readonly Control control = new Control();
            public ThisThreadContext() { control.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state)
            {
                Interlocked.Increment(ref posted);
                control.BeginInvoke(new Action(() =>
                {
                    try { d(state); }
                    catch (Exception) { callbackFailed = true; }
                    finally { Interlocked.Decrement(ref posted); }
                }));
            }
            public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>
        /// Runs the step; every modal window named in <paramref name="answer"/>'s keys (by type name, e.g. "MsgBox")
        /// that opens meanwhile is handed to the callback; a MsgBox with no callback is answered OK.
        /// Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Step(Action step, bool ok = true, Action<Form> onDialog = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MsgBox")
                    {
                        shown.Add(AllText(f));
                        f.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                    }
                    else if (onDialog != null)
                    {
                        onDialog(f);
                    }
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        public static string AllText(Control c)
        {
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(AllText));
        }

        /// <summary>A private field of a form (a designer control, a list, ...).</summary>
        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Calls a (private) method, e.g. a click handler with (sender, EventArgs).</summary>
        public static object Call(object form, string name, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(form, args); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                }
            }
            throw new MissingMethodException(form.GetType().Name, name);
        }

        /// <summary>Clicks a handler as the designer wires it: handler(sender, EventArgs.Empty).</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Pumps the UI loop until the condition holds (a form shown, a list filled, a loader done), failing after the deadline.</summary>
        public static void WaitFor(Func<bool> done, int ms = 15000)
        {
            WaitFor(done, ms, () => Pump(50));
        }

        /// <summary>Runs the step until the condition holds, failing after the deadline.</summary>
        private static void WaitFor(Func<bool> done, int ms, Action step)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) step();
            Assert.True(done(), "timed out");
        }

        /// <summary>The last shown form of this type, once one is shown.</summary>
        public static T Opened<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().Last(f => f.Visible);
        }

        /// <summary>
        /// Waits until the form's loaders are done: its loading picture (pbLoading) hidden again, or a loader's posted
        /// work and callback failed, which leaves it shown. The UI loop runs only while such work has been posted.
        /// </summary>
        public static void Loaded(Control form)
        {
            WaitFor(() => callbackFailed || form.Controls.Find("pbLoading", true).All(p => !p.Visible), 15000, () =>
            {
                if (posted > 0) Application.DoEvents();
                Thread.Sleep(10);
            });
            callbackFailed = false;
        }

        /// <summary>Lets queued UI work (WorkerHelper callbacks, Invoke) run for a while.</summary>
        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
