/*
 * Shows a modal dialog for editing one filter entry: a pattern in textBox1 and a match type from a
 * three-item drop-down list, read and written through InputText and FilterType. The caller sets
 * SourceFolder and TargetFolder before showing it. The two browse buttons use those folders as
 * roots, let the user pick a folder beneath one, and put its relative path into the pattern box
 * behind a separator. Enter in the pattern box or button1 ends the dialog with OK, and
 * cancelButton or Escape ends it with Cancel.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace MulSync
{
    public partial class FolderFilterForm : BaseForm
    {
        string sourceFolder;
        string targetFolder;

        /// <summary>
        /// Getting and setting go straight to textBox1, so the value is whatever the box holds when
        /// read, including text placed there by a browse button.
        /// </summary>
        public string InputText
        {
            //入力内容アクセス用プロパティ( FilterPattern )
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        //除外条件(ComboBox)
        public int FilterType
        {
            //入力内容アクセス用プロパティ( FilterType )
            get { return filterTypecomboBox.SelectedIndex; }
            // The value is the list index: 0, 1 or 2 for the three items, or -1 for none; ComboBox
            // throws ArgumentOutOfRangeException for anything else.
            set { filterTypecomboBox.SelectedIndex = value; }
        }

        //同期元参照用フォルダ
        public string SourceFolder
        {
            get
            {
                return sourceFolder;
            }
            set
            {
                sourceFolder = value;
            }
        }

        //同期先参照用フォルダ
        public string TargetFolder
        {
            get
            {
                return targetFolder;
            }
            set
            {
                targetFolder = value;
            }
        }

        //コンストラクタ
        public FolderFilterForm()
        {
            InitializeComponent();
            ApplyFont(this);

            // Index 0 is selected so FilterType reads 0, not -1, when the caller never sets it.
            // The roots start empty, so each browse button reports a missing root until the caller
            // fills it in.
            filterTypecomboBox.SelectedIndex = 0;

            sourceFolder = "";
            targetFolder = "";
        }

        /// <summary>
        /// ウィンドウメッセージ処理。DPI変更時にフォントを再適用する
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case Win32.WM_DPICHANGED:
                    this.ApplyFont(this);
                    // Taking dpiNew as dpiOld records the DPI the layout now matches, so any later
                    // ratio starts from it.
                    dpiOld = dpiNew;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// テキストボックスでキーが押された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Enter)Key　=> OKボタン処理に飛ぶ
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Setting DialogResult before Close makes ShowDialog return OK, the same result
                // button1 gives, so pressing Enter accepts the typed pattern.
                DialogResult = DialogResult.OK;

                //終了
                this.Close();
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderFilterForm_Load(object sender, EventArgs e)
        {
            //オーナーウィンドウの中央に表示
            // The form is centred on Owner, so this dialog must be shown with an owner or the Load
            // handler will fail.
            Util.Centering(Owner, this);
        }

        /// <summary>
        /// 「同期元ディレクトリを参照」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SrcRefButton_Click(object sender, EventArgs e)
        {
            //選択ダイアログを開く前のエラーチェック
            //同期元の指定が無い場合
            if (string.IsNullOrEmpty(sourceFolder))
            {
                //エラー
                MessageBox.Show(this, Properties.Resources.mesInputSource, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //同期元の指定があり、ディレクトが存在している
            if (Directory.Exists(sourceFolder))
            {
                // A null or empty result leaves the pattern box unchanged; otherwise the box's
                // text is replaced, not appended to.
                string relativePath = Util.SelectUnderFolder(this, sourceFolder, Properties.Resources.mesSource);
                // The separator put in front makes the text start with
                // Path.DirectorySeparatorChar, which IsFilterdDirectory in SyncTargets reads as a
                // path from the sync root rather than a bare folder name.
                if (!string.IsNullOrEmpty(relativePath))
                {
                    //パターンのテキストボックスに挿入
                    textBox1.Text = Path.DirectorySeparatorChar + relativePath;
                }
            }
            else
            {
                //存在していない
                //エラー
                MessageBox.Show(this, Properties.Resources.mesNoSource, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 同期先ディレクトリ参照ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DstRefButton_Click(object sender, EventArgs e)
        {
            //選択ダイアログを開く前のエラーチェック
            //同期先の指定が無い場合
            if (string.IsNullOrEmpty(targetFolder))
            {
                //エラー
                MessageBox.Show(this, Properties.Resources.mesInputTarget, Properties.Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //同期先の指定があり、ディレクトが存在している
            if (Directory.Exists(targetFolder))
            {
                // Same flow as SrcRefButton_Click, with the destination root and its own messages.
                string relativePath = Util.SelectUnderFolder(this, targetFolder, Properties.Resources.mesTarget);
                if (!string.IsNullOrEmpty(relativePath))
                {
                    //パターンのテキストボックスに挿入
                    textBox1.Text = Path.DirectorySeparatorChar + relativePath;
                }
            }
            else
            {
                //存在していない
                MessageBox.Show(
                    this,
                    Properties.Resources.mesNoTarget,
                    Properties.Resources.mesError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ヘルプボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void FolderFilterForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The title-bar help button and the F1 help request both open the same detailed help.
            Util.ShowDetailHelp(this);
        }

        /// <summary>
        /// ヘルプボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderFilterForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Util.ShowDetailHelp(this);
        }

        private void FolderFilterForm_Shown(object sender, EventArgs e)
        {
            // Shown is raised once, on first display. A zero dpiOld means no earlier DPI is known
            // and nothing is scaled; otherwise the form and its controls are scaled by dpiNew /
            // dpiOld in both directions, and ApplyFont runs again.
            dpiNew = MulSync.Views.ViewCommon.GetDpi(this);
            if (dpiOld != 0)
            {
                float dpiScale = dpiNew / dpiOld;
                this.Scale(new System.Drawing.SizeF(dpiScale, dpiScale));
                ApplyFont(this);
            }
            dpiOld = dpiNew;
        }
    }
}
