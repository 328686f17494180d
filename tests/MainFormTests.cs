using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace MulSync.Tests
{
    public class MainFormTests : Ui
    {
        static ListViewItem Row(ListView list, string path)
        {
            return list.Items.Cast<ListViewItem>().Single(r => r.Text == path || r.SubItems[2].Text == path);
        }

        /// <summary>Carries out the plan as StartFileCopy joins CopyProc.</summary>
        static CopyProc Copy(MainForm form, bool stopOnFirstError = false)
        {
            CopyProc copyProc = new CopyProc();
            copyProc.Trace = form.Trace;
            copyProc.ErrorReportForm = new ErrorForm();
            copyProc.StopOnFirstError = stopOnFirstError;
            copyProc.Targets = Get<SyncTargets>(form, "targets").targets;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            copyProc.Worker = worker;
            copyProc.Run(worker, new DoWorkEventArgs(null));
            return copyProc;
        }

        [Fact]
        public void DeletedFolderTakesItsRowsAlong()
        {
            DateTime time = new DateTime(2020, 1, 1);
            Write(source, Path.Combine("old", "a.txt"), "a", time);
            Write(source, Path.Combine("old", "deeper", "b.txt"), "b", time);
            MainForm form = Start(WriteMul());
            Check(form);
            ListView list = Get<ListView>(form, "syncList");
            Assert.Equal(4, list.Items.Count);

            string folder = Path.Combine(source, "old");
            Row(list, folder).Selected = true;
            Get<ToolStripButton>(form, "deleteButton").PerformClick();

            List<SyncTargetItem> items = Get<SyncTargets>(form, "targets").targets;
            Assert.Equal(CommonValues.Delete, items.Single(i => i.FileFrom == folder).Direction);
            Assert.All(items.Where(i => i.FileFrom != folder), i => Assert.Equal(CommonValues.NoAction, i.Direction));
            Assert.Equal(Properties.Resources.mesKeep, Row(list, Path.Combine(folder, "a.txt")).SubItems[1].Text);

            CopyProc copy = Copy(form);
            Assert.True(copy.CopyResult);
            Assert.Equal(0, copy.CopyErrorCount);
            Assert.False(Directory.Exists(folder));
            Assert.False(Directory.Exists(Path.Combine(destination, "old")));
            form.Close();
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int creat(string path, int mode);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void PropertiesReachTheShellStandIn()
        {
            string file = Write(source, "a.txt", "a", DateTime.Now);
            MainForm form = Start(WriteMul());
            Check(form);
            Get<ListView>(form, "syncList").Items[0].Selected = true;

            // The shell stand-in writes to standard output, which is sent to a file meanwhile.
            string printed = Path.Combine(root, "printed");
            int stdout = dup(1);
            int target = creat(printed, Convert.ToInt32("644", 8));
            dup2(target, 1);
            Get<ToolStripButton>(form, "leftPropertyButton").PerformClick();
            dup2(stdout, 1);
            close(target);
            close(stdout);
            Assert.Equal("ShellExecuteEx properties " + file, File.ReadAllText(printed).Trim());
            form.Close();
        }
    }
}
