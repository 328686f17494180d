using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace MulSync.Tests
{
    public class CheckTests : Ui
    {
        static readonly DateTime old = new DateTime(2020, 1, 1, 12, 0, 0);
        static readonly string separator = Path.DirectorySeparatorChar.ToString();

        SyncSetting Setting()
        {
            return new SyncSetting { Name = "t", SyncFrom = source, SyncTo = destination, Execute = true };
        }

        static SyncTargets Check(SyncSetting setting, bool ignoreLess2Sec = false)
        {
            // As MainForm.CheckTargetFiles joins it: the settings, a worker and OnDoWork.
            SyncTargets targets = new SyncTargets();
            targets.Settings = new List<SyncSetting> { setting };
            targets.IgnoreLess2Sec = ignoreLess2Sec;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            targets.Worker = worker;
            targets.OnDoWork(worker, new DoWorkEventArgs(null));
            return targets;
        }

        static int DirectionOf(SyncTargets targets, string name)
        {
            return targets.targets.Single(t => t.FileFrom.EndsWith(name) || t.FileTo.EndsWith(name)).Direction;
        }

        [Fact]
        public void CheckPlansEachDifference()
        {
            Write(source, "onlySource.txt", "a", old);
            Write(destination, "onlyDestination.txt", "b", old);
            Write(source, "newer.txt", "new", old.AddHours(1));
            Write(destination, "newer.txt", "old", old);
            Write(source, "same.txt", "same", old);
            Write(destination, "same.txt", "same", old);
            Directory.CreateDirectory(Path.Combine(source, "folder"));

            SyncTargets targets = Check(Setting());

            Assert.True(targets.CheckResult);
            Assert.Equal(4, targets.targets.Count);
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "onlySource.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "onlyDestination.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "newer.txt"));
            Assert.Equal(CommonValues.CreateDestination, DirectionOf(targets, "folder"));
            Assert.Equal(3, targets.ToDestItems);
            Assert.Equal(1, targets.ToSrcItems);
        }

        [Fact]
        public void BareCopyRuleAppliesUnderEveryFolderOfThatName()
        {
            foreach (string parent in new[] { "a", "b" })
            {
                Write(source, Path.Combine(parent, "logs", "x.txt"), "new", old.AddHours(1));
                Write(destination, Path.Combine(parent, "logs", "x.txt"), "old", old);
                Write(destination, Path.Combine(parent, "logs", "only.txt"), "d", old);
            }
            Write(source, Path.Combine("a", "other.txt"), "new", old.AddHours(1));
            Write(destination, Path.Combine("a", "other.txt"), "old", old);
            SyncSetting setting = Setting();
            // Destination first (1) for files both sides hold; source first (0) deletes what only the destination holds.
            setting.CopySettings.Add(new CopySet { CopyPath = "logs", CopyDirection = 1 });
            SyncTargets toSource = Check(setting);
            setting.CopySettings[0].CopyDirection = 0;
            SyncTargets deleted = Check(setting);

            foreach (string parent in new[] { "a", "b" })
            {
                string logs = separator + parent + separator + "logs" + separator;
                Assert.Equal(CommonValues.ToSource, DirectionOf(toSource, logs + "x.txt"));
                Assert.Equal(CommonValues.Delete, DirectionOf(deleted, logs + "only.txt"));
            }
            Assert.Equal(CommonValues.ToDestination, DirectionOf(toSource, "other.txt"));
        }

        [Fact]
        public void RootedPatternsAsTheBrowseButtonsWriteThem()
        {
            Write(source, Path.Combine("skip", "s.txt"), "s", old);
            Write(source, Path.Combine("keep", "skip", "k.txt"), "k", old);
            Write(source, Path.Combine("rule", "r.txt"), "new", old.AddHours(1));
            Write(destination, Path.Combine("rule", "r.txt"), "old", old);
            SyncSetting setting = Setting();
            setting.DirFilter.Add(new FilterSet { FilterPattern = separator + "skip", FilterType = EDirectoryFilterType.TYPE_EQ });
            setting.CopySettings.Add(new CopySet { CopyPath = separator + "rule", CopyDirection = 1 });

            SyncTargets targets = Check(setting);

            Assert.DoesNotContain(targets.targets, t => t.FileFrom.Contains("s.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "k.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "r.txt"));
        }
    }
}
