/*
 * Handles the main window's response to user actions on the comparison list and to the end of a
 * background copy. Selection changes feed ChangeDirectionButtons, which enables or disables
 * buttons and menu items based on the selected entry's OriginalDirection and on whether its From
 * or To file is present. The direction buttons and their menu twins route into ChangeLeft and
 * ChangeRight, which rewrite each selected top-level item's Direction, row text and colour, and
 * move the item between the per-direction counters in itemsCount through ChangeCount before
 * SetStatusCount refreshes the status bar. CopyFileEnd runs when the copy worker finishes: it
 * empties the list and targets, zeroes the counters, disables per-entry controls and reports the
 * outcome. Every method here relies on the same mapping, where a list row's Tag holds the index of
 * its entry in items, not the row's position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MulSync
{
    public partial class MainForm : BaseForm
    {

        /// <summary>
        /// Completion handler with the RunWorkerCompleted signature. It first resets the window to
        /// an empty comparison state, then reports one of three outcomes: aborted or cancelled,
        /// success when CopyResult is true, or failure otherwise. The list, targets and counters
        /// are cleared and copying is disabled, so nothing is left to copy until the list is filled
        /// again.
        /// </summary>
        private void CopyFileEnd(object sender, RunWorkerCompletedEventArgs e)
        {
            syncList.Items.Clear();
            // Clears the collection of copy targets alongside the visible rows, so the list and
            // the targets stay in step.
            targets.targets.Clear();
            SetCopyEnabled(false);
            // Zeroes all five counter slots, the same slots 0 through 4 that ChangeCount moves
            // items between. targetsCount is also reset, so SetStatusCount then shows zeros.
            for (int i = 0; i < 5; i++)
            {
                itemsCount[i] = 0;
            }
            targetsCount = 0;
            SetStatusCount();
            // These are the same controls that ChangeDirectionButtons turns off when nothing is
            // selected. With the list now empty, no entry can be opened, compared or redirected.
            leftOpenButton.Enabled = false;
            leftPropertyButton.Enabled = false;
            rightOpenButton.Enabled = false;
            rightPropertyButton.Enabled = false;
            compareButton.Enabled = false;
            leftButton.Enabled = false;
            rightButton.Enabled = false;
            keepButton.Enabled = false;
            deleteButton.Enabled = false;
            fromOpenMenuItem.Enabled = false;
            fromPropertyMenuItem.Enabled = false;
            toOpenMenuItem.Enabled = false;
            toPropertyMenuItem.Enabled = false;
            compareBaseMenuItem.Enabled = false;
            compareToolStripMenuItem.Enabled = false;
            toFromMenuItem.Enabled = false;
            fromToMenuItem.Enabled = false;
            keepMenuItem.Enabled = false;
            deleteMenuItem.Enabled = false;
            // The form is enabled before any message box or error dialog is shown below.
            this.Enabled = true;
            // Abort and cancellation are checked first, so either one is reported as an abort
            // whatever CopyResult holds.
            if (copyProc.Aborted || e.Cancelled)
            {
                // taskbar may be null, and every taskbar call in this method is guarded for that
                // case.
                if (taskbar != null)
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_INDETERMINATE);
                MessageBox.Show(Properties.Resources.mesAborted, "MulSync", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (copyProc.CopyResult)
            {
                // On success the taskbar shows a full bar, 100 of 100, in the normal state while
                // the completion message is open.
                if (taskbar != null)
                {
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NORMAL);
                    taskbar.SetProgressValue(this.Handle, 100, 100);
                }
                // The completion message and the copied and failed file counts are written to the
                // trace under the operation log levels.
                Trace.TraceEvent(TraceEventType.Error, (int)LogLevel.OP, Properties.Resources.mesCompleted);
                Trace.TraceEvent(TraceEventType.Verbose, (int)LogLevel.OP_DETAIL1, "Copied files : " + copyProc.CopiedCount.ToString());
                Trace.TraceEvent(TraceEventType.Verbose, (int)LogLevel.OP_DETAIL2, "Copy error files : " + copyProc.CopyErrorCount.ToString());
                MessageBox.Show(Properties.Resources.mesCompleted, "MulSync", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // On failure the taskbar shows a full bar in the error state while the messages
                // are open.
                if (taskbar != null)
                {
                    taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_ERROR);
                    taskbar.SetProgressValue(this.Handle, 100, 100);
                }
                string msg;
                // When the stop-at-first-error option is checked, the message includes
                // copyProc.ErrorMessage for the failure. Otherwise a summary message is used, and
                // errorForm is shown modally after the message box is closed.
                if (stop1stToolStripMenuItem.Checked)
                {
                    msg = Properties.Resources.mesFileCopyFailed + copyProc.ErrorMessage;
                }
                else
                {
                    msg = Properties.Resources.mesSomeCopyFailed;
                }
                Trace.TraceEvent(TraceEventType.Error, (int)LogLevel.OP_ERROR, Properties.Resources.mesFileCopyFailed);
                Trace.TraceEvent(TraceEventType.Error, (int)LogLevel.OP_DETAIL1, "Copied files : " + copyProc.CopiedCount.ToString());
                Trace.TraceEvent(TraceEventType.Error, (int)LogLevel.OP_DETAIL2, "Copy error files : " + copyProc.CopyErrorCount.ToString());
                MessageBox.Show(msg, "MulSync", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorForm.ShowDialog(this);
            }
            // This cleanup runs for every outcome, after the modal dialogs above are dismissed.
            // errorForm is disposed even when it was not shown, and the taskbar progress is
            // cleared, so each state set above is visible only while its message is open.
            copyDialog.Close();
            errorForm.Dispose();
            if (taskbar != null)
                taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NOPROGRESS);
        }

        /// <summary>
        /// Lays out the settings area by hand, scaling design sizes from 96 DPI by dpiNew / 96f.
        /// For example, at 144 DPI the factor is 1.5 and a 220-pixel value becomes 330. The method
        /// returns at once while _shown is false.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (!_shown)
                return;
            // SuspendLayout holds automatic layout while many sizes change. ResumeLayout(false) at
            // the end resumes layout without forcing an immediate layout pass.
            this.SuspendLayout();
            this.ApplyFont(this);
            Win32.RECT window;
            // The client rectangle's Right edge is the available width used to size the two main
            // table columns.
            Win32.GetClientRect(this.Handle, out window);

            // border is a fixed 4 plus the group box's left and right padding. It is subtracted
            // from the group box width to get the width of each inner row.
            int border = 4 + groupBoxSetting.Padding.Left + groupBoxSetting.Padding.Right;
            // pads is a scaled 16-pixel top offset and padm a scaled 2-pixel margin, used for
            // placement and spacing below.
            int pads = (int)(16 * (dpiNew / 96f));
            int padm = (int)(2 * (dpiNew / 96f));

            mainTable.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, (int)(220 * (dpiNew / 96f)));
            mainTable.RowStyles[0] = new RowStyle(SizeType.Absolute, (int)(260 * (dpiNew / 96f)));
            // wx is the width left after column 0, and column 1 takes wx minus another scaled 220.
            // For example, at 96 DPI with a client width of 1000, column 0 is 220, wx is 780 and
            // column 1 is 560.
            int wx = window.Right - (int)mainTable.ColumnStyles[0].Width;
            mainTable.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, wx - (int)(220 * (dpiNew / 96f)));
            SettingGroup.Size = new Size((int)(216 * (dpiNew / 96f)), (int)(256 * (dpiNew / 96f)));
            groupBoxSetting.Location = new Point(0, 0);
            // The group box takes wx less two padm margins, for example 780 - 4 = 776 at 96 DPI.
            groupBoxSetting.Size = new Size((wx - padm * 2), (int)(256 * (dpiNew / 96f)));
            flowLayoutPanelSettings.Size = new Size((int)(212 * (dpiNew / 96f)), (int)(230 * (dpiNew / 96f)));
            flowLayoutPanelSettings.Location = new Point(padm, pads);
            flowLayoutPanelSettings.Margin = new Padding(padm);
            tableLayoutPanelUpDown.Size = new Size((int)(200 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            tableLayoutPanelAction.Size = new Size((int)(200 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            tableLayoutPanelUpDown.ColumnStyles[0].Width = (int)(100 * (dpiNew / 96f));
            tableLayoutPanelUpDown.ColumnStyles[1].Width = (int)(100 * (dpiNew / 96f));
            tableLayoutPanelAction.ColumnStyles[0].Width = (int)(100 * (dpiNew / 96f));
            tableLayoutPanelAction.ColumnStyles[1].Width = (int)(100 * (dpiNew / 96f));
            // Minimum sizes are set before the widths computed further down, so those computations
            // cannot shrink these controls below them.
            flowLayoutPanelSource.MinimumSize = new Size((int)(320 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            flowLayoutPanelTarget.MinimumSize = new Size((int)(320 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            flowLayoutPanelCommands.MinimumSize = new Size((int)(200 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            checkedListBoxSettings.Width = (int)(200 * (dpiNew / 96f));
            checkedListBoxSettings.Height = (int)(160 * (dpiNew / 96f));
            labelSettingName.MinimumSize = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            labelSyncSource.MinimumSize = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            labelSyncDestination.MinimumSize = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            tableLayoutPanelDetail.MinimumSize = new Size((int)(320 * (dpiNew / 96f)), (int)(32 * (dpiNew / 96f)));
            textBoxSettingName.MinimumSize = new Size((int)(320 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            textBoxFrom.MinimumSize = new Size((int)(258 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            textBoxTo.MinimumSize = new Size((int)(258 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            checkBoxNoSubFolder.MinimumSize = new Size((int)(238 * (dpiNew / 96f)), (int)(28 * (dpiNew / 96f)));
            flowLayoutPanelCommands.Size = new Size((int)(200 * (dpiNew / 96f)), (int)(33 * (dpiNew / 96f)));
            labelSettingName.Size = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            labelSyncSource.Size = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            labelSyncDestination.Size = new Size((int)(90 * (dpiNew / 96f)), (int)(17 * (dpiNew / 96f)));
            textBoxSettingName.Size = new Size((int)(320 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            textBoxFrom.Size = new Size((int)(258 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            textBoxTo.Size = new Size((int)(258 * (dpiNew / 96f)), (int)(27 * (dpiNew / 96f)));
            checkBoxNoSubFolder.Size = new Size((int)(238 * (dpiNew / 96f)), (int)(28 * (dpiNew / 96f)));
            buttonFromSelect.Width = (int)(59 * (dpiNew / 96f)); buttonFromSelect.Height = (int)(30 * (dpiNew / 96f));
            buttonToSelect.Width = (int)(59 * (dpiNew / 96f)); buttonToSelect.Height = (int)(30 * (dpiNew / 96f));
            buttonDetail.Width = (int)(72 * (dpiNew / 96f)); buttonDetail.Height = (int)(30 * (dpiNew / 96f));
            buttonAdd.Width = (int)(70 * (dpiNew / 96f)); buttonAdd.Height = (int)(28 * (dpiNew / 96f));
            buttonUpdate.Width = (int)(70 * (dpiNew / 96f)); buttonUpdate.Height = (int)(28 * (dpiNew / 96f));
            buttonUp.Width = (int)(93 * (dpiNew / 96f)); buttonUp.Height = (int)(28 * (dpiNew / 96f));
            buttonDown.Width = (int)(93 * (dpiNew / 96f)); buttonDown.Height = (int)(28 * (dpiNew / 96f));
            buttonNew.Width = (int)(93 * (dpiNew / 96f)); buttonNew.Height = (int)(30 * (dpiNew / 96f));
            buttonDelete.Width = (int)(93 * (dpiNew / 96f)); buttonDelete.Height = (int)(30 * (dpiNew / 96f));
            // Each computed width is clamped to at least 2 before use, so a very narrow window
            // does not produce zero or negative widths at that step.
            int tw = groupBoxSetting.Width - border;
            if (tw < 2) tw = 2;
            textBoxSettingName.Width = tw;
            flowLayoutPanelSource.Width = groupBoxSetting.Width - border;
            flowLayoutPanelSource.Height = (int)(32 * (dpiNew / 96f));
            // The width is read back from the panel rather than reusing the computed value, so the
            // text box is fitted to the width the panel actually took.
            tw = flowLayoutPanelSource.Width;
            if (tw < 2) tw = 2;
            // The text box gets the panel width minus the select button, minus 12, minus two padm
            // margins. For example, with a 776-pixel group box and padding of 3 on each side,
            // border is 10 and the panel is 766, so the text box is 766 - 59 - 12 - 4 = 691 at 96
            // DPI.
            tw = tw - buttonFromSelect.Width - 12;
            if (tw < 2) tw = 2;
            textBoxFrom.Width = tw - padm * 2;
            // The select button is placed 5 pixels to the right of the text box's right edge,
            // which keeps the two side by side.
            buttonFromSelect.Left = textBoxFrom.Left + textBoxFrom.Width + 5;
            // The destination row repeats the source row's steps with textBoxTo and
            // buttonToSelect.
            flowLayoutPanelTarget.Width = groupBoxSetting.Width - border;
            flowLayoutPanelTarget.Height = (int)(32 * (dpiNew / 96f));
            tw = flowLayoutPanelTarget.Width;
            if (tw < 2) tw = 2;
            tw = tw - buttonToSelect.Width - 12;
            if (tw < 2) tw = 2;
            textBoxTo.Width = tw - padm * 2;
            buttonToSelect.Left = textBoxTo.Left + textBoxTo.Width + 5;
            tableLayoutPanelDetail.Width = groupBoxSetting.Width - border;
            tableLayoutPanelDetail.Height = (int)(32 * (dpiNew / 96f));
            tw = tableLayoutPanelDetail.Width;
            if (tw < 2) tw = 2;
            // ww is a fixed 249, not multiplied by the scale factor. Column 0 gets the larger of
            // 249 and the panel width minus column 1's scaled 78. For example, a 766 panel gives
            // hh = 688, so column 0 is 688; a 320 panel gives hh = 242, so column 0 stays 249.
            int ww = 249;
            tableLayoutPanelDetail.ColumnStyles[1].Width = (int)(78 * (dpiNew / 96f));
            int hh = (tableLayoutPanelDetail.Width) - (int)tableLayoutPanelDetail.ColumnStyles[1].Width;
            if (ww < hh)
                tableLayoutPanelDetail.ColumnStyles[0].Width = hh;
            else
                tableLayoutPanelDetail.ColumnStyles[0].Width = ww;
            tw = tableLayoutPanelDetail.Width;
            // The check box fills the detail row except for the detail button and 14 more pixels,
            // clamped to at least 2.
            tw = tw - buttonDetail.Width - 14;
            if (tw < 2) tw = 2;
            checkBoxNoSubFolder.Width = tw;
            checkBoxNoSubFolder.Height = (int)(20 * (dpiNew / 96f));
            // The rows are stacked top to bottom, and each Top uses the Top and Height just
            // assigned to the row above plus twice its bottom margin. The order matters, because
            // moving a line would read a stale position. For example, a label at Top 10 with
            // Height 17 and Margin.Bottom 3 puts the next row at Top 33.
            textBoxSettingName.Top = labelSettingName.Top + labelSettingName.Height + labelSettingName.Margin.Bottom * 2;
            labelSyncSource.Top = textBoxSettingName.Top + textBoxSettingName.Height + textBoxSettingName.Margin.Bottom * 2;
            flowLayoutPanelSource.Top = labelSyncSource.Top + labelSyncSource.Height + labelSyncSource.Margin.Bottom * 2;
            labelSyncDestination.Top = flowLayoutPanelSource.Top + flowLayoutPanelSource.Height + flowLayoutPanelSource.Margin.Bottom * 2;
            flowLayoutPanelTarget.Top = labelSyncDestination.Top + labelSyncDestination.Height + labelSyncDestination.Margin.Bottom * 2;
            tableLayoutPanelDetail.Top = flowLayoutPanelTarget.Top + flowLayoutPanelTarget.Height + flowLayoutPanelTarget.Margin.Bottom * 2;
            flowLayoutPanelCommands.Top = tableLayoutPanelDetail.Top + tableLayoutPanelDetail.Height + tableLayoutPanelDetail.Margin.Bottom * 2;

            // The two status labels each get half the strip width by integer division, so a
            // 501-pixel strip gives 250 each.
            tw = statusStrip1.Width;
            tw = tw / 2;
            toolStripStatusLabel1.Width = tw;
            toolStripStatusLabel2.Width = tw;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both check menu items call CheckTargetFiles and differ only in the flag they pass: false
        /// here, true for the "all" item.
        /// </summary>
        private void CheckMenuItem_Click(object sender, EventArgs e)
        {
            CheckTargetFiles(false);
        }

        private void AllCheckMenuItem_Click(object sender, EventArgs e)
        {
            CheckTargetFiles(true);
        }

        private void CopyMenuItem_Click(object sender, EventArgs e)
        {
            StartFileCopy();
        }

        private void SyncList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeDirectionButtons();
        }

        /// <summary>
        /// Entering the list recomputes the controls too, so they match the current selection when
        /// focus returns without the selection changing.
        /// </summary>
        private void SyncList_Enter(object sender, EventArgs e)
        {
            ChangeDirectionButtons();
        }

        /// <summary>
        /// Chooses the enabled state of every per-entry button and menu item from the selection.
        /// Nothing selected disables all of them. Several selected leaves only the direction, keep
        /// and delete actions. A single entry is judged by its own data.
        /// </summary>
        private void ChangeDirectionButtons()
        {
            int itemIndex = -1;
            if (syncList.SelectedIndices.Count < 1)
            {
                leftOpenButton.Enabled = false;
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;
                leftButton.Enabled = false;
                rightButton.Enabled = false;
                keepButton.Enabled = false;
                deleteButton.Enabled = false;
                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toFromMenuItem.Enabled = false;
                fromToMenuItem.Enabled = false;
                keepMenuItem.Enabled = false;
                deleteMenuItem.Enabled = false;
                return;
            }
            // With several entries selected, only actions that ChangeLeft, ChangeRight, ChangeKeep
            // and ChangeDelete can apply to many rows stay on. Open, property and compare act on
            // one entry, so they are turned off.
            if (syncList.SelectedIndices.Count > 1)
            {
                leftOpenButton.Enabled = false;
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;
                leftButton.Enabled = true;
                rightButton.Enabled = true;
                keepButton.Enabled = true;
                deleteButton.Enabled = true;
                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toFromMenuItem.Enabled = true;
                fromToMenuItem.Enabled = true;
                keepMenuItem.Enabled = true;
                deleteMenuItem.Enabled = true;
                return;
            }
            // The row's Tag holds the entry's index in items, which is not necessarily the row's
            // position in the list.
            itemIndex = (int)syncList.SelectedItems[0].Tag;
            // Only top-level entries, those with ParentDirection -1, can be acted on. ChangeLeft
            // and ChangeRight also skip every other entry.
            if (items[itemIndex].ParentDirection != -1)
            {
                leftOpenButton.Enabled = false;
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;
                leftButton.Enabled = false;
                rightButton.Enabled = false;
                keepButton.Enabled = false;
                deleteButton.Enabled = false;
                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toFromMenuItem.Enabled = false;
                fromToMenuItem.Enabled = false;
                keepMenuItem.Enabled = false;
                deleteMenuItem.Enabled = false;
                return;
            }
            // DirectionForFrom to DirectionConflict are handled. Any other value leaves every
            // control in the state it had before.
            switch (items[itemIndex].OriginalDirection)
            {
                case DirectionForFrom:
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    // Without a From file, copying From to To and opening or inspecting the From
                    // side are disabled. The left open and property buttons belong to the From
                    // side, just as OpenLeft reads PathFrom.
                    if (string.IsNullOrEmpty(items[itemIndex].FileFrom))
                    {
                        rightButton.Enabled = false;
                        fromToMenuItem.Enabled = false;
                        fromOpenMenuItem.Enabled = false;
                        fromPropertyMenuItem.Enabled = false;
                        leftOpenButton.Enabled = false;
                        leftPropertyButton.Enabled = false;
                    }
                    break;
                case DirectionForTo:
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    // This mirrors the case above: without a To file, copying leftwards and
                    // opening or inspecting the To side are disabled.
                    if (string.IsNullOrEmpty(items[itemIndex].FileTo))
                    {
                        leftButton.Enabled = false;
                        toFromMenuItem.Enabled = false;
                        toOpenMenuItem.Enabled = false;
                        toPropertyMenuItem.Enabled = false;
                        rightOpenButton.Enabled = false;
                        rightPropertyButton.Enabled = false;
                    }
                    break;
                // For DirectionDirFrom only the To side can be opened, and only the leftward
                // direction, keep and delete are offered. DirectionDirTo below is the mirror
                // image.
                case DirectionDirFrom:
                    leftOpenButton.Enabled = false;
                    leftPropertyButton.Enabled = false;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = false;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = false;
                    fromPropertyMenuItem.Enabled = false;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = false;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    break;
                case DirectionDirTo:
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = false;
                    rightPropertyButton.Enabled = false;
                    compareButton.Enabled = true;
                    leftButton.Enabled = false;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = false;
                    toPropertyMenuItem.Enabled = false;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = false;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    break;
                // A conflict has both sides present, so every action is offered.
                case DirectionConflict:
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Each button has a menu twin that calls the same method: leftButton and toFromMenuItem
        /// call ChangeLeft, rightButton and fromToMenuItem call ChangeRight, and the keep and
        /// delete pairs call ChangeKeep and ChangeDelete.
        /// </summary>
        private void LeftButton_Click(object sender, EventArgs e)
        {
            ChangeLeft();
        }

        private void ToFromMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLeft();
        }

        private void RightButton_Click(object sender, EventArgs e)
        {
            ChangeRight();
        }

        private void FromToMenuItem_Click(object sender, EventArgs e)
        {
            ChangeRight();
        }

        private void KeepButton_Click(object sender, EventArgs e)
        {
            ChangeKeep();
        }

        private void KeepMenuItem_Click(object sender, EventArgs e)
        {
            ChangeKeep();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            ChangeDelete();
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            ChangeDelete();
        }

        /// <summary>
        /// Opens the From-side path of the single selected entry with Process.Start. It does
        /// nothing when zero or several rows are selected or when PathFrom is null or empty. Any
        /// exception from the start is caught and shown as a warning.
        /// </summary>
        private void OpenLeft()
        {
            int itemIndex = -1;
            if (syncList.SelectedIndices.Count < 1)
            {
                return;
            }
            if (syncList.SelectedIndices.Count > 1)
            {
                return;
            }
            itemIndex = (int)syncList.SelectedItems[0].Tag;
            string path = items[itemIndex].PathFrom;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.mesCantOpenFile, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This is the To-side counterpart of OpenLeft: it opens PathTo under the same
        /// single-selection and empty-path rules.
        /// </summary>
        private void OpenRight()
        {
            int itemIndex = -1;
            if (syncList.SelectedIndices.Count < 1)
            {
                return;
            }
            if (syncList.SelectedIndices.Count > 1)
            {
                return;
            }
            itemIndex = (int)syncList.SelectedItems[0].Tag;
            string path = items[itemIndex].PathTo;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.mesCantOpenFile, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moves one item from the counter of its previous direction to the counter of its new
        /// direction. DirectionForFrom and DirectionDirFrom share slot 0, DirectionForTo and
        /// DirectionDirTo share slot 1, OperationDelete uses slot 2, DirectionConflict uses slot 3
        /// and DirectionDoSame uses slot 4. For example, changing from DirectionConflict to
        /// DirectionForFrom decrements slot 3 and increments slot 0. Any other value changes no
        /// counter on that side, so totals only stay consistent when both values are in range.
        /// </summary>
        private void ChangeCount(int previous, int next)
        {
            // The previous counter is decremented before the next one is incremented, so passing
            // the same value twice leaves the totals unchanged. For example, DirectionForFrom to
            // DirectionDirFrom also leaves slot 0 unchanged, because both values share it.
            switch (previous)
            {
                case DirectionForFrom:
                    itemsCount[0] -= 1;
                    break;
                case DirectionForTo:
                    itemsCount[1] -= 1;
                    break;
                case DirectionDirFrom:
                    itemsCount[0] -= 1;
                    break;
                case DirectionDirTo:
                    itemsCount[1] -= 1;
                    break;
                case DirectionConflict:
                    itemsCount[3]--;
                    break;
                case DirectionDoSame:
                    itemsCount[4]--;
                    break;
                case OperationDelete:
                    itemsCount[2]--;
                    break;
            }
            switch (next)
            {
                case DirectionForFrom:
                    itemsCount[0] += 1;
                    break;
                case DirectionForTo:
                    itemsCount[1] += 1;
                    break;
                case DirectionDirFrom:
                    itemsCount[0] += 1;
                    break;
                case DirectionDirTo:
                    itemsCount[1] += 1;
                    break;
                case DirectionConflict:
                    itemsCount[3]++;
                    break;
                case DirectionDoSame:
                    itemsCount[4]++;
                    break;
                case OperationDelete:
                    itemsCount[2]++;
                    break;
            }
        }

        /// <summary>
        /// Sets each selected top-level entry to copy from To to From. The new value is chosen from
        /// the entry's OriginalDirection. Entries with no To file keep their current direction, and
        /// there is no case for DirectionDirTo, so those entries are left as they are.
        /// </summary>
        private void ChangeLeft()
        {
            int itemIndex = -1;
            if (syncList.SelectedIndices.Count < 1)
            {
                return;
            }
            // BeginUpdate and EndUpdate suppress redraws while many rows change, and
            // SetStatusCount refreshes the counts once after the loop.
            syncList.BeginUpdate();
            int selectCount = syncList.SelectedIndices.Count;
            // The selected indices are copied into an array first, so the loop works on a fixed
            // snapshot of the selection.
            int[] selectIndices = new int[selectCount];
            syncList.SelectedIndices.CopyTo(selectIndices, 0);
            for (int i = 0; i < selectCount; i++)
            {
                itemIndex = selectIndices[i];
                // selectIndices holds list positions; the row's Tag then gives the index into
                // items.
                ListViewItem lvi = syncList.Items[itemIndex];
                int index = (int)(lvi.Tag);
                SyncTargetItem item = items[index];
                if (item.ParentDirection == -1)
                {
                    // prevDir is captured before Direction is overwritten, so ChangeCount takes
                    // the entry out of its current counter rather than the counter for
                    // OriginalDirection. For example, a conflict already switched right has
                    // prevDir DirectionForTo: slot 1 loses one and slot 0 gains one.
                    int prevDir = item.Direction;
                    switch (item.OriginalDirection)
                    {
                        case DirectionForFrom:
                            // With no To file there is nothing to copy leftwards, so the break
                            // leaves the direction, counters and row unchanged.
                            if (string.IsNullOrEmpty(item.FileTo))
                            {
                                break;
                            }
                            item.Direction = DirectionForFrom;
                            ChangeCount(prevDir, DirectionForFrom);
                            // Column 1's text and the row colour are updated together with
                            // Direction, so the row shows the new direction.
                            lvi.SubItems[1].Text = Properties.Resources.mesToFrom;
                            SetToFromColor(lvi);
                            break;
                        case DirectionForTo:
                            if (string.IsNullOrEmpty(item.FileTo))
                            {
                                break;
                            }
                            item.Direction = DirectionForFrom;
                            ChangeCount(prevDir, DirectionForFrom);
                            lvi.SubItems[1].Text = Properties.Resources.mesToFrom;
                            SetToFromColor(lvi);
                            break;
                        case DirectionDirFrom:
                            // This case uses DirectionDirFrom instead of DirectionForFrom, and the
                            // same value is passed to the item's sub-entries on the To side.
                            SetToSubItemAction(item.FileTo, index, DirectionDirFrom);
                            item.Direction = DirectionDirFrom;
                            ChangeCount(prevDir, DirectionDirFrom);
                            lvi.SubItems[1].Text = Properties.Resources.mesToFrom;
                            SetToFromColor(lvi);
                            break;
                        // Sub-entries are updated only for sides that are not plain files. The
                        // From side gets OperationDelete and the To side gets DirectionForFrom,
                        // while the item itself gets DirectionForFrom.
                        case DirectionConflict:
                            if (!item.FromIsFile)
                            {
                                SetFromSubItemAction(item.FileFrom, index, OperationDelete);
                            }
                            if (!item.ToIsFile)
                            {
                                SetToSubItemAction(item.FileTo, index, DirectionForFrom);
                            }
                            item.Direction = DirectionForFrom;
                            ChangeCount(prevDir, DirectionForFrom);
                            lvi.SubItems[1].Text = Properties.Resources.mesToFrom;
                            SetToFromColor(lvi);
                            break;
                        // An entry whose sides were found equal is handled like DirectionForFrom,
                        // and it still needs a To file to copy from.
                        case DirectionDoSame:
                            if (string.IsNullOrEmpty(item.FileTo))
                            {
                                break;
                            }
                            item.Direction = DirectionForFrom;
                            ChangeCount(prevDir, DirectionForFrom);
                            lvi.SubItems[1].Text = Properties.Resources.mesToFrom;
                            SetToFromColor(lvi);
                            break;
                    }
                }
            }
            SetStatusCount();
            syncList.EndUpdate();
        }

        /// <summary>
        /// This is the mirror of ChangeLeft: it sets selected top-level items to copy rightwards.
        /// The roles of FileFrom and FileTo, of DirectionForFrom and DirectionForTo and of
        /// DirectionDirFrom and DirectionDirTo are swapped, and DirectionDirFrom has no effect.
        /// </summary>
        private void ChangeRight()
        {
            int itemIndex = -1;
            if (syncList.SelectedIndices.Count < 1)
            {
                return;
            }
            syncList.BeginUpdate();
            int selectCount = syncList.SelectedIndices.Count;
            int[] selectIndices = new int[selectCount];
            syncList.SelectedIndices.CopyTo(selectIndices, 0);
            for (int i = 0; i < selectCount; i++)
            {
                itemIndex = selectIndices[i];
                ListViewItem lvi = syncList.Items[itemIndex];
                int index = (int)(lvi.Tag);
                SyncTargetItem item = items[index];
                // As in ChangeLeft, child entries are skipped and only top-level entries change.
                if (item.ParentDirection == -1)
                {
                    // The current Direction is kept here so the counter move starts from it, as in
                    // ChangeLeft.
                    int prevDir = item.Direction;
                    switch (item.OriginalDirection)
                    {
                        case DirectionForFrom:
                            // With no From file there is nothing to copy rightwards, so the entry
                            // is left unchanged.
                            if (string.IsNullOrEmpty(item.FileFrom))
                            {
                                break;
                            }
                            item.Direction = DirectionForTo;
                            ChangeCount(prevDir, DirectionForTo);
                            lvi.SubItems[1].Text = Properties.Resources.mesFromTo;
                            SetFromToColor(lvi);
                            break;
                        case DirectionForTo:
                            if (string.IsNullOrEmpty(item.FileFrom))
                            {
                                break;
                            }
                            item.Direction = DirectionForTo;
                            ChangeCount(prevDir, DirectionForTo);
                            lvi.SubItems[1].Text = Properties.Resources.mesFromTo;
                            SetFromToColor(lvi);
                            break;
                        case DirectionDirTo:
                            // This case uses DirectionDirTo, and the From-side sub-entries get the
                            // same value.
                            SetFromSubItemAction(item.FileFrom, index, DirectionDirTo);
                            item.Direction = DirectionDirTo;
                            ChangeCount(prevDir, DirectionDirTo);
                            lvi.SubItems[1].Text = Properties.Resources.mesFromTo;
                            SetFromToColor(lvi);
                            break;
                        case DirectionConflict:
                            // Sub-entries are updated only for sides that are not plain files. The
                            // From side gets DirectionForTo and the To side gets OperationDelete.
                            if (!item.FromIsFile)
                            {
                                SetFromSubItemAction(item.FileFrom, index, DirectionForTo);
                            }
                            if (!item.ToIsFile)
                            {
                                SetToSubItemAction(item.FileTo, index, OperationDelete);
                            }
                            item.Direction = DirectionForTo;
                            ChangeCount(prevDir, DirectionForTo);
                            lvi.SubItems[1].Text = Properties.Resources.mesFromTo;
                            SetFromToColor(lvi);
                            break;
                        case DirectionDoSame:
                            if (string.IsNullOrEmpty(item.FileFrom))
                            {
                                break;
                            }
                            item.Direction = DirectionForTo;
                            ChangeCount(prevDir, DirectionForTo);
                            lvi.SubItems[1].Text = Properties.Resources.mesFromTo;
                            SetFromToColor(lvi);
                            break;
                    }
                }
            }
            // The counts are refreshed once after every selected row has been processed.
            SetStatusCount();
            syncList.EndUpdate();
        }

    }

}
