using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace MulSync.Tests
{
    public class CheckTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "MulSyncTest" + Guid.NewGuid().ToString("N"));
        readonly string source;
        readonly string destination;

        public CheckTests()
        {
            source = Path.Combine(root, "src");
            destination = Path.Combine(root, "dst");
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(destination);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        void Write(string folder, string name, string text, DateTime time)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, time);
        }

        SyncTargets Check(SyncSetting setting)
        {
            // As MainForm.CheckTargetFiles joins it: the settings, a worker and OnDoWork.
            SyncTargets targets = new SyncTargets();
            targets.Settings = new List<SyncSetting> { setting };
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            targets.Worker = worker;
            targets.OnDoWork(worker, new DoWorkEventArgs(null));
            return targets;
        }

        int DirectionOf(SyncTargets targets, string name)
        {
            return targets.targets.Single(t => t.FileFrom.EndsWith(name) || t.FileTo.EndsWith(name)).Direction;
        }

        [Fact]
        public void CheckPlansEachDifference()
        {
            DateTime old = new DateTime(2020, 1, 1, 12, 0, 0);
            Write(source, "onlySource.txt", "a", old);
            Write(destination, "onlyDestination.txt", "b", old);
            Write(source, "newer.txt", "new", old.AddHours(1));
            Write(destination, "newer.txt", "old", old);
            Write(source, "same.txt", "same", old);
            Write(destination, "same.txt", "same", old);
            Directory.CreateDirectory(Path.Combine(source, "folder"));

            SyncTargets targets = Check(new SyncSetting { Name = "t", SyncFrom = source, SyncTo = destination, Execute = true });

            Assert.True(targets.CheckResult);
            Assert.Equal(4, targets.targets.Count);
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "onlySource.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "onlyDestination.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "newer.txt"));
            Assert.Equal(CommonValues.CreateDestination, DirectionOf(targets, "folder"));
            Assert.Equal(3, targets.ToDestItems);
            Assert.Equal(1, targets.ToSrcItems);
        }
    }
}
