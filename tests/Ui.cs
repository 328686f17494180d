using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MulSync.Tests
{
    /// <summary>
    /// Temporary source and destination folders, a data folder for the program's settings, and
    /// ways to reach a form's controls and wait for its background work.
    /// </summary>
    public class Ui : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "MulSyncTest" + Guid.NewGuid().ToString("N"));
        protected readonly string source;
        protected readonly string destination;

        public Ui()
        {
            source = Path.Combine(root, "src");
            destination = Path.Combine(root, "dst");
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(destination);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
        }

        public void Dispose()
        {
            if (dialogTimer != null)
                dialogTimer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(root, true);
        }

        protected string Write(string folder, string name, string text, DateTime time)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, time);
            return path;
        }

        /// <summary>A setting file as the program writes it, holding one setting.</summary>
        protected string WriteMul(string body = "")
        {
            string path = Path.Combine(root, "test.mul");
            File.WriteAllText(path, "<settings><version>1</version><dirset><set SetName=\"test\"><fromdir>" + source +
                "</fromdir><todir>" + destination + "</todir><nosyncsubfolder>0</nosyncsubfolder>" + body + "</set></dirset></settings>");
            return path;
        }

        /// <summary>The main window as AppMain starts it, with a setting file named on the command line.</summary>
        protected static MainForm Start(string file)
        {
            MainForm form = new MainForm();
            form.FileNameArgument = file;
            form.Trace = new TraceSource("MulSyncTest");
            form.Show();
            Application.DoEvents();
            return form;
        }

        readonly Queue<KeyValuePair<Type, Action<Form>>> dialogs = new Queue<KeyValuePair<Type, Action<Form>>>();
        System.Windows.Forms.Timer dialogTimer;

        /// <summary>
        /// Answers the next modal window of type T the program opens, as a user would, from a timer
        /// that ticks inside its modal loop. Answers are given in the order they are queued.
        /// </summary>
        protected void OnDialog<T>(Action<T> answer) where T : Form
        {
            dialogs.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
            if (dialogTimer != null)
                return;
            dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
            dialogTimer.Tick += (sender, e) =>
            {
                if (dialogs.Count == 0)
                    return;
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType() == dialogs.Peek().Key && f.Visible);
                if (open == null)
                    return;
                // Answered after the tick, so that a window the answer opens gets its own tick.
                Action<Form> next = dialogs.Dequeue().Value;
                open.BeginInvoke((Action)(() => next(open)));
            };
            dialogTimer.Start();
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a form's button or tool strip item, as the user does.</summary>
        public static void Click(object form, string name)
        {
            object control = Get<object>(form, name);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripItem)control).PerformClick();
        }

        public static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static CopyProc Copy(SyncTargets targets, bool stopOnFirstError = false, bool useTrash = false, ErrorForm errors = null)
        {
            // As MainForm.StartFileCopy joins it.
            CopyProc copyProc = new CopyProc();
            copyProc.Trace = new TraceSource("MulSyncTest");
            copyProc.ErrorReportForm = errors ?? new ErrorForm();
            copyProc.StopOnFirstError = stopOnFirstError;
            copyProc.UseTrash = useTrash;
            copyProc.Targets = targets.targets;
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            copyProc.Worker = worker;
            copyProc.Run(worker, new System.ComponentModel.DoWorkEventArgs(null));
            return copyProc;
        }

        /// <summary>Runs Check from the toolbar and waits until the result list is shown.</summary>
        protected static void Check(MainForm form, string button = "allCheckButton")
        {
            Click(form, button);
            Until(() => form.Enabled);
        }
    }
}
