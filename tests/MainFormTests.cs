/*
 * Drives the main window as a user would. Ui.Start opens MainForm with a setting file, Click
 * presses its buttons and menu items through their private fields, and Get reads fields such as
 * syncList, targets and settings to check the result. Check waits until the form is enabled again
 * after a check. Dialogs are answered from the OnDialog queue, which must be filled before the
 * click that opens the first of them. Copies run through Ui.Copy on the form's own SyncTargets.
 * Some tests call libc directly, to make a symbolic link or to catch standard output, so they need
 * a Unix C library.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace MulSync.Tests
{
    public class MainFormTests : Ui
    {
        /// <summary>
        /// Finds the one row whose first or third column holds path. Rows for files that only the
        /// destination holds have an empty first column (see the sort test), so their path is
        /// matched in SubItems[2].
        /// </summary>
        static ListViewItem Row(ListView list, string path)
        {
            return list.Items.Cast<ListViewItem>().Single(r => r.Text == path || r.SubItems[2].Text == path);
        }

        [Fact]
        public void DeletedFolderTakesItsRowsAlong()
        {
            DateTime time = new DateTime(2020, 1, 1);
            Write(source, Path.Combine("old", "a.txt"), "a", time);
            Write(source, Path.Combine("old", "deeper", "b.txt"), "b", time);
            // "old.txt" sorts between "old" and the rows under it, and must not end the folder's scan.
            Write(source, "old.txt", "c", time);
            // A link in the folder goes with it, and what it points to stays.
            string outside = Write(root, Path.Combine("outside", "o.txt"), "o", time);
            // Makes old/link a symbolic link to the outside folder.
            symlink(Path.GetDirectoryName(outside), Path.Combine(source, "old", "link"));
            MainForm form = Start(WriteMul());
            Check(form);
            ListView list = Get<ListView>(form, "syncList");
            Assert.Equal(7, list.Items.Count);

            string folder = Path.Combine(source, "old");
            // Selecting only the folder row and pressing delete marks the folder for deletion.
            Row(list, folder).Selected = true;
            Click(form, "deleteButton");

            List<SyncTargetItem> items = Get<SyncTargets>(form, "targets").targets;
            Assert.Equal(CommonValues.Delete, items.Single(i => i.FileFrom == folder).Direction);
            // Every item under the folder is reset to NoAction, since deleting the folder removes
            // them, and the row for a.txt shows the keep text.
            Assert.All(items.Where(i => i.FileFrom.StartsWith(folder + Path.DirectorySeparatorChar)), i => Assert.Equal(CommonValues.NoAction, i.Direction));
            Assert.Equal(Properties.Resources.mesKeep, Row(list, Path.Combine(folder, "a.txt")).SubItems[1].Text);

            // The form's own plan is copied directly, not through the form.
            CopyProc copy = Copy(Get<SyncTargets>(form, "targets"));
            Assert.True(copy.CopyResult);
            Assert.Equal(0, copy.CopyErrorCount);
            Assert.False(Directory.Exists(folder));
            // old was never copied to the destination, while old.txt, which sorts among its rows,
            // still was.
            Assert.False(Directory.Exists(Path.Combine(destination, "old")));
            Assert.True(File.Exists(Path.Combine(destination, "old.txt")));
            Assert.True(File.Exists(outside));
            form.Close();
        }

        /// <summary>
        /// These libc calls serve two tests: symlink builds the link in
        /// DeletedFolderTakesItsRowsAlong, and dup, dup2, creat and close move standard output to a
        /// file and back.
        /// </summary>
        [DllImport("libc")] static extern int symlink(string target, string link);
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
            // Keeps a second descriptor for standard output (1) so that it can be restored.
            int stdout = dup(1);
            // creat makes or empties the file; its mode is the octal 644, parsed with base 8.
            int target = creat(printed, Convert.ToInt32("644", 8));
            // From here until it is restored, anything written to descriptor 1, including the
            // click's output, goes to the file.
            dup2(target, 1);
            Click(form, "leftPropertyButton");
            // Restored before the descriptors are closed, so later output reaches the console
            // again.
            dup2(stdout, 1);
            close(target);
            close(stdout);
            // The output names the properties verb and the full path of the selected source file.
            Assert.Equal("ShellExecuteEx properties " + file, File.ReadAllText(printed).Trim());
            form.Close();
        }

        [Fact]
        public void StartRestoresOptionsAndWindow()
        {
            string file = WriteMul();
            MainForm form = Start(file);
            // Options are changed from their current values and the width is set; Close then saves
            // them.
            Get<ToolStripMenuItem>(form, "stop1stToolStripMenuItem").Checked = true;
            Get<ToolStripMenuItem>(form, "ignoreLess2ToolStripMenuItem").Checked = false;
            Get<ToolStripMenuItem>(form, "useRecycleBinToolStripMenuItem").Checked = true;
            form.Width = 900;
            form.Close();

            // An empty file argument makes the form reopen the last file from its history, shown
            // by the one setting named test.
            form = Start("");
            Assert.Equal(new[] { "test" }, Get<CheckedListBox>(form, "checkedListBoxSettings").Items.Cast<string>());
            Assert.True(Get<ToolStripMenuItem>(form, "stop1stToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "ignoreLess2ToolStripMenuItem").Checked);
            Assert.True(Get<ToolStripMenuItem>(form, "useRecycleBinToolStripMenuItem").Checked);
            Assert.Equal(900, form.Width);
            // The first history item shows "&1 " and the path; the ampersand makes 1 its access
            // key.
            Assert.Equal("&1 " + file, Get<ToolStripMenuItem>(form, "historyMenuItem1").Text);
            form.Close();
        }

        [Fact]
        public void EditSettingsWithTheirDetails()
        {
            MainForm form = Start("");
            CheckedListBox list = Get<CheckedListBox>(form, "checkedListBoxSettings");
            foreach (string name in new[] { "one", "two" })
            {
                Get<TextBox>(form, "textBoxSettingName").Text = name;
                Get<TextBox>(form, "textBoxFrom").Text = source;
                Get<TextBox>(form, "textBoxTo").Text = destination;
                Click(form, "buttonAdd");
            }
            Assert.Equal(new[] { "one", "two" }, list.Items.Cast<string>());
            // buttonUp moves the selected setting, here "two", the last one added, to the top;
            // buttonDown then moves index 0 back down.
            Click(form, "buttonUp");
            Assert.Equal(new[] { "two", "one" }, list.Items.Cast<string>());
            list.SelectedIndex = 0;
            Click(form, "buttonDown");
            Assert.Equal(new[] { "one", "two" }, list.Items.Cast<string>());

            list.SelectedIndex = 0;
            // These answers are queued before buttonDetail opens DetailSetForm and are taken in
            // order. Each click in DetailSetForm opens a smaller dialog, and the next
            // DetailSetForm answer runs once that dialog has closed.
            OnDialog<DetailSetForm>(d => Click(d, "buttonAddDirFilter"));
            // Filter type index 1 is stored as TYPE_WILDCARD, as the asserts below show.
            OnDialog<FolderFilterForm>(f => { Get<TextBox>(f, "textBox1").Text = "skip"; Get<ComboBox>(f, "filterTypecomboBox").SelectedIndex = 1; Click(f, "button1"); });
            OnDialog<DetailSetForm>(d => { Get<TabControl>(d, "tabControl1").SelectedIndex = 1; Click(d, "buttonAddFileFilter"); });
            OnDialog<TextForm>(f => { Get<TextBox>(f, "textBox1").Text = "*.tmp"; Click(f, "button1"); });
            OnDialog<DetailSetForm>(d => { Get<TabControl>(d, "tabControl1").SelectedIndex = 2; Click(d, "buttonAddCopySet"); });
            // radioButtonToFrom gives CopyDirection 1.
            OnDialog<CopySetForm>(f => { Get<TextBox>(f, "textBoxPath").Text = "rule"; Get<RadioButton>(f, "radioButtonToFrom").Checked = true; Click(f, "OkButton"); });
            // button1 closes DetailSetForm and ends its modal loop, so the click on buttonDetail
            // returns.
            OnDialog<DetailSetForm>(d => Click(d, "button1"));
            Click(form, "buttonDetail");
            Get<TextBox>(form, "textBoxSettingName").Text = "first";
            // buttonUpdate writes the new name into the selected setting and its list row.
            Click(form, "buttonUpdate");

            SyncSetting first = Get<List<SyncSetting>>(form, "settings")[0];
            Assert.Equal("first", list.Items[0]);
            Assert.Equal("skip", first.DirFilter.Single().FilterPattern);
            Assert.Equal(EDirectoryFilterType.TYPE_WILDCARD, first.DirFilter.Single().FilterType);
            Assert.Equal("*.tmp", first.FileFilter.Single().FilterPattern);
            Assert.Equal("rule", first.CopySettings.Single().CopyPath);
            Assert.Equal(1, first.CopySettings.Single().CopyDirection);

            list.SelectedIndex = 1;
            // Deleting index 1 removes "two", leaving the renamed first setting.
            Click(form, "buttonDelete");
            Assert.Equal(new[] { "first" }, list.Items.Cast<string>());
        }

        [Fact]
        public void SavedSettingFileOpensAgain()
        {
            // A file without a version (written on Windows) roots its copy rules with a backslash.
            string file = WriteMul("<excludedir filtertype=\"2\">^tmp$</excludedir><excludefile filtertype=\"1\">*.bak</excludefile><copydir direction=\"1\">sub</copydir>");
            File.WriteAllText(file, File.ReadAllText(file).Replace("<version>1</version>", ""));
            MainForm form = Start(file);
            Assert.Equal("\\sub", Get<List<SyncSetting>>(form, "settings")[0].CopySettings[0].CopyPath);
            Get<TextBox>(form, "textBoxSettingName").Text = "second";
            Get<TextBox>(form, "textBoxFrom").Text = destination;
            Get<TextBox>(form, "textBoxTo").Text = source;
            Click(form, "buttonAdd");
            // Saving writes both settings back into the same file, which is then reopened.
            Click(form, "saveSettingMenuItem");
            form.Close();

            form = Start(file);
            List<SyncSetting> settings = Get<List<SyncSetting>>(form, "settings");
            Assert.Equal(new[] { "test", "second" }, settings.Select(t => t.Name));
            Assert.Equal(destination, settings[1].SyncFrom);
            Assert.Equal("^tmp$", settings[0].DirFilter[0].FilterPattern);
            Assert.Equal(2, settings[0].DirFilter[0].FilterType);
            Assert.Equal("*.bak", settings[0].FileFilter[0].FilterPattern);
            // After saving and reading the file back, the rule path is still the backslash-rooted
            // sub.
            Assert.Equal("\\sub", settings[0].CopySettings[0].CopyPath);
            Assert.Equal(1, settings[0].CopySettings[0].CopyDirection);

            // The list fetched above is the same object the form clears and refills, so the
            // asserts on settings see both the clearing and the reload from history.
            Click(form, "newSettingMenuItem");
            Assert.Empty(settings);
            Click(form, "historyMenuItem1");
            Assert.Equal(2, settings.Count);
            form.Close();
        }

        [Fact]
        public void ActionsChangeOnSeveralRowsAndTheListSorts()
        {
            DateTime time = new DateTime(2020, 1, 1);
            Write(source, "b.txt", "b", time);
            Write(source, "a.txt", "a", time);
            Write(destination, "c.txt", "c", time);
            MainForm form = Start(WriteMul());
            Check(form);
            ListView list = Get<ListView>(form, "syncList");
            List<SyncTargetItem> items = Get<SyncTargets>(form, "targets").targets;
            // Finds an item by either path suffix; it throws when the name is not unique.
            Func<string, SyncTargetItem> item = name => items.Single(i => i.FileFrom.EndsWith(name) || i.FileTo.EndsWith(name));

            Row(list, Path.Combine(source, "a.txt")).Selected = true;
            Row(list, Path.Combine(destination, "c.txt")).Selected = true;
            // keepButton applies to both selected rows, one source-only file and one
            // destination-only file.
            Click(form, "keepButton");
            Assert.Equal(CommonValues.NoAction, item("a.txt").Direction);
            Assert.Equal(CommonValues.NoAction, item("c.txt").Direction);
            Click(form, "deleteButton");
            Assert.Equal(CommonValues.Delete, item("a.txt").Direction);
            Assert.Equal(CommonValues.Delete, item("c.txt").Direction);
            // The status bar shows the delete count, 2 for the two selected rows.
            Assert.Contains(Properties.Resources.mesDelete + ":2", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            Click(form, "keepMenuItem");
            Assert.Equal(CommonValues.NoAction, item("c.txt").Direction);
            Row(list, Path.Combine(destination, "c.txt")).Selected = false;
            // With only a.txt selected, the context menu's from-to item sets ToDestination.
            Click(form, "fromToContextMenuItem");
            Assert.Equal(CommonValues.ToDestination, item("a.txt").Direction);
            Row(list, Path.Combine(source, "a.txt")).Selected = false;
            Row(list, Path.Combine(destination, "c.txt")).Selected = true;
            Click(form, "leftButton");
            Assert.Equal(CommonValues.ToSource, item("c.txt").Direction);

            // OnColumnClick is protected, so it is reached by reflection to act like a click on
            // the first column header.
            System.Reflection.MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
            // The first click sorts ascending, putting c.txt's empty first column before a.txt and
            // b.txt; a second click reverses the order.
            Assert.Equal(new[] { "", Path.Combine(source, "a.txt"), Path.Combine(source, "b.txt") }, list.Items.Cast<ListViewItem>().Select(r => r.Text));
            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
            Assert.Equal(Path.Combine(source, "b.txt"), list.Items[0].Text);
            form.Close();
        }

        [Fact]
        public void CompareAndAboutShowTheirData()
        {
            Write(source, "a.txt", "abc", DateTime.Now);
            MainForm form = Start(WriteMul());
            Check(form);
            Get<ListView>(form, "syncList").Items[0].Selected = true;
            string name = null, size = null, runtime = null;
            // Queued before compareButton opens PropCompareForm; it reads the name and the source
            // size, 3 bytes for "abc".
            OnDialog<PropCompareForm>(f => { name = Get<TextBox>(f, "nameTextBox").Text; size = Get<TextBox>(f, "sourceSizeTextBox").Text; Click(f, "OKButton"); });
            Click(form, "compareButton");
            float points = 0, pointsAfterDpiChange = 0;
            OnDialog<AboutDialog>(f =>
            {
                Label label = Get<Label>(f, "labelCLRVersion");
                runtime = label.Text;
                // Moved to a screen of twice the DPI (WM_DPICHANGED): fonts keep their point size.
                points = label.Font.SizeInPoints;
                // Halving dpiOld makes the current DPI twice the stored one before WM_DPICHANGED
                // is sent with zero parameters.
                typeof(AboutDialog).GetField("dpiOld", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, Get<float>(f, "dpiOld") / 2);
                typeof(AboutDialog).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { Message.Create(f.Handle, Win32.WM_DPICHANGED, IntPtr.Zero, IntPtr.Zero) });
                pointsAfterDpiChange = label.Font.SizeInPoints;
                Click(f, "okButton");
            });
            Click(form, "aboutMenuItem");
            // Point sizes are compared to one decimal place.
            Assert.Equal(points, pointsAfterDpiChange, 1);
            Assert.Equal("a.txt", name);
            Assert.Equal("3", size);
            // The runtime label shows the version that RuntimeEnvironment.GetSystemVersion
            // reports.
            Assert.Equal(System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion(), runtime);
            form.Close();
        }
    }
}
