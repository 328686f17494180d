/*
 * Handles the main form's setting list and sync result list: opening the two sides, reopening a
 * recent setting file, moving a setting up or down, showing file properties or a property
 * comparison for one selected row, sorting by column, and setting the title. Many handlers here
 * only put a hint in the status bar when the pointer enters a control and clear it on leave. The
 * handlers share the form's state: settings and its mirror in checkedListBoxSettings, items behind
 * syncList, prevSel, eventSkip, settingModified and configSaved. Opening a setting file and moving
 * a setting both first resolve pending edits through CheckSettingModified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace MulSync
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// The menu item and the right-hand open button both call OpenRight, so they behave the
        /// same.
        /// </summary>
        private void ToOpenMenuItem_Click(object sender, EventArgs e)
        {
            OpenRight();
        }

        /// <summary>
        /// The left-hand open button calls OpenLeft.
        /// </summary>
        private void LeftOpenButton_Click(object sender, EventArgs e)
        {
            OpenLeft();
        }

        private void RightOpenButton_Click(object sender, EventArgs e)
        {
            OpenRight();
        }

        /// <summary>
        /// Each hover pair below works the same way: MouseEnter puts a resource string in the
        /// status bar and MouseLeave sets it back to an empty string.
        /// </summary>
        private void FromOpenMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenFrom;
        }

        private void FromOpenMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void ToOpenMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenTo;
        }

        private void ToOpenMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void FromOpenContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenFrom;
        }

        private void FromOpenContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void ToOpenContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenTo;
        }

        private void ToOpenContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void FromToContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetFromTo;
        }

        private void FromToContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void ToFromContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetToFrom;
        }

        private void ToFromContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void KeepContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetKeepBoth;
        }

        private void KeepContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void DeleteContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetDelete;
        }

        private void DeleteContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// History entries map to settingHistory slots 0 to 4, so the first menu item reads slot 0.
        /// A null or empty slot does nothing, so an unused entry is harmless to click.
        /// </summary>
        private void HistoryMenuItem1Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.settingHistory[0]))
            {
                return;
            }
            OpenSyncSetting(this.settingHistory[0], sender, e);
        }

        /// <summary>
        /// Same as the first history entry, using slot 1.
        /// </summary>
        private void HistoryMenuItem2Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.settingHistory[1]))
            {
                return;
            }
            OpenSyncSetting(this.settingHistory[1], sender, e);
        }

        private void HistoryMenuItem3Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.settingHistory[2]))
            {
                return;
            }
            OpenSyncSetting(this.settingHistory[2], sender, e);
        }

        private void HistoryMenuItem4Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.settingHistory[3]))
            {
                return;
            }
            OpenSyncSetting(this.settingHistory[3], sender, e);
        }

        private void HistoryMenuItem5Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.settingHistory[4]))
            {
                return;
            }
            OpenSyncSetting(this.settingHistory[4], sender, e);
        }

        /// <summary>
        /// Opening a file runs in order. If a setting row is selected, its pending edit is checked
        /// first and changeError aborts. Next, unsaved configuration is handled: Cancel aborts, Yes
        /// runs the save handler and aborts unless configSaved is then true, and No goes on and
        /// discards the changes. sender and e are used only to forward to the save handler.
        /// </summary>
        private void OpenSyncSetting(string filename, object sender, EventArgs e)
        {
            // The selected index is read before any dialog appears, so the edit is checked against
            // the row the user was working on.
            int originalPos = this.checkedListBoxSettings.SelectedIndex;
            if (this.checkedListBoxSettings.SelectedIndex != -1 && this.CheckSettingModified(originalPos) == SettingChangeResult.changeError)
            {
                return;
            }
            if (this.configSaved == false)
            {
                DialogResult result = QuerySave();
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    SaveSettingMenuItem_Click(sender, e);

                    if (this.configSaved == false)
                    {
                        return;
                    }
                }
            }

            // If ReadSyncSettingFile returns false, settingFileName becomes empty and SetTitle
            // shows plain "MulSync". configSaved is set to true either way, so a failed read does
            // not prompt for a save later.
            this.settingFileName = this.ReadSyncSettingFile(filename) ? filename : "";
            this.configSaved = true;
            SetTitle(this.settingFileName, false);

            // Results from the earlier setting no longer apply, so the edit boxes, the result list
            // and items are cleared. items can still be null if no comparison has run yet.
            this.textBoxFrom.Text = "";
            this.textBoxTo.Text = "";
            this.textBoxSettingName.Text = "";
            this.syncList.Items.Clear();
            if (this.items != null)
            {
                this.items.Clear();
            }

            // Copy stays disabled until a new result list exists.
            SetCopyEnabled(false);
        }

        /// <summary>
        /// ItemCheck fires before CheckedIndices changes, so the count is corrected by the pending
        /// change. Example: one item checked and being unchecked gives 1 - 1 = 0, which disables
        /// the check button and its menu item. With none checked and one being checked, 0 + 1 = 1
        /// enables them.
        /// </summary>
        private void CheckedListBoxSettings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int checkedItemCount = this.checkedListBoxSettings.CheckedIndices.Count;
            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                checkedItemCount--;
            }

            if (e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
            {
                checkedItemCount++;
            }

            if (checkedItemCount > 0)
            {
                this.checkButton.Enabled = true;
                this.checkMenuItem.Enabled = true;
            }
            else
            {
                this.checkButton.Enabled = false;
                this.checkMenuItem.Enabled = false;
            }

        }

        /// <summary>
        /// The copy menu item and the copy button are always set together, so they stay in step.
        /// </summary>
        private void SetCopyEnabled(bool enabled)
        {
            this.copyMenuItem.Enabled = enabled;
            this.copyButton.Enabled = enabled;
        }

        /// <summary>
        /// Shows the property dialog for the source path of the single selected result row. Zero or
        /// several selected rows do nothing.
        /// </summary>
        private void PropertyLeft()
        {
            int selIndex = -1;

            //何も選択されていない時
            if (syncList.SelectedIndices.Count < 1)
            {
                return;
            }

            //選択が複数の時
            if (this.syncList.SelectedIndices.Count > 1)
            {
                return;
            }

            // The row's Tag holds an index into items, not the row's position. The lookup
            // therefore still works after Sort has reordered the rows.
            selIndex = (int)this.syncList.SelectedItems[0].Tag;

            string path = this.items[selIndex].PathFrom;
            // An empty PathFrom means the item has no source side, so there is nothing to show.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // Any exception from creating or showing the dialog is turned into a warning message
            // box, so the form keeps running.
            try
            {
                FilePropertyDialog pd = new FilePropertyDialog();
                // The form's window handle is given to the dialog before ShowDialog is called.
                pd.Handle = this.Handle;

                pd.ShowDialog(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.mesCantOpenItem, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Mirrors PropertyLeft, but uses the destination path PathTo of the same items entry.
        /// </summary>
        private void PropertyRight()
        {

            int selIndex = -1;

            //何も選択されていない時
            if (this.syncList.SelectedIndices.Count < 1)
            {
                return;
            }

            //選択が複数の時
            if (this.syncList.SelectedIndices.Count > 1)
            {
                return;
            }


            selIndex = (int)this.syncList.SelectedItems[0].Tag;

            string path = this.items[selIndex].PathTo;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            try
            {
                FilePropertyDialog pd = new FilePropertyDialog();
                pd.Handle = this.Handle;
                pd.ShowDialog(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.mesCantOpenItem, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The main menu, context menu and toolbar property controls all call the same two methods,
        /// so changes to the rules belong in PropertyLeft and PropertyRight.
        /// </summary>
        private void FromPropertyMenuItem_Click(object sender, EventArgs e)
        {
            this.PropertyLeft();
        }

        private void FromPropertyMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowFromProperty;
        }

        private void FromPropertyMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void ToPropertyMenuItem_Click(object sender, EventArgs e)
        {
            this.PropertyRight();
        }

        private void ToPropertyMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowToProperty;
        }

        private void ToPropertyMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void FromPropertyContextMenuItem_Click(object sender, EventArgs e)
        {
            this.PropertyLeft();
        }

        private void FromPropertyContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowFromProperty;
        }

        private void FromPropertyContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void ToPropertyContextMenuItem_Click(object sender, EventArgs e)
        {
            this.PropertyRight();
        }

        private void ToPropertyContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowToProperty;
        }

        private void ToPropertyContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void LeftPropertyButton_Click(object sender, EventArgs e)
        {
            this.PropertyLeft();
        }

        private void LeftPropertyButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowFromProperty;
        }

        private void LeftPropertyButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void RightPropertyButton_Click(object sender, EventArgs e)
        {
            this.PropertyRight();
        }

        private void RightPropertyButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesShowToProperty;
        }

        private void RightPropertyButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void LeftOpenButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenFrom;
        }

        private void LeftOpenButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void RightOpenButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesOpenTo;
        }

        private void RightOpenButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// The left arrow button shows the to-from hint and the right arrow button shows the
        /// from-to hint, matching the context menu items with those resources.
        /// </summary>
        private void LeftButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetToFrom;
        }

        private void LeftButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void RightButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetFromTo;
        }

        private void RightButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void KeepButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetKeepBoth;
        }

        private void KeepButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void DeleteButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSetDelete;
        }

        private void DeleteButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// The copy and check buttons follow the same hover-hint pattern.
        /// </summary>
        private void CopyButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesStartSync;
        }

        private void CopyButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void CheckButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesCheckItems;
        }

        private void CheckButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void AllCheckButton_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesCheckItemsAll;
        }

        private void AllCheckButton_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }


        /// <summary>
        /// Each sync state has a row background colour taken from a form field, so changing a field
        /// changes every row that uses it from then on.
        /// </summary>
        private void SetToFromColor(ListViewItem item)
        {
            item.BackColor = this.toFromColor;
        }

        private void SetFromToColor(ListViewItem item)
        {
            item.BackColor = this.fromToColor;
        }

        private void SetConfrictColor(ListViewItem item)
        {
            item.BackColor = this.confrictColor;
        }

        private void SetKeepColor(ListViewItem item)
        {
            item.BackColor = this.keepColor;
        }

        private void SetDeleteColor(ListViewItem item)
        {
            item.BackColor = this.deleteColor;
        }

        /// <summary>
        /// Example: for a path ending in daily.xml, updated false gives "daily.xml - MulSync", and
        /// updated true gives "daily.xml" plus the mesSettingSetChanged suffix. A null or empty
        /// path gives "MulSync". Only FileInfo.Name is used, so the folder never appears in the
        /// title.
        /// </summary>
        private void SetTitle(string settingFilePath, bool updated)
        {
            if (string.IsNullOrEmpty(settingFilePath))
            {
                this.Text = "MulSync";
            }
            else
            {
                FileInfo file = new FileInfo(settingFilePath);
                string filename = file.Name;

                if (updated)
                {
                    this.Text = filename + Properties.Resources.mesSettingSetChanged;
                }
                else
                {
                    this.Text = filename + " - MulSync";
                }
            }
        }


        /// <summary>
        ///  コラムクリック処理
        /// </summary>
        private void SyncList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column that is already sorted reverses the order, and None counts as
            // Ascending. Clicking a different column makes it the sort column and starts it
            // ascending.
            if (listSorter.Column == e.Column)
            {
                switch (this.syncList.Sorting)
                {
                    case SortOrder.Ascending:
                        this.syncList.Sorting = SortOrder.Descending;
                        break;
                    case SortOrder.Descending:
                        this.syncList.Sorting = SortOrder.Ascending;
                        break;
                    case SortOrder.None:
                        this.syncList.Sorting = SortOrder.Ascending;
                        break;
                }
            }
            else
            {
                listSorter.Column = e.Column;
                this.syncList.Sorting = SortOrder.Ascending;
            }

            // The sorter is given the same direction as the list. Assigning ListViewItemSorter and
            // then calling Sort reorders the rows at once.
            listSorter.Sorting = this.syncList.Sorting;
            this.syncList.ListViewItemSorter = listSorter;
            this.syncList.Sort();
        }
        #region 列の入れ替え処理

        /// <summary>
        /// SelectedIndex below 1 covers both no selection (-1) and the first row (0), since neither
        /// can move up.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            //最初なら動かせない
            if (this.checkedListBoxSettings.SelectedIndex < 1)
            {
                return;
            }

            // eventSkip stays true for the whole move and is set back to false on both exits
            // below, including the early return for changeError.
            this.eventSkip = true;

            //前の設定に未保存があったら保存する
            if (prevSel != -1)
            {
                // The setting shown before the move is checked for pending edits. notChanged
                // resets its row text to the stored name, changeError cancels the move, and any
                // other result lets the move go on.
                SettingChangeResult result = this.CheckSettingModified(prevSel);
                if (result == SettingChangeResult.notChanged)
                {
                    SyncSetting setting = this.settings[prevSel];
                    this.checkedListBoxSettings.Items[prevSel] = setting.Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    this.eventSkip = false;
                    return;
                }
            }

            //選択されている列を上にずらす
            int targetIndex = this.checkedListBoxSettings.SelectedIndex;
            //チェックを外す
            if (this.checkedListBoxSettings.GetItemCheckState(targetIndex) == CheckState.Checked)
            {
                // Unchecking raises ItemCheck, which recounts the checked rows and can disable the
                // check button before the rows are swapped.
                this.checkedListBoxSettings.SetItemCheckState(targetIndex, CheckState.Unchecked);
            }


            //設定をリストで入れ替え
            {
                // The two settings swap places. Example: with targetIndex 2, settings[2] and
                // settings[1] trade places, so the selected setting becomes index 1.
                SyncSetting temp = this.settings[targetIndex];
                this.settings[targetIndex] = this.settings[targetIndex - 1];
                this.settings[targetIndex - 1] = temp;
            }

            //設定ウインドウの表示制御
            this.textBoxFrom.Text = "";
            // The editor is emptied and given fresh filter and copy lists. This keeps values from
            // the setting shown before from being applied to whichever setting is selected next.
            this.textBoxTo.Text = "";
            this.textBoxSettingName.Text = "";

            this.dirFilter = new List<FilterSet>();
            this.fileFilter = new List<FilterSet>();
            this.copySettings = new List<CopySet>();


            //SelectedIndexChangedを飛ばすテキストのクリアをした時の動作制御
            this.prevSel = -1;
            // prevSel is set to -1 before clearing the selection, so nothing left behind refers to
            // a row that has now moved.
            this.checkedListBoxSettings.SelectedIndex = -1;
            //リストの見た目を入れ替える
            this.checkedListBoxSettings.Items[targetIndex] = this.settings[targetIndex].Name;
            // Only the two swapped rows are rewritten from settings, which keeps the list text in
            // the same order as the settings list.
            this.checkedListBoxSettings.Items[targetIndex - 1] = this.settings[targetIndex - 1].Name;

            // The order is now a change to the configuration rather than an edit to one setting.
            // So settingModified is cleared and configSaved is set false, which marks the title
            // and makes OpenSyncSetting ask to save.
            this.settingModified = false;
            this.configSaved = false;
            this.SetTitle(this.settingFileName, true);

            this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSetting;
            this.eventSkip = false;
        }

        /// <summary>
        /// Moving down needs two guards: -1 for no selection and Count - 1 for the last row. This
        /// is unlike moving up, where one check covers both.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            //どれも選択されてない時
            if (this.checkedListBoxSettings.SelectedIndex == -1)
            {
                return;
            }

            //最後なら動かせない
            if (this.checkedListBoxSettings.SelectedIndex == this.checkedListBoxSettings.Items.Count - 1)
            {
                return;
            }

            // Apart from the guards, this follows buttonUp_Click step by step, with targetIndex +
            // 1 in place of targetIndex - 1.
            this.eventSkip = true;

            //前の設定に未保存があったら保存する
            if (prevSel != -1)
            {
                SettingChangeResult result = this.CheckSettingModified(prevSel);
                if (result == SettingChangeResult.notChanged)
                {
                    SyncSetting setting = this.settings[prevSel];
                    this.checkedListBoxSettings.Items[prevSel] = setting.Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    this.eventSkip = false;
                    return;
                }
            }

            //選択されている列を下にずらす
            int targetIndex = this.checkedListBoxSettings.SelectedIndex;
            //チェックを外す
            if (this.checkedListBoxSettings.GetItemCheckState(targetIndex) == CheckState.Checked)
            {
                this.checkedListBoxSettings.SetItemCheckState(targetIndex, CheckState.Unchecked);
            }

            //設定をリストで入れ替え
            {
                SyncSetting temp = this.settings[targetIndex];
                // Example: with targetIndex 0 in a list of three, settings[0] and settings[1]
                // trade places.
                this.settings[targetIndex] = this.settings[targetIndex + 1];
                this.settings[targetIndex + 1] = temp;
            }

            //設定ウインドウの表示制御
            this.textBoxFrom.Text = "";
            this.textBoxTo.Text = "";
            this.textBoxSettingName.Text = "";

            this.dirFilter = new List<FilterSet>();
            this.fileFilter = new List<FilterSet>();
            this.copySettings = new List<CopySet>();


            //SelectedIndexChangedを飛ばすテキストのクリアをした時の動作制御
            this.prevSel = -1;
            this.checkedListBoxSettings.SelectedIndex = -1;
            //リストの見た目を入れ替える
            this.checkedListBoxSettings.Items[targetIndex] = this.settings[targetIndex].Name;
            // Rows targetIndex and targetIndex + 1 are refreshed to match the swapped settings.
            this.checkedListBoxSettings.Items[targetIndex + 1] = this.settings[targetIndex + 1].Name;

            this.settingModified = false;
            this.configSaved = false;
            this.SetTitle(this.settingFileName, true);

            this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSetting;
            this.eventSkip = false;
        }

        private void buttonUp_Enter(object sender, EventArgs e)
        {
            // These handlers use Enter and Leave, which are focus events, so the hint shows while
            // the button has focus rather than while the pointer is over it.
            toolStripStatusLabel1.Text = Properties.Resources.mesSettingUp;
        }

        private void buttonUp_Leave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        private void buttonDown_Enter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = Properties.Resources.mesSettingDown;
        }

        private void buttonDown_Leave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        #endregion

        private void propCompareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the property comparison for the selected row.
            this.ShowCompare();
        }

        /// <summary>
        /// ファイルプロパティを比較表示するダイアログを表示する
        /// </summary>
        private void ShowCompare()
        {

            // Like the property dialogs, this needs exactly one selected row and finds its items
            // entry through Tag. It passes both sides' InfoFrom and InfoTo to a modal
            // PropCompareForm, and disposes the form after ShowDialog returns, because a form
            // shown modally is not disposed when it closes.
            int selIndex = -1;

            //何も選択されていない時
            if (this.syncList.SelectedIndices.Count < 1)
            {
                return;
            }

            //選択が複数の時
            if (this.syncList.SelectedIndices.Count > 1)
            {
                return;
            }

            selIndex = (int)this.syncList.SelectedItems[0].Tag;

            // Either side may hold whatever the item stores for a missing file; they are passed to
            // the form unchanged.
            var infoFrom = this.items[selIndex].InfoFrom;
            var infoTo = this.items[selIndex].InfoTo;

            PropCompareForm f = new PropCompareForm();
            f.InfoFrom = infoFrom;
            f.InfoTo = infoTo;
            f.ShowDialog(this);
            f.Dispose();

        }

        private void propCompareToolStripMenuItem_Enter(object sender, EventArgs e)
        {
            // The compare item also uses the focus-based Enter and Leave events for its hint.
            toolStripStatusLabel1.Text = Properties.Resources.mesCompare;
        }

        private void propCompareToolStripMenuItem_Leave(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. It is disposed only when disposing is
            // true and components is not null, and then the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
