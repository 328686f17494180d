/*
 * Checks the planning and copying stages without the main window. Each test writes files with
 * chosen text and modification times into the source and destination folders that Ui makes, runs
 * SyncTargets.OnDoWork through Check, and asserts the Direction planned for each item. Some tests
 * then hand that plan to Ui.Copy, which runs CopyProc the same way, and inspect the folders or the
 * ErrorForm afterwards. A test may change a SyncSetting or an item's Direction between the check
 * and the copy, as a user would in the list. The last test writes one trace line through
 * MulSyncTrace and checks its layout.
 */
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
        /// <summary>
        /// Base modification time. Tests add hours or seconds to it so the newer side is set by a
        /// known gap; for example, old.AddHours(1) against old makes the source 3600 seconds newer.
        /// </summary>
        static readonly DateTime old = new DateTime(2020, 1, 1, 12, 0, 0);
        /// <summary>
        /// Rooted rule patterns and the path suffixes given to DirectionOf are built with the
        /// platform's separator, so a pattern reads "/skip" where the separator is "/".
        /// </summary>
        static readonly string separator = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// Returns a fresh setting from source to destination with Execute set, so filters or copy
        /// rules a test adds stay in that test.
        /// </summary>
        SyncSetting Setting()
        {
            return new SyncSetting { Name = "t", SyncFrom = source, SyncTo = destination, Execute = true };
        }

        /// <summary>
        /// Builds SyncTargets as the main window does and runs its work synchronously;
        /// ignoreLess2Sec is passed on to IgnoreLess2Sec, which TimeAndSizeRules turns on to ignore
        /// small time gaps.
        /// </summary>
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
            // Called directly on the test thread instead of through RunWorkerAsync, so targets,
            // CheckResult and the item counts are final when Check returns.
            targets.OnDoWork(worker, new DoWorkEventArgs(null));
            return targets;
        }

        /// <summary>
        /// Finds the one planned item whose source or destination path ends with name. Single
        /// throws when none or several match, so a name that occurs under two folders must be
        /// passed with its parent folders.
        /// </summary>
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
            // same.txt, equal in text and time on both sides, gets no item, so onlySource.txt,
            // onlyDestination.txt, newer.txt and the folder make the four.
            Assert.Equal(4, targets.targets.Count);
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "onlySource.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "onlyDestination.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "newer.txt"));
            Assert.Equal(CommonValues.CreateDestination, DirectionOf(targets, "folder"));
            // ToDestItems counts onlySource.txt, newer.txt and the folder (3); ToSrcItems counts
            // onlyDestination.txt (1).
            Assert.Equal(3, targets.ToDestItems);
            Assert.Equal(1, targets.ToSrcItems);
        }

        [Fact]
        public void BareCopyRuleAppliesUnderEveryFolderOfThatName()
        {
            foreach (string parent in new[] { "a", "b" })
            {
                // The same logs layout goes under both a and b, so a pattern without a leading
                // separator has to reach both.
                Write(source, Path.Combine(parent, "logs", "x.txt"), "new", old.AddHours(1));
                Write(destination, Path.Combine(parent, "logs", "x.txt"), "old", old);
                Write(destination, Path.Combine(parent, "logs", "only.txt"), "d", old);
            }
            Write(source, Path.Combine("a", "other.txt"), "new", old.AddHours(1));
            Write(destination, Path.Combine("a", "other.txt"), "old", old);
            SyncSetting setting = Setting();
            // Destination first (1) for files both sides hold; source first (0) deletes what only the destination holds.
            setting.CopySettings.Add(new CopySet { CopyPath = "logs", CopyDirection = 1 });
            // The same setting object is checked twice, with CopyDirection changed in between, and
            // each check returns its own SyncTargets.
            SyncTargets toSource = Check(setting);
            setting.CopySettings[0].CopyDirection = 0;
            SyncTargets deleted = Check(setting);

            foreach (string parent in new[] { "a", "b" })
            {
                // A suffix such as "/a/logs/" tells the two x.txt items apart for DirectionOf.
                string logs = separator + parent + separator + "logs" + separator;
                // Under the rule with direction 1, x.txt goes to the source although the source
                // copy is an hour newer.
                Assert.Equal(CommonValues.ToSource, DirectionOf(toSource, logs + "x.txt"));
                Assert.Equal(CommonValues.Delete, DirectionOf(deleted, logs + "only.txt"));
            }
            // other.txt sits under a but outside logs, so the usual newer-wins choice still copies
            // it to the destination.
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
            // A rooted TYPE_EQ pattern excludes only the skip folder at the top of the source;
            // keep/skip and its k.txt are still planned.
            setting.DirFilter.Add(new FilterSet { FilterPattern = separator + "skip", FilterType = EDirectoryFilterType.TYPE_EQ });
            // Rooted copy rule: r.txt in the top rule folder goes to the source although the
            // source copy is newer.
            setting.CopySettings.Add(new CopySet { CopyPath = separator + "rule", CopyDirection = 1 });

            SyncTargets targets = Check(setting);

            Assert.DoesNotContain(targets.targets, t => t.FileFrom.Contains("s.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "k.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "r.txt"));
        }

        [Fact]
        public void TimeAndSizeRules()
        {
            // The two copies are one second apart with the same text, which is inside the
            // two-second window when IgnoreLess2Sec is on.
            Write(source, "second.txt", "same", old.AddSeconds(1));
            Write(destination, "second.txt", "same", old);
            Write(source, "size.txt", "longer", old);
            Write(destination, "size.txt", "short", old);
            Write(source, "older.txt", "old", old);
            Write(destination, "older.txt", "new", old.AddSeconds(3));

            // Both checks read the same files; only the ignoreLess2Sec argument differs.
            SyncTargets ignoring = Check(Setting(), true);
            SyncTargets exact = Check(Setting());

            // With the window on, second.txt makes no item; the exact check copies it to the
            // destination as the newer side.
            Assert.DoesNotContain(ignoring.targets, t => t.FileFrom.EndsWith("second.txt"));
            Assert.Equal(CommonValues.ToDestination, DirectionOf(exact, "second.txt"));
            // size.txt has equal times but a different length ("longer" is 6 characters, "short"
            // is 5), and the test expects it to be copied to the destination.
            Assert.Equal(CommonValues.ToDestination, DirectionOf(ignoring, "size.txt"));
            // older.txt's three-second gap is beyond the window, so the newer destination copy
            // goes to the source.
            Assert.Equal(CommonValues.ToSource, DirectionOf(ignoring, "older.txt"));
        }

        [Fact]
        public void FiltersAndSubFolderChoiceLeaveItemsOut()
        {
            Write(source, "keep.txt", "k", old);
            Write(source, "skip.bak", "s", old);
            Write(source, "Temp1.log", "t", old);
            Write(source, Path.Combine("sub", "deep.txt"), "d", old);
            SyncSetting setting = Setting();
            // The wildcard "*.BAK" leaves out skip.bak although the case differs.
            setting.FileFilter.Add(new FilterSet { FilterPattern = "*.BAK", FilterType = EDirectoryFilterType.TYPE_WILDCARD });
            // The regex "^temp[0-9]" likewise leaves out Temp1.log despite the capital T.
            setting.FileFilter.Add(new FilterSet { FilterPattern = "^temp[0-9]", FilterType = EDirectoryFilterType.TYPE_REGEX });
            // The comparison is by sequence, so the plan must list keep.txt, then the sub folder,
            // then deep.txt inside it.
            Assert.Equal(new[] { "keep.txt", "sub", "deep.txt" }, Check(setting).targets.Select(t => Path.GetFileName(t.FileFrom)));

            // With NoSyncSubFolder set, the sub folder and everything in it are dropped, leaving
            // only keep.txt.
            setting.NoSyncSubFolder = true;
            Assert.Equal(new[] { "keep.txt" }, Check(setting).targets.Select(t => Path.GetFileName(t.FileFrom)));
        }

        [Fact]
        public void WildCardRules()
        {
            // The third argument sets the string comparison: a case-insensitive comparison matches
            // "Report.TXT", an ordinal one does not.
            Assert.True(WildCard.IsMatch("Report.TXT", "*.txt", StringComparison.OrdinalIgnoreCase));
            Assert.False(WildCard.IsMatch("Report.TXT", "*.txt", StringComparison.Ordinal));
            // ? stands for exactly one character, so "ac" fails "a?c".
            Assert.True(WildCard.IsMatch("abc", "a?c"));
            Assert.False(WildCard.IsMatch("ac", "a?c"));
            // The text after * must end the name, so "a.txt.bak" fails, while in "a.txt.txt" the *
            // covers "a.txt".
            Assert.False(WildCard.IsMatch("a.txt.bak", "*.txt"));
            Assert.True(WildCard.IsMatch("a.txt.txt", "*.txt"));
            Assert.True(WildCard.IsMatch("", "*"));
        }

        [Fact]
        public void ConflictingFolderLeavesItsSiblingsAlone()
        {
            // "one" is a folder in the source and a file in the destination; "two" the other way round.
            Write(source, Path.Combine("one", "c.txt"), "c", old);
            // A file named one in the destination faces the folder one in the source.
            Write(destination, "one", "f", old);
            Write(source, "one.txt", "o", old);
            Write(destination, Path.Combine("two", "d.txt"), "d", old);
            Write(source, "two", "f", old);
            Write(destination, "two.txt", "t", old);

            SyncTargets targets = Check(Setting());
            // Items inside a folder that is a file on the other side are left as NoAction.
            Assert.Equal(CommonValues.NoAction, DirectionOf(targets, "c.txt"));
            Assert.Equal(CommonValues.NoAction, DirectionOf(targets, "d.txt"));
            // The siblings one.txt and two.txt are planned as usual despite the conflicts next to
            // them.
            Assert.Equal(CommonValues.ToDestination, DirectionOf(targets, "one.txt"));
            Assert.Equal(CommonValues.ToSource, DirectionOf(targets, "two.txt"));

            // The copy still succeeds with the NoAction items passed over, and the destination
            // file one is not replaced by a folder.
            Assert.True(Copy(targets).CopyResult);
            Assert.Equal("o", File.ReadAllText(Path.Combine(destination, "one.txt")));
            Assert.Equal("t", File.ReadAllText(Path.Combine(source, "two.txt")));
            Assert.True(File.Exists(Path.Combine(destination, "one")));
        }

        [Fact]
        public void CopyCarriesOutThePlan()
        {
            Write(source, Path.Combine("made", "f.txt"), "f", old);
            Write(destination, Path.Combine("back", "b.txt"), "b", old);
            Write(source, "upd.txt", "old", old);
            Write(destination, "upd.txt", "newer", old.AddHours(1));
            Write(destination, "gone.txt", "g", old);
            Write(destination, "trashed.txt", "t", old);
            SyncTargets targets = Check(Setting());
            // Delete is set by hand, as a user would choose it in the list; the check itself plans
            // these destination-only files for the source.
            targets.targets.Single(t => t.FileTo.EndsWith("gone.txt")).Direction = CommonValues.Delete;
            targets.targets.Single(t => t.FileTo.EndsWith("trashed.txt")).Direction = CommonValues.Delete;

            CopyProc copy = Copy(targets);
            Assert.True(copy.CopyResult);
            // The made folder is created in the destination along with f.txt.
            Assert.Equal("f", File.ReadAllText(Path.Combine(destination, "made", "f.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(source, "back", "b.txt")));
            // upd.txt is newer in the destination, so its text is copied back to the source.
            Assert.Equal("newer", File.ReadAllText(Path.Combine(source, "upd.txt")));
            Assert.False(File.Exists(Path.Combine(destination, "gone.txt")));
            Assert.False(File.Exists(Path.Combine(destination, "trashed.txt")));

            // trashed.txt is written again and checked anew, because the first copy deleted it.
            Write(destination, "trashed.txt", "t", old);
            targets = Check(Setting());
            targets.targets.Single(t => t.FileTo.EndsWith("trashed.txt")).Direction = CommonValues.Delete;
            // useTrash sends the deleted file to the trash under XDG_DATA_HOME, which Ui points at
            // root/data.
            Assert.True(Copy(targets, useTrash: true).CopyResult);
            string trash = Path.Combine(root, "data", "Trash");
            // The trash keeps the file under files and a .trashinfo record under info, whose Path=
            // line holds the file's former full path.
            Assert.Equal("t", File.ReadAllText(Path.Combine(trash, "files", "trashed.txt")));
            Assert.Contains("Path=" + Path.Combine(destination, "trashed.txt"), File.ReadAllText(Path.Combine(trash, "info", "trashed.txt.trashinfo")));
        }

        [Fact]
        public void CopyFailuresAreListedAndCanStopTheCopy()
        {
            string first = Write(source, "a.txt", "a", old);
            string second = Write(source, "b.txt", "b", old);
            SyncTargets targets = Check(Setting());
            // The sources are removed after the check, so both planned copies fail when CopyProc
            // runs.
            File.Delete(first);
            File.Delete(second);

            ErrorForm errors = new ErrorForm();
            CopyProc all = Copy(targets, errors: errors);
            Assert.False(all.CopyResult);
            // Both failures are counted, and each one becomes a row in the ErrorForm list.
            Assert.Equal(2, all.CopyErrorCount);
            Assert.Equal(2, Get<System.Windows.Forms.ListView>(errors, "errorItemListView").Items.Count);

            errors = new ErrorForm();
            // With stopOnFirstError the copy ends after the first failure, which is the source
            // path of a.txt.
            CopyProc stopped = Copy(targets, stopOnFirstError: true, errors: errors);
            Assert.Equal(1, stopped.CopyErrorCount);
            Assert.Equal(first, Get<System.Windows.Forms.ListView>(errors, "errorItemListView").Items[0].Text);

            // A recycle bin that can't take the file fails the item, and the file stays.
            string kept = Write(destination, "kept.txt", "k", old);
            targets = Check(Setting());
            targets.targets.Single(t => t.FileTo == kept).Direction = CommonValues.Delete;
            Directory.CreateDirectory(Path.Combine(root, "data"));
            // A plain file at data/Trash means a trash folder of that name can't be made, so
            // moving kept.txt there fails.
            File.WriteAllText(Path.Combine(root, "data", "Trash"), "");
            Assert.False(Copy(targets, useTrash: true).CopyResult);
            Assert.True(File.Exists(kept));
        }

        [Fact]
        public void LogLinesCarryTheirTime()
        {
            // As AppMain.ParseOptions joins the log to the trace source for /VerboseLog.
            System.Diagnostics.TraceSource trace = new System.Diagnostics.TraceSource("MulSync");
            trace.Switch.Level = System.Diagnostics.SourceLevels.Verbose;
            string log = Util.CreateDataFolder() + "\\MulSync.log";
            trace.Listeners.Add(new MulSyncTrace(log));
            trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2, "checked");
            // Closing the trace source flushes and closes its listeners, so the file is complete
            // before it is read.
            trace.Close();
            string line = File.ReadAllLines(Path.Combine(root, "config", "Pellevex", "MulSync", "MulSync.log")).Single();
            // The expected line is the time as yyyy/MM/dd HH:mm:ss, then the source name, the
            // event type, event id 2 and the message.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d MulSync Verbose: 2 : checked$", line);
        }
    }
}
