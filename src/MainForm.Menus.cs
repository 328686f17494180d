/*
 * Lets the user override the sync action of rows in the comparison list, pushing a folder's choice
 * down to its descendants, and runs the setting-file commands (new, open, save, save as, close),
 * the setting list, the detail dialog and the status-bar hints. A row's Tag holds its index in
 * items; ChangeKeep and ChangeDelete change that item's Direction, then scan later items by path
 * prefix to lock or unlock children, finding each child's row with ItemPosToViewPos and moving
 * tallies with ChangeCount before SetStatusCount refreshes them. Setting-file commands first run
 * CheckSettingModified on the selected entry and then, while configSaved is false, ask through
 * QuerySave whether to save. configSaved, settingModified and prevSel are the shared flags that
 * decide when those prompts appear.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MulSync {
public partial class MainForm : BaseForm {
    /// <summary>
    /// Sets every selected top-level item to Keep (DirectionDoSame). Items locked by a parent are
    /// skipped because their state follows that parent.
    /// </summary>
    private void ChangeKeep() {
        int item = -1;
        // Returns before BeginUpdate when nothing is selected, so no BeginUpdate is ever left
        // without its EndUpdate.
        if (1 > syncList.SelectedIndices.Count) return;
        syncList.BeginUpdate();
        int count = syncList.SelectedIndices.Count;
        int[] selectedIndex = new int[count];
        // The selected view positions are copied into an array so the loop works on a fixed
        // snapshot while rows are being changed.
        syncList.SelectedIndices.CopyTo(selectedIndex, 0);
        for (int loop = 0; loop < count; loop++) {
            item = selectedIndex[loop];
            ListViewItem lvItem = syncList.Items[item];
            // Tag holds the item's index in items, not its position in the view; ItemPosToViewPos
            // does the reverse lookup.
            int target = (int)lvItem.Tag;
            // 0:相互反映 1:Fromのみ反映 2:Toのみ反映 3:片方削除 4:変更なし 5:残す 6:削除
            SyncTargetItem sItem = items[target];
            // ParentDirection stays -1 unless a parent folder's choice has locked this item, so
            // only unlocked items are changed here.
            if (sItem.ParentDirection != -1) {
                continue;
            }
            // The current Direction is kept so that ChangeCount can take one off the old tally and
            // add one to the new one.
            int direction = sItem.Direction;
            // The case is chosen by OriginalDirection, meaning what the comparison found, not by
            // the action the user set last. An item whose OriginalDirection matches none of the
            // five cases keeps its Direction, text and colour.
            switch (sItem.OriginalDirection) {
                case DirectionForFrom:
                    sItem.Direction = DirectionDoSame;
                    ChangeCount(direction, DirectionDoSame);
                    lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                    SetKeepColor(lvItem);
                    break;
                case DirectionForTo:
                    sItem.Direction = DirectionDoSame;
                    ChangeCount(direction, DirectionDoSame);
                    lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                    SetKeepColor(lvItem);
                    break;
                case DirectionDirFrom:
                    // For a To-side-only item, the children are updated under the To folder path.
                    // For a one-side-delete item (DirectionDirTo), they are updated under the From folder
                    // path.
                    SetToSubItemAction(sItem.FileTo, target, DirectionDoSame);
                    sItem.Direction = DirectionDoSame;
                    ChangeCount(direction, DirectionDoSame);
                    lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                    SetKeepColor(lvItem);
                    break;
                case DirectionDirTo:
                    SetFromSubItemAction(sItem.FileFrom, target, DirectionDoSame);
                    sItem.Direction = DirectionDoSame;
                    ChangeCount(direction, DirectionDoSame);
                    lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                    SetKeepColor(lvItem);
                    break;
                case DirectionConflict:
                    sItem.Direction = DirectionDoSame;
                    ChangeCount(direction, DirectionDoSame);
                    // A conflicting item (DirectionConflict) may be a folder on either side, so
                    // children are updated on each side that is a directory.
                    if (!sItem.FromIsFile) {
                        SetFromSubItemAction(sItem.FileFrom, target, DirectionDoSame);
                    }
                    if (!sItem.ToIsFile) {
                        SetToSubItemAction(sItem.FileTo, target, DirectionDoSame);
                    }
                    lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                    SetKeepColor(lvItem);
                    break;
            }
        }
        // Tallies are refreshed once after the loop, and EndUpdate follows so the list is redrawn
        // a single time.
        SetStatusCount();
        syncList.EndUpdate();
    }

    /// <summary>
    /// Same flow as ChangeKeep, but sets Delete (OperationDelete). Children become locked Keep rows
    /// under this parent.
    /// </summary>
    private void ChangeDelete() {
        int item = -1;
        if (1 > syncList.SelectedIndices.Count) return;
        syncList.BeginUpdate();
        int count = syncList.SelectedIndices.Count;
        int[] selectedIndex = new int[count];
        syncList.SelectedIndices.CopyTo(selectedIndex, 0);
        for (int loop = 0; loop < count; loop++) {
            item = selectedIndex[loop];
            ListViewItem lvItem = syncList.Items[item];
            // As in ChangeKeep, the Tag leads to the item in items, and items locked by a parent
            // are skipped on the next lines.
            int target = (int)lvItem.Tag;
            // 0:相互反映 1:Fromのみ反映 2:Toのみ反映 3:片方削除 4:変更なし 5:残す 6:削除
            SyncTargetItem sItem = items[target];
            if (sItem.ParentDirection != -1) {
                continue;
            }
            int direction = sItem.Direction;
            // Each case records OperationDelete as the item's Direction; folder cases also turn
            // their children into locked Keep rows through the sub-item scans.
            switch (sItem.OriginalDirection) {
                case DirectionForFrom:
                    sItem.Direction = OperationDelete;
                    ChangeCount(direction, OperationDelete);
                    lvItem.SubItems[1].Text = Properties.Resources.mesDelete;
                    SetDeleteColor(lvItem);
                    break;
                case DirectionForTo:
                    sItem.Direction = OperationDelete;
                    ChangeCount(direction, OperationDelete);
                    lvItem.SubItems[1].Text = Properties.Resources.mesDelete;
                    SetDeleteColor(lvItem);
                    break;
                case DirectionDirFrom:
                    SetToSubItemAction(sItem.FileTo, target, OperationDelete);
                    sItem.Direction = OperationDelete;
                    ChangeCount(direction, OperationDelete);
                    lvItem.SubItems[1].Text = Properties.Resources.mesDelete;
                    SetDeleteColor(lvItem);
                    break;
                case DirectionDirTo:
                    SetFromSubItemAction(sItem.FileFrom, target, OperationDelete);
                    sItem.Direction = OperationDelete;
                    ChangeCount(direction, OperationDelete);
                    lvItem.SubItems[1].Text = Properties.Resources.mesDelete;
                    SetDeleteColor(lvItem);
                    break;
                case DirectionConflict:
                    // Here the children are updated before the parent's Direction is set; since
                    // the scan begins after target, the result is the same as the order used in
                    // ChangeKeep.
                    if (!sItem.FromIsFile) {
                        SetFromSubItemAction(sItem.FileFrom, target, OperationDelete);
                    }
                    if (!sItem.ToIsFile) {
                        SetToSubItemAction(sItem.FileTo, target, OperationDelete);
                    }
                    sItem.Direction = OperationDelete;
                    ChangeCount(direction, OperationDelete);
                    lvItem.SubItems[1].Text = Properties.Resources.mesDelete;
                    SetDeleteColor(lvItem);
                    break;
            }
        }
        // Counts and redraw are refreshed once for the whole selection.
        SetStatusCount();
        syncList.EndUpdate();
    }

    /// <summary>
    /// Walks every item after start and applies the parent's choice to those whose From path lies
    /// under parentDir. parentDir must be non-empty, since its last character is read. For
    /// "C:\a\b\" the path is used as given; for "C:\a\b" a separator is appended first, giving the
    /// same prefix.
    /// </summary>
    private void SetFromSubItemAction(string parentDir, int start, int direction) {
        string dir;
        // ディレクトリなので最後の文字で場合分け
        if (parentDir[parentDir.Length - 1] == Path.DirectorySeparatorChar) {
            // 最後がセパレータ
            dir = parentDir;
        } else {
            // セパレータがついていないので付ける
            dir = parentDir + Path.DirectorySeparatorChar;
        }

        // Scans the items that come after the parent folder in items. A sibling such as "b.txt"
        // can sort between folder "b" and its descendants, so an item whose FileFrom does not
        // start with the folder path is passed over rather than ending the scan.
        for (int i = start + 1, n = items.Count; i < n; i++) {
            SyncTargetItem item = items[i];
            // FromとToのパスが同じだとelseに来てしまう
            if (string.IsNullOrEmpty(item.FileFrom)) {
                // 残すと削除はFromしかないのでこっちの処理はスキップ
            } else {
                // Compares on the path plus a trailing separator, so a sibling such as "C:\a\bc"
                // is not taken as a child of "C:\a\b". The length check comes first so Substring
                // never runs past the end of a shorter path.
                if ((dir.Length > item.FileFrom.Length) || (!item.FileFrom.Substring(0, dir.Length).Equals(dir, StringComparison.OrdinalIgnoreCase))) {
                    continue;
                }
                // Relies on every matching item having a row in syncList; a -1 result would make
                // the indexer on the next line throw.
                int target = ItemPosToViewPos(i);
                ListViewItem lvItem = syncList.Items[target];
                // Saved before the switch so ChangeCount can move the tally from the child's
                // previous action.
                int previousDirection = item.Direction;

                // Choices other than the five handled here leave the child unchanged.
                switch (direction) {
                    case DirectionForTo: // From -> To
                        // DirectionForTo and DirectionDirTo unlock the child: ParentDirection goes
                        // back to -1 and Direction to what the comparison found, so it can again
                        // be changed on its own.
                        item.ParentDirection = -1;
                        item.Direction = item.OriginalDirection;
                        lvItem.SubItems[1].Text = Properties.Resources.mesFromTo;
                        SetFromToColor(lvItem);
                        // The tally is moved to the direction passed in, not to the
                        // OriginalDirection just restored.
                        ChangeCount(previousDirection, direction);
                        break;
                    case DirectionDirTo: // To <- FromとTo どちらかが削除　Fromが削除なら
                        item.ParentDirection = -1;
                        item.Direction = item.OriginalDirection;
                        lvItem.SubItems[1].Text = Properties.Resources.mesFromTo;
                        SetFromToColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    // For the keep-like choices (DirectionConflict, DirectionDoSame and
                    // OperationDelete) the child is locked to its parent through ParentDirection,
                    // and the list menus then disable per-item changes for it.
                    case DirectionConflict: // 変更なし
                        // The child stays visible but is marked with the parent's choice;
                        // OperationFollow as its Direction signals that it follows that parent.
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    case DirectionDoSame: // 残す
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    // A child under a deleted parent is shown as Keep, and it is counted as
                    // OperationFollow rather than OperationDelete, because the parent's delete
                    // already covers it.
                    // ParentDirection records the real cause.
                    case OperationDelete: // 削除
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        ChangeCount(previousDirection, OperationFollow);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same path-prefix scan as SetFromSubItemAction, matched on FileTo; parentDir must be
    /// non-empty for the same reason.
    /// </summary>
    private void SetToSubItemAction(string parentDir, int start, int direction) {
        string dir;
        // ディレクトリなので最後の文字で場合分け
        if (parentDir[parentDir.Length - 1] == Path.DirectorySeparatorChar) {
            // 最後がセパレータ
            dir = parentDir;
        }
        else {
            // セパレータがついていないので付ける
            dir = parentDir + Path.DirectorySeparatorChar;
        }

        // Mirrors SetFromSubItemAction on the To side. Items whose To path is empty are skipped,
        // and so are To paths outside the folder.
        for (int i = start + 1; i < items.Count; i++) {
            SyncTargetItem item = items[i];
            // FromとToのパスが同じだとelseに来てしまう
            if (string.IsNullOrEmpty(item.FileTo)) {
                // 残すと削除はFromしかないのでこっちの処理はスキップ
            }
            else {
                // Same bounds-first prefix test as on the From side, case-insensitive and
                // separator-terminated.
                if ((dir.Length > item.FileTo.Length) || (!item.FileTo.Substring(0, dir.Length).Equals(dir, StringComparison.OrdinalIgnoreCase))) {
                    continue;
                }
                // The view row of the matching item is found by its Tag, and a matching item with
                // no row would make the next line throw.
                int target = ItemPosToViewPos(i);
                ListViewItem lvItem = syncList.Items[target];
                int previousDirection = item.Direction;

                // On this side the unlocking choices are DirectionForFrom and DirectionDirFrom,
                // and the row then shows mesToFrom.
                switch (direction) {
                    case DirectionForFrom: // From <- To
                        item.ParentDirection = -1;
                        item.Direction = item.OriginalDirection;
                        lvItem.SubItems[1].Text = Properties.Resources.mesToFrom;
                        SetToFromColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    case DirectionDirFrom: // From -> To FromとTo どちらかが削除　Toが削除なら
                        item.ParentDirection = -1;
                        item.Direction = item.OriginalDirection;
                        lvItem.SubItems[1].Text = Properties.Resources.mesToFrom;
                        SetToFromColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    case DirectionConflict: // 変更なし
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    case DirectionDoSame: // 残す
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        ChangeCount(previousDirection, direction);
                        break;
                    case OperationDelete: // 削除
                        item.ParentDirection = direction;
                        item.Direction = OperationFollow;
                        lvItem.SubItems[1].Text = Properties.Resources.mesKeep;
                        SetKeepColor(lvItem);
                        // As on the From side, a child under a deleted parent is counted under
                        // OperationFollow.
                        ChangeCount(previousDirection, OperationFollow);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Linear search over the rows for the first whose Tag equals the item index; for example, item
    /// 7 shown on row 3 returns 3. Returns -1 when no row carries that index. Every row's Tag must
    /// be a boxed int, or the cast throws.
    /// </summary>
    private int ItemPosToViewPos(int i) {
        int target = -1;
        for (int loop = 0; loop < syncList.Items.Count; loop++) {
            ListViewItem lvItem = syncList.Items[loop];
            if ((int)lvItem.Tag == i) {
                target = loop;
                break;
            }
        }
        return target;
    }

    /// <summary>
    /// Any pending edit in the setting panel is checked first; changeError stops the open. Then
    /// unsaved changes are offered for saving: Cancel stops, Yes saves and stops if saving did not
    /// set configSaved (for example a cancelled Save As dialog), No goes on and discards them.
    /// </summary>
    private void OpenSettingMenuItem_Click(object sender, EventArgs e) {
        int position = checkedListBoxSettings.SelectedIndex;
        if (position != -1) {
            if (CheckSettingModified(position) == SettingChangeResult.changeError) {
                return;
            }
        }

        if (!configSaved) {
            // 変更されているので保存するかどうか確認
            DialogResult rslt = QuerySave();
            if (rslt == DialogResult.Cancel) {
                return;
            } else if (rslt == DialogResult.Yes) {
                SaveSettingMenuItem_Click(sender, e);
                if (!configSaved) {
                    return;
                }
            }
        }

        // The dialog's filter comes from a resource string, so the file types offered follow the
        // resources.
        FileDialog dialog = new OpenFileDialog();
        dialog.Title = Properties.Resources.mesOpenSetting;
        // ミューファイルしか開けない
        dialog.Filter = Properties.Resources.mesMaskSetting;
        dialog.FilterIndex = 0;
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK) {
            // ｓｍｌを開く　成功したらタイトルを更新
            settingFileName = ReadSyncSettingFile(dialog.FileName) ? dialog.FileName : "";
            SetTitle(settingFileName, false);

            // 全部をクリアする
            textBoxFrom.Text = "";
            textBoxTo.Text = "";
            textBoxSettingName.Text = "";

            syncList.Items.Clear();
            if (items != null) {
                items.Clear();
            }
            SetCopyEnabled(false);
        }
        else if (settingModified && position != -1) {
            prevSel = -1;
            SyncSetting set = settings[position];
            checkedListBoxSettings.Items[position] = set.Name;
        }
    }

    /// <summary>
    /// Applies or rejects the pending panel edit, then always asks for a new file name.
    /// </summary>
    private void SaveAsMenuItem_Click(object sender, EventArgs e) {
        // イベント側で呼び出すので設定ファイルの変更を確認する
        int position = checkedListBoxSettings.SelectedIndex;
        if (position != -1) {
            SettingChangeResult changeResult = CheckSettingModified(position);
            // settingChanged means the edit was applied, so the list entry is given the stored
            // name.
            if (changeResult == SettingChangeResult.settingChanged) {
                prevSel = -1;
                SyncSetting set = settings[position];
                checkedListBoxSettings.Items[position] = set.Name;
            } else if (changeResult == SettingChangeResult.changeError) {
                return;
            }
        }
        SettingFileSaveAs();
    }

    /// <summary>
    /// Only a successful write updates settingFileName, configSaved and the title. A cancelled
    /// dialog or a failed write leaves configSaved false, which callers check after
    /// SaveSettingMenuItem_Click to abort.
    /// </summary>
    private void SettingFileSaveAs() {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Title = Properties.Resources.mesSaveAsSetting;
        dialog.Filter = Properties.Resources.mesMaskSetting;
        dialog.FilterIndex = 0;
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK) {
            // ｓｍｌを保存　成功したらタイトルを更新
            if (WriteSyncSettingFile(dialog.FileName)) {
                settingFileName = dialog.FileName;
                configSaved = true;
                SetTitle(settingFileName, false);
            }
        }
    }

    /// <summary>
    /// Uses the same guard order as opening a file: check the panel edit, then offer to save
    /// unsaved changes.
    /// </summary>
    private void NewSettingMenuItem_Click(object sender, EventArgs e) {
        // 変更されているかも
        if (checkedListBoxSettings.SelectedIndex != -1) {
            if (CheckSettingModified(checkedListBoxSettings.SelectedIndex) == SettingChangeResult.changeError) {
                return;
            }
        }
        if (!configSaved) {
            // 変更されているので保存するかどうか確認
            DialogResult rslt = QuerySave();
            if (rslt == DialogResult.Cancel) {
                return;
            } else if (rslt == DialogResult.Yes) {
                SaveSettingMenuItem_Click(sender, e);
                if (!configSaved) {
                    return;
                }
            }
        }

        // Empties the setting set, the list box and the comparison results and tallies, giving a
        // blank, unnamed set.
        settings.Clear();
        checkedListBoxSettings.Items.Clear();
        targetsCount = 0;
        // Clears the first five entries of itemsCount before SetStatusCount shows them.
        for (int loop = 0; loop < 5; loop++) {
            itemsCount[loop] = 0;
        }
        SetStatusCount();
        textBoxFrom.Text = "";
        textBoxTo.Text = "";
        textBoxSettingName.Text = "";
        checkBoxNoSubFolder.Checked = false;
        settingFileName = "";

        syncList.Items.Clear();
        if (items != null) {
            items.Clear();
        }
        SetCopyEnabled(false);

        // The check command stays disabled because the new set holds no entries.
        checkButton.Enabled = false;
        checkMenuItem.Enabled = false;
        // An empty new set counts as saved, so closing or opening right away brings no save
        // prompt.
        configSaved = true;
        this.Text = "MulSync";
    }

    /// <summary>
    /// Saves to the current file, or goes to Save As when no file name is known. Callers check
    /// configSaved afterwards to see whether saving happened.
    /// </summary>
    private void SaveSettingMenuItem_Click(object sender, EventArgs e) {
        // イベント側で呼び出すので設定ファイルの変更を確認する
        int position = checkedListBoxSettings.SelectedIndex;
        if (position != -1) {
            SettingChangeResult changeResult = CheckSettingModified(position);
            if (changeResult == SettingChangeResult.settingChanged) {
                prevSel = -1;
                SyncSetting set = settings[position];
                checkedListBoxSettings.Items[position] = set.Name;
            } else if (changeResult == SettingChangeResult.changeError) {
                return;
            }
        }
        // An empty settingFileName comes from a new set or a failed open.
        if (string.IsNullOrEmpty(settingFileName)) {
            SettingFileSaveAs();  // ファイル名がなかったらSaveAs
            return;
        }

        // A failed write leaves configSaved false, so the caller's prompt flow stops.
        if (WriteSyncSettingFile(settingFileName)) {
            configSaved = true;
            SetTitle(settingFileName, false);
        }
    }

    /// <summary>
    /// Callers treat Yes as save first, No as discard, and Cancel as abort.
    /// </summary>
    private DialogResult QuerySave() {
        return MessageBox.Show(this, Properties.Resources.mesQuerySave, "MulSync",
            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    }

    /// <summary>
    /// Looks for the help file in a folder named after the UI culture's IETF tag, for example
    /// StartupPath\ja-JP\MulSync.chm, and otherwise uses the global folder without checking that it
    /// exists.
    /// </summary>
    private void HelpMenuItem_Click(object sender, EventArgs e) {
        HelpNavigator kind = HelpNavigator.TopicId;
    	System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
    	string helpFilePath = System.Windows.Forms.Application.StartupPath + "\\" + culture.IetfLanguageTag + "\\MulSync.chm";
    	if (System.IO.File.Exists(helpFilePath) == false) {
            // 存在しない
            helpFilePath = System.Windows.Forms.Application.StartupPath + "\\global\\MulSync.chm";
    	}
        Help.ShowHelp(this, helpFilePath, kind, "1001");
    }

    private void TextBoxSettingName_MouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesNameTextbox;
    }
    
    private void TextBoxSettingName_MouseLeave(object sender, EventArgs e) {
        this.toolStripStatusLabel1.Text = "";
    }
    
    /// <summary>
    /// Clears the hint, then marks the panel changed if the name differs from the stored one. This
    /// Equals is case-sensitive, so a case-only edit sets settingModified, and CheckSettingModified
    /// honours that flag even though its own comparisons ignore case.
    /// </summary>
    private void TextBoxSettingName_Leave(object sender, EventArgs e) {
        TextBoxSettingName_MouseLeave(sender, e);	// どうやっても呼ばれないので無理やり呼ぶ

        // With no setting selected there is no stored value to compare against.
        int i = checkedListBoxSettings.SelectedIndex;
        if (i == -1) {
            return;
        }
        if (!settings[i].Name.Equals(textBoxSettingName.Text)) {
            groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
            settingModified = true;
        }
    }

    private void TextBoxFromMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSourceTextBox;
    }
    
    private void TextBoxFromMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void TextBoxFromEnterProc(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSourceTextBox;
    }
    
    /// <summary>
    /// Same check as for the name box, against the stored From folder.
    /// </summary>
    private void TextBoxFromLeaveProc(object sender, EventArgs e) {
        TextBoxFromMouseLeave(sender, e);	// どうやっても呼ばれないので無理やり呼ぶ

        int i = checkedListBoxSettings.SelectedIndex;
        if (i == -1) {
            return;
        }
        if (!settings[i].SyncFrom.Equals(textBoxFrom.Text)) {
            groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
            settingModified = true;
        }
    }

    private void TextBoxToMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesTargetTextBox;
    }
    
    private void TextBoxToMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    /// <summary>
    /// Same check against the stored To folder.
    /// </summary>
    private void TextBoxToLeaveProc(object sender, EventArgs e) {
        TextBoxToMouseLeave(sender, e);	// どうやっても呼ばれないので無理やり呼ぶ

        int i = checkedListBoxSettings.SelectedIndex;
        if (i == -1) {
            return;
        }
        if (!settings[i].SyncTo.Equals(textBoxTo.Text)) {
            groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
            settingModified = true;
        }
    }

    /// <summary>
    /// Focus and mouse events both lead to the same Proc methods, so keyboard and mouse users see
    /// the same hint.
    /// </summary>
    private void ButtonFromSelectEnter(object sender, EventArgs e) {
        ButtonFromSelectEnterProc(sender, e);
    }
    
    private void ButtonFromSelectLeave(object sender, EventArgs e) {
        ButtonFromSelectLeaveProc(sender, e);
    }
    
    private void ButtonFromSelectMouseEnter(object sender, EventArgs e) {
        ButtonFromSelectEnterProc(sender, e);
    }
    
    private void ButtonFromSelectMouseLeave(object sender, EventArgs e) {
        ButtonFromSelectLeaveProc(sender, e);
    }
    
    private void ButtonFromSelectEnterProc(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSourceSelect;
    }
    
    private void ButtonFromSelectLeaveProc(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void ButtonToSelectEnterProc(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesTargetSelect;
    }
    
    private void ButtonToSelectLeaveProc(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }

    private void checkBoxNoSubFolder_Enter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSubFolderSync;
    }
    
    private void checkBoxNoSubFolder_Leave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }

    /// <summary>
    /// Each menu item puts its resource hint into the status bar on hover and clears it on leave.
    /// </summary>
    private void NewSettingMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesCreateSettingsSet;
    }
    
    private void NewSettingMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void OpenSettingMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesOpenSettingsSet;
    }
    
    private void OpenSettingMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void SaveSettingMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSaveSettingsSet;
    }
    
    private void SaveSettingMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void SaveAsMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSaveAsSettingsSet;
    }
    
    private void SaveAsMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void ExitMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesExit;
    }
    
    private void ExitMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void LeftMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSetToFrom;
    }
    
    private void LeftMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void RightMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSetFromTo;
    }
    
    private void RightMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void KeepMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSetKeepBoth;
    }
    
    private void KeepMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void DeleteMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesSetDelete;
    }
    
    private void DeleteMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void CheckMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesCheckItems;
    }
    
    private void CheckMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void AllCheckMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesCheckItemsAll;
    }
    
    private void AllCheckMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void CopyMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesStartSync;
    }
    
    private void CopyMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void HelpMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesShowHelp;
    }
    
    private void HelpMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }
    
    private void AboutMenuItemMouseEnter(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesShowVersion;
    }
    
    private void AboutMenuItemMouseLeave(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }

    /// <summary>
    /// Closing follows the same save prompt as opening or creating a set; e.Cancel keeps the form
    /// open when the user cancels or the save does not complete.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
        if (!configSaved) {
            // 変更されているので保存するかどうか確認
            DialogResult rslt = QuerySave();
            if (rslt == DialogResult.Cancel) {
                e.Cancel = true;
                return;
            } else if (rslt == DialogResult.Yes) {
                SaveSettingMenuItem_Click(sender, e);
                if (!configSaved) {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The dialog gets new lists holding the current entries, so the form's lists stay as they are
    /// unless the user presses OK.
    /// </summary>
    private void ButtonDetail_Click(object sender, EventArgs e) {
        SyncSetting set = new SyncSetting();
        for (int loop = 0; loop < dirFilter.Count; loop++) {
            set.DirFilter.Add(dirFilter[loop]);
        }
        for (int loop = 0; loop < fileFilter.Count; loop++) {
            set.FileFilter.Add(fileFilter[loop]);
        }
        for (int loop = 0; loop < copySettings.Count; loop++) {
            set.CopySettings.Add(copySettings[loop]);
        }

        DetailSetForm frm = new DetailSetForm();
        frm.SetSetting(set);
        // The dialog also gets the folders currently typed in, which may not yet match the stored
        // setting.
        frm.SourceFolder = textBoxFrom.Text;
        frm.TargetFolder = textBoxTo.Text;
        // On any result other than OK the dialog is disposed and filters and copy settings are
        // unchanged.
        if (frm.ShowDialog(this) != DialogResult.OK) {
            frm.Dispose();
            return;
        }
        // The form's lists are cleared and refilled from the dialog, keeping the same list
        // objects.
        dirFilter.Clear();
        for (int loop = 0; loop < frm.DirFilter.Count; loop++) {
            dirFilter.Add(frm.DirFilter[loop]);
        }
        fileFilter.Clear();
        for (int loop = 0; loop < frm.FileFilter.Count; loop++) {
            fileFilter.Add(frm.FileFilter[loop]);
        }
        copySettings.Clear();
        for (int loop = 0; loop < frm.CopySettings.Count; loop++) {
            copySettings.Add(frm.CopySettings[loop]);
        }
        frm.Dispose();
        // After OK the panel counts as changed even when nothing was edited in the dialog.
        settingModified = true;
        groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
    }

    private void ButtonDetailHover(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = Properties.Resources.mesEditDetail;
    }

    private void ButtonDetailLeaved(object sender, EventArgs e) {
        toolStripStatusLabel1.Text = "";
    }

    /// <summary>
    /// Marks the panel changed only when the box differs from the stored value; checking it back
    /// does not clear settingModified.
    /// </summary>
    private void checkBoxNoSubFolder_CheckedChanged(object sender, EventArgs e) {
        int position = checkedListBoxSettings.SelectedIndex;
        if (position == -1) {
            return;
        }
        SyncSetting ss = settings[position];
        if (checkBoxNoSubFolder.Checked != ss.NoSyncSubFolder) {
            groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
            settingModified = true;
        }
    }

    /// <summary>
    /// Before another entry is loaded, edits to the previous one (prevSel) are offered for
    /// applying. eventSkip lets code change the selection without running this handler.
    /// </summary>
    private void CheckedListBoxSettings_SelectedIndexChanged(object sender, EventArgs e) {
        if (eventSkip) {
            return;
        }

        if (prevSel != -1) {
            // Choosing the same entry again neither reloads it nor prompts.
            if (prevSel == checkedListBoxSettings.SelectedIndex) {
                return;
            }
            SettingChangeResult changeResult = CheckSettingModified(prevSel);
            if (changeResult == SettingChangeResult.settingChanged) {
                // 変更を承認したので名前を変更する
                SyncSetting temp = settings[prevSel];
                checkedListBoxSettings.Items[prevSel] = temp.Name;
            } else if (changeResult == SettingChangeResult.changeError) {
                // エラー
                return;
            }
        }

        // With no selection the panel is blanked and gets fresh empty lists; prevSel keeps its old
        // value.
        if (checkedListBoxSettings.SelectedIndex == -1) {
            textBoxFrom.Text = "";
            textBoxTo.Text = "";
            textBoxSettingName.Text = "";
            dirFilter = new System.Collections.Generic.List<FilterSet>();
            fileFilter = new System.Collections.Generic.List<FilterSet>();
            copySettings = new System.Collections.Generic.List<CopySet>();
            return;
        }

        SyncSetting setting = settings[checkedListBoxSettings.SelectedIndex];
        CopySettingToForm(setting);
        prevSel = checkedListBoxSettings.SelectedIndex;
        // Reset only after the panel holds the stored values, so the new entry starts unmodified.
        settingModified = false;
        groupBoxSetting.Text = Properties.Resources.mesGroupBoxSetting;
    }

    /// <summary>
    /// Builds new lists holding the setting's entries, so adding or removing entries on the form
    /// does not change the stored lists.
    /// </summary>
    private void CopySettingToForm(SyncSetting setting) {
        // フォームへコピー
        textBoxFrom.Text = setting.SyncFrom;
        textBoxTo.Text = setting.SyncTo;
        textBoxSettingName.Text = setting.Name;
        checkBoxNoSubFolder.Checked = setting.NoSyncSubFolder;
        dirFilter = new System.Collections.Generic.List<FilterSet>();
        for (int l = 0; l < setting.DirFilter.Count; l++) {
            dirFilter.Add(setting.DirFilter[l]);
        }
        fileFilter = new System.Collections.Generic.List<FilterSet>();
        for (int l = 0; l < setting.FileFilter.Count; l++) {
            fileFilter.Add(setting.FileFilter[l]);
        }
        copySettings = new System.Collections.Generic.List<CopySet>();
        for (int l = 0; l < setting.CopySettings.Count; l++) {
            copySettings.Add(setting.CopySettings[l]);
        }
    }

    /// <summary>
    /// Returns notChanged when no is past the end of settings, when nothing differs, or when the
    /// user cancels the prompt; otherwise it returns what ApplySetting returns. Name and folders
    /// are compared ignoring case, so stored "Docs" against "docs" counts as equal, but
    /// settingModified already set by the other handlers still forces the prompt.
    /// </summary>
    private SettingChangeResult CheckSettingModified(int no) {
        // 設定内容が変更されているか確認
        SettingChangeResult result = SettingChangeResult.notChanged;
        if (settings.Count <= no) {
            return SettingChangeResult.notChanged;
        }
        SyncSetting set = settings[no];

        if (!set.Name.Equals(textBoxSettingName.Text, StringComparison.OrdinalIgnoreCase)) {
            settingModified = true;
        }
        if (!set.SyncFrom.Equals(textBoxFrom.Text, StringComparison.OrdinalIgnoreCase)) {
            settingModified = true;
        }
        if (!set.SyncTo.Equals(textBoxTo.Text, StringComparison.OrdinalIgnoreCase)) {
            settingModified = true;
        }

        // A Cancel answer leaves the edits in the panel and settingModified true, while callers go
        // on as if nothing changed.
        if (settingModified) {
            DialogResult rslt = MessageBox.Show(Properties.Resources.mesQuerySettingChange,
                    Properties.Resources.mesConfirmSettingChange, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (rslt == DialogResult.OK) {
                result = ApplySetting(no);	// 設定ファイルの更新
            }
        }

        return result;
    }

    #region リストビューのコンテキストメニュー
    /// <summary>
    /// Menu items are enabled by selection count: none disables all, one enables the items that
    /// make sense for that row, several enable only the four action changes.
    /// </summary>
    private void ListContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
        // 0～Countで場合分けし、0なら全部使用不可
        switch (syncList.SelectedIndices.Count) {
            case 0:
                fromOpenContextMenuItem.Enabled = false;
                fromPropertyContextMenuItem.Enabled = false;
                toOpenContextMenuItem.Enabled = false;
                toPropertyContextMenuItem.Enabled = false;
                compareBaseContextMenuItem.Enabled = false;
                propCompareToolStripMenuItem.Enabled = false;
                fromToContextMenuItem.Enabled = false;
                toFromContextMenuItem.Enabled = false;
                keepContextMenuItem.Enabled = false;
                deleteContextMenuItem.Enabled = false;
                break;
            case 1:
                int target, org;
                bool canFrom, canTo;
                // The selected row's Tag gives the item whose original comparison result decides
                // which sides may be opened.
                target = (int)syncList.SelectedItems[0].Tag;
                org = items[target].OriginalDirection;
                canFrom = true;
                canTo = true;
                // DirectionConflict and any other value leave both sides enabled; the path checks
                // below can still turn them off.
                switch (org) {
                    // 0:相互反映 1:Fromのみ反映 2:Toのみ反映 3:片方削除 4:変更なし
                    case DirectionForFrom:
                        canFrom = true;
                        canTo = true;
                        break;
                    case DirectionForTo:
                        canFrom = true;
                        canTo = true;
                        break;
                    case DirectionDirFrom:
                        canFrom = false;
                        canTo = true;
                        break;
                    case DirectionDirTo:
                        canFrom = true;
                        canTo = false;
                        break;
                }

                // A side with no path cannot be opened, shown or copied from.
                if (string.IsNullOrEmpty(items[target].FileFrom)) {
                    // なかったらfalse
                    canFrom = false;
                }
                if (string.IsNullOrEmpty(items[target].FileTo)) {
                    // なかったらfalse
                    canTo = false;
                }

                fromOpenContextMenuItem.Enabled = canFrom;
                fromPropertyContextMenuItem.Enabled = canFrom;
                toOpenContextMenuItem.Enabled = canTo;
                toPropertyContextMenuItem.Enabled = canTo;
                // Only an unlocked row may have its action changed; a row locked by a parent
                // folder keeps those four items disabled.
                if (items[target].ParentDirection == -1) {
                    compareBaseContextMenuItem.Enabled = true;
                    propCompareToolStripMenuItem.Enabled = true;
                    fromToContextMenuItem.Enabled = canFrom;
                    toFromContextMenuItem.Enabled = canTo;
                    keepContextMenuItem.Enabled = true;
                    deleteContextMenuItem.Enabled = true;
                } else {
                    // 親の設定によって無視されるのでメニュー消す
                    fromToContextMenuItem.Enabled = false;
                    toFromContextMenuItem.Enabled = false;
                    keepContextMenuItem.Enabled = false;
                    deleteContextMenuItem.Enabled = false;
                }
                break;
            // With several rows selected the action items stay on; ChangeKeep and ChangeDelete
            // skip locked rows themselves.
            default:
                fromOpenContextMenuItem.Enabled = false;
                fromPropertyContextMenuItem.Enabled = false;
                toOpenContextMenuItem.Enabled = false;
                toPropertyContextMenuItem.Enabled = false;
                compareBaseContextMenuItem.Enabled = false;
                propCompareToolStripMenuItem.Enabled = false;
                fromToContextMenuItem.Enabled = true;
                toFromContextMenuItem.Enabled = true;
                keepContextMenuItem.Enabled = true;
                deleteContextMenuItem.Enabled = true;
                break;
        }
    }
    
    private void FromOpenContextMenuItemClick(object sender, EventArgs e) {
        OpenLeft();
    }
    
    private void ToOpenContextMenuItemClick(object sender, EventArgs e) {
        OpenRight();
    }
    
    /// <summary>
    /// From-to on the menu calls ChangeRight, and to-from calls ChangeLeft.
    /// </summary>
    private void FromToContextMenuItemClick(object sender, EventArgs e) {
        ChangeRight();
    }
    
    private void ToFromContextMenuItemClick(object sender, EventArgs e) {
        ChangeLeft();
    }
    
    private void KeepContextMenuItemClick(object sender, EventArgs e) {
        ChangeKeep();
    }
    
    private void DeleteContextMenuItemClick(object sender, EventArgs e) {
        ChangeDelete();
    }

    #endregion

    private void FromOpenMenuItem_Click(object sender, EventArgs e) {
        OpenLeft();
    }
}
}
