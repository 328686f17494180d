/*
 * Lists items that failed to sync as rows of source path, direction label and target path, and
 * saves them as comma-separated lines. Rows are added through AddItem and the report button reads
 * them back from the list view, so the list view is the only store of the errors. DPI handling
 * matches the copy dialog: rescale on show, reapply the font on a DPI change.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MulSync
{
    public partial class ErrorForm : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorForm()
        {
            InitializeComponent();
            ApplyFont(this);
        }

        #region オーバーライド
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case Win32.WM_DPICHANGED: //DPI変更時の文字位置調整
                    this.ApplyFont(this);
                    this.dpiOld = this.dpiNew;
                    break;
            }
        }
        #endregion
        #region イベント
        /// <summary>
        /// OkButton is also the form's CancelButton, so Esc closes the dialog too.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 同期エラー一覧にアイテムを追加
        /// </summary>
        /// <param name="fromFile"></param>
        /// <param name="direction"></param>
        /// <param name="toFile"></param>
        public void AddItem(string fromFile,
                            int direction,
                            string toFile)
        {
            ListViewItem item = new ListViewItem();

            // A null path becomes an empty string, so the first column always has text.
            item.Text = (String.IsNullOrEmpty(fromFile) ? "" : fromFile);

            // Created folders share labels with plain copies: CreateSource shows the to-from text
            // and CreateDestination the from-to text. A value matching no case gets an empty
            // direction column, so toFile stays in the third.
            switch (direction)
            {
                case CommonValues.ToSource:
                    item.SubItems.Add(Properties.Resources.mesToFrom);
                    break;
                case CommonValues.ToDestination:
                    item.SubItems.Add(Properties.Resources.mesFromTo);
                    break;
                case CommonValues.CreateSource:
                    item.SubItems.Add(Properties.Resources.mesToFrom);
                    break;
                case CommonValues.CreateDestination:
                    item.SubItems.Add(Properties.Resources.mesFromTo);
                    break;
                case CommonValues.Confrict:
                    item.SubItems.Add(Properties.Resources.mesConfrict);
                    break;
                case CommonValues.NoAction:
                    item.SubItems.Add(Properties.Resources.mesKeep);
                    break;
                case CommonValues.Delete:
                    item.SubItems.Add(Properties.Resources.mesDelete);
                    break;
                default:
                    item.SubItems.Add("");
                    break;
            }

            item.SubItems.Add(String.IsNullOrEmpty(toFile) ? "" : toFile);
            this.errorItemListView.Items.Add(item);
        }

        private void ErrorForm_Load(object sender, EventArgs e)
        {
            // Centres on the owner, so Owner must be set when the dialog is shown.
            Util.Centering(this.Owner, this);
        }

        private void ButtonReport_Click(object sender, EventArgs e)
        {
            int cnt = errorItemListView.Items.Count;

            // An empty list returns before any dialog opens, so no empty file is written.
            if (cnt < 1)
            {
                return;
            }
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Title = Properties.Resources.mesErrorReportTitle;
            dlgSave.Filter = Properties.Resources.mesErrorReportMask;
            dlgSave.FilterIndex = 0;

            if (dlgSave.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string save = dlgSave.FileName;
            try
            {
                // File.Create truncates an existing file of the chosen name; the writer uses UTF-8
                // by default and closes the file when the block ends.
                using (StreamWriter writer = new StreamWriter(File.Create(save)))
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < cnt; i++)
                    {
                        // Each row becomes one line: first column, direction text and target path,
                        // joined by commas exactly as they appear. The builder is cleared after
                        // each line and reused.
                        sb.Append(this.errorItemListView.Items[i].Text);
                        sb.Append(",");
                        sb.Append(this.errorItemListView.Items[i].SubItems[1].Text);
                        sb.Append(",");
                        sb.Append(this.errorItemListView.Items[i].SubItems[2].Text);
                        writer.WriteLine(sb.ToString());
                        sb.Length = 0;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while creating or writing the file is reported only by this
                // message.
                MessageBox.Show(Properties.Resources.mesErrorReportFailed, 
                                Properties.Resources.mesError, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        private void ErrorForm_Shown(object sender, EventArgs e)
        {
            // Same scaling as the copy dialog: with dpiOld at 0, only the baseline is recorded.
            this.dpiNew = Views.ViewCommon.GetDpi(this);

            if (this.dpiOld != 0)
            {
                float scale = this.dpiNew / this.dpiOld;
                this.Scale(new System.Drawing.SizeF(scale, scale));
                this.ApplyFont(this);
            }
            this.dpiOld = this.dpiNew;
        }
    }
}
