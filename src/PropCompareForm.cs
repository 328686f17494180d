/*
 * Dialog that shows the properties of one compared entry side by side: last write time, size or
 * "<DIR>", and the read-only, hidden, archive and system flags for source and destination. The
 * caller sets InfoFrom and InfoTo before showing it. Load fills the controls, and Shown centers
 * the dialog on its owner and rescales it when the DPI differs from the last one recorded. WndProc
 * reapplies fonts when the DPI changes while the dialog is open. The dpiOld and dpiNew fields
 * carry the DPI between these handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace MulSync
{
    public partial class PropCompareForm : BaseForm
    {
        // ファイル情報
        private FileItem infoFrom;                              // 比較元ファイル情報
        private FileItem infoTo;                                // 比較先ファイル情報

        /// <summary>
        /// Either side may be null. A null side leaves its group blank and its boxes unchecked.
        /// </summary>
        public FileItem InfoFrom
        {
            get { return this.infoFrom; }
            set { this.infoFrom = value; }
        }

        public FileItem InfoTo
        {
            get { return this.infoTo; }
            set { this.infoTo = value; }
        }

        // コンストラクタ
        public PropCompareForm()
        {
            // Fonts are applied after InitializeComponent, because the controls have to exist
            // first.
            InitializeComponent();

            ApplyFont(this);
        }

        // OKボタン押下
        private void OKButton_Click(object sender, EventArgs e)
        {
            // OK is also the CancelButton and carries DialogResult.OK, so Escape closes the dialog
            // the same way.
            Close();
        }

        // 初期表示
        private void PropCompareForm_Load(object sender, EventArgs e)
        {
            // ファイル名を表示する（比較元優先）
            if (infoFrom != null && !string.IsNullOrEmpty(infoFrom.fileName))
            {
                // The source name wins when it is present and non-empty. Otherwise the destination
                // name is shown, even if it is empty.
                nameTextBox.Text = infoFrom.fileName;
            }
            else if(infoTo != null )
            {
                nameTextBox.Text = infoTo.fileName;
            }

            // Each side is filled on its own, so a pair where one side is missing still shows the
            // other.
            if (this.infoFrom != null)
                SetInfoFrom();
            if (this.infoTo != null)
                SetInfoTo();

            // Focus goes to OK so Enter or Space closes the dialog right away.
            OKButton.Focus();
        }

        // 比較元情報表示
        private void SetInfoFrom()
        {
            // An empty fileName leaves the time, size and flags for this side blank.
            if (!string.IsNullOrEmpty(infoFrom.fileName))
            {
                // LastWriteSigned is read as a Windows FILETIME (100 ns ticks since 1601 UTC), and
                // FromFileTime turns it into local time.
                DateTime fileDate = DateTime.FromFileTime(infoFrom.LastWriteSigned);
                sourceUpdateTextBox.Text = string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileDate);

                // 00000010(0x10)	FILE_ATTRIBUTE_DIRECTORY	フォルダ
                if ((infoFrom.attribute & (uint)FileAttributes.Directory) != 0)
                    sourceSizeTextBox.Text = "<DIR>";
                else
                    sourceSizeTextBox.Text = infoFrom.FileSize.ToString();

                // Each flag is tested by masking the attribute. For example, 0x21 checks read-only
                // (0x1) and archive (0x20) only. The boxes are not user-toggleable because
                // AutoCheck is off.
                if ((infoFrom.attribute & (uint)FileAttributes.ReadOnly) != 0)
                    sourceReadonlycheckBox.CheckState = CheckState.Checked;
                if ((infoFrom.attribute & (uint)FileAttributes.Hidden) != 0)
                    sourceHiddenCheckBox.CheckState = CheckState.Checked;
                if ((infoFrom.attribute & (uint)FileAttributes.Archive) != 0)
                    sourceArchiveCheckBox.CheckState = CheckState.Checked;
                if ((infoFrom.attribute & (uint)FileAttributes.System) != 0)
                    sourceSystemCheckBox.CheckState = CheckState.Checked;
            }
        }

        // 比較先情報表示
        private void SetInfoTo()
        {
            if (!string.IsNullOrEmpty(infoTo.fileName))
            {
                // Same conversion and flag masking as the source side, applied to the destination
                // controls.
                DateTime fileDate = DateTime.FromFileTime(infoTo.LastWriteSigned);
                destUpdateTextBox.Text = string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileDate);

                // 00000010(0x10)	FILE_ATTRIBUTE_DIRECTORY	フォルダ
                if ((infoTo.attribute & (uint)FileAttributes.Directory) != 0)
                    destSizeTextBox.Text = "<DIR>";
                else
                    destSizeTextBox.Text = infoTo.FileSize.ToString();

                if ((infoTo.attribute & (uint)FileAttributes.ReadOnly) != 0)
                    destReadonlycheckBox.CheckState = CheckState.Checked;
                if ((infoTo.attribute & (uint)FileAttributes.Hidden) != 0)
                    destHiddenCheckBox.CheckState = CheckState.Checked;
                if ((infoTo.attribute & (uint)FileAttributes.Archive) != 0)
                    destArchiveCheckBox.CheckState = CheckState.Checked;
                if ((infoTo.attribute & (uint)FileAttributes.System) != 0)
                    destSystemCheckBox.CheckState = CheckState.Checked;
            }
        }

        #region DPI対応
        /// <summary>
        /// ウィンドウ プロシージャを実装するメソッドです。
        /// </summary>
        /// <param name="m">
        /// Windows メッセージを表す System.Windows.Forms.Message で、
        /// プロシージャで処理されます。
        /// </param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the window has already taken the new DPI when fonts
            // are reapplied.
            base.WndProc(ref m);

            if (m.Msg == Win32.WM_DPICHANGED)
            {
                ApplyFont(this);

                // Records the current DPI as the baseline for the next comparison.
                dpiOld = dpiNew;
            }
        }

        // 表示完了時
        private void PropCompareForm_Shown(object sender, EventArgs e)
        {
            // ウィンドウを一度でも移動していると親の中央に戻れない
            Util.Centering(this.Owner, this);

            // dpiが変更されていたら位置調整などにより、Loadイベントでは上手く表示できないので
            dpiNew = Views.ViewCommon.GetDpi(this);
            // A zero dpiOld means no earlier DPI has been recorded. Scaling is skipped, which also
            // avoids dividing by zero.
            if (0 != dpiOld)
            {
                // The ratio of new DPI to old DPI is applied to both axes, so the layout keeps its
                // proportions.
                float ratio = dpiNew / dpiOld;

                this.Scale(new SizeF(ratio, ratio));

                ApplyFont(this);
            }
            // Remembered so that a later WM_DPICHANGED or Shown compares against this value.
            dpiOld = dpiNew;
        }

        #endregion
    }
}
