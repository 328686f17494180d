/*
 * Edits one copy setting, a path and a direction, in a modal dialog. The caller fills CopyPath,
 * CopyDirection, SourceFolder and TargetFolder before showing it. The load handler copies the path
 * and direction into the controls, and the OK handler copies them back, so the properties hold
 * edited values only after the dialog closes with OK. The two browse buttons pick a folder under
 * the source or target folder and write it into the path box with a leading separator. The DPI
 * handlers rescale the form and its font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MulSync
{
    public partial class CopySetForm : BaseForm
    {
        private string copyPath;
        /// <summary>
        /// 0 selects the from-to radio button and any other value selects to-from; the OK handler
        /// writes back only 0 or 1.
        /// </summary>
        private int copyDirection;
        /// <summary>
        /// Both folders start empty, and the browse buttons refuse to open a folder picker until
        /// the caller sets them to an existing directory.
        /// </summary>
        private string sourceFolder;
        private string targetFolder;

        internal string CopyPath
        {
            get { return copyPath; }
            set { copyPath = value; }
        }
        internal int CopyDirection
        {
            get { return copyDirection; }
            set { copyDirection = value; }
        }
        public string SourceFolder
        {
            get { return sourceFolder; }
            set { sourceFolder = value; }
        }
        public string TargetFolder
        {
            get { return targetFolder; }
            set { targetFolder = value; }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopySetForm()
        {
            InitializeComponent();
            ApplyFont(this);

            sourceFolder = "";
            targetFolder = "";
        }
        #endregion

        #region オーバーライド
        protected override void WndProc(ref Message m)
        {
            // Base processing runs first; then, on a DPI change, the font is reapplied and dpiNew
            // becomes the baseline held in dpiOld.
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
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopySetFormLoad(object sender, EventArgs e)
        {
            this.textBoxPath.Text = this.copyPath;
            if (copyDirection == 0)
            {
                this.radioButtonFromTo.Checked = true;
                this.radioButtonToFrom.Checked = false;
            }
            else
            {
                this.radioButtonFromTo.Checked = false;
                this.radioButtonToFrom.Checked = true;
            }

            // Centres this dialog over its owner, so the dialog must be shown with an owner, since
            // Owner is read here without a null check.
            Util.Centering(this.Owner, this);
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButtonClick(object sender, EventArgs e)
        {
            // Runs before the dialog closes, because OkButton's DialogResult is OK; Cancel skips
            // this, so edits made in the box are dropped and the properties keep their old values.
            this.copyPath = this.textBoxPath.Text;
            if (radioButtonFromTo.Checked)
            {
                this.copyDirection = 0;
            }
            else
            {
                this.copyDirection = 1;
            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SrcRefButton_Click(object sender, EventArgs e)
        {
            // An empty source folder gets one warning and a missing directory gets another; only
            // an existing folder reaches the picker.
            if (String.IsNullOrEmpty(this.sourceFolder))
            {
                MessageBox.Show(this,
                                Properties.Resources.mesInputSource,
                                Properties.Resources.mesError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }
            if (!Directory.Exists(this.sourceFolder))
            {
                MessageBox.Show(this,
                                Properties.Resources.mesNoSource,
                                Properties.Resources.mesError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }
            string retDir = Util.SelectUnderFolder(this,
                                                   this.sourceFolder,
                                                   Properties.Resources.mesSource);
            // An empty or null result leaves the box unchanged; otherwise a leading separator is
            // added, so a returned docs becomes \docs on Windows.
            if (!String.IsNullOrEmpty(retDir))
            {
                this.textBoxPath.Text = Path.DirectorySeparatorChar + retDir;

            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DstRefButton_Click(object sender, EventArgs e)
        {
            // Same checks and prefixing as the source button, but against the target folder and
            // its own messages.
            if (String.IsNullOrEmpty(this.targetFolder))
            {
                MessageBox.Show(this,
                                Properties.Resources.mesInputTarget,
                                Properties.Resources.mesError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }
            if (!Directory.Exists(this.targetFolder))
            {
                MessageBox.Show(this,
                                Properties.Resources.mesNoTarget,
                                Properties.Resources.mesError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }
            string retDir = Util.SelectUnderFolder(this,
                                                   this.targetFolder,
                                                   Properties.Resources.mesTarget);
            if (!String.IsNullOrEmpty(retDir))
            {
                this.textBoxPath.Text = Path.DirectorySeparatorChar + retDir;

            }
        }

        private void CopySetForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Util.ShowDetailHelp(this);
            }
        }

        private void CopySetForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Util.ShowDetailHelp(this);
        }

        private void CopySetForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Util.ShowDetailHelp(this);
        }

        private void CopySetForm_Shown(object sender, EventArgs e)
        {
            // On the first showing dpiOld is 0, so nothing is scaled and this reading only becomes
            // the baseline.
            this.dpiNew = Views.ViewCommon.GetDpi(this);

            if (this.dpiOld != 0)
            {
                // The ratio of new to old DPI sizes the form, for example 96 to 192 gives a factor
                // of 2, and the font is reapplied after scaling.
                float scale = this.dpiNew / this.dpiOld;
                this.Scale(new SizeF(scale, scale));
                this.ApplyFont(this);
            }
            this.dpiOld = this.dpiNew;
        }
        #endregion
    }
}
