/*
 * Main window of a folder-sync tool. The user ticks setting entries in a checked list, and a check
 * run compares each chosen source and destination pair on a BackgroundWorker, then fills the list
 * view with one row per file, labelled and coloured by its planned action. Before the worker
 * starts, every chosen path is tested for drive readiness, and network paths are reconnected
 * through WNetAddConnection2, which may prompt the user and wait between retries. The completion
 * handler fills the counters (targetsCount, itemsCount) that SetStatusCount prints.
 * CheckTargetFiles disables the form and CheckFileEnd enables it again; the early returns before
 * the worker starts restore it themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using MulSync.Views;

namespace MulSync
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Fixed key strings, one per stored option or window measure; the constant's value is the
        /// lookup name, so changing a value changes which stored entry is matched.
        /// </summary>
        private const string FILTER_TYPE = "filtertype";
        private const string FROM_PATH_WIDTH = "frompathwidth";
        private const string TO_PATH_WIDTH = "topathwidth";
        private const string WINDOW_WIDTH = "windowwidth";
        private const string WINDOW_HEIGHT = "windowheight";
        private const string WINDOW_MAXIMIZED = "windowmaximized";
        private const string WINDOW_LEFT = "windowleft";
        private const string WINDOW_TOP = "windowtop";
        private const string STOP_ON_FIRST_ERROR = "stoponfirsterror";
        private const string IGNORE_LESS_2SEC = "ignoreless2sec";
        private const string USE_TRASH = "usetrash";

        /// <summary>
        /// The action text is the first sub-item added in CheckFileEnd, so it sits at SubItems
        /// index 1, after the FileFrom text at index 0.
        /// </summary>
        private const int ActionColumn = 1;

        /// <summary>
        /// Codes matched against SyncTargetItem.Direction in CheckFileEnd: 0 and 2 both show the
        /// to-from label and colour, 1 and 3 both show from-to, 4 is conflict and 5 is keep. A
        /// value outside the switch adds no action sub-item, so FileTo then lands in column 1
        /// instead of column 2.
        /// </summary>
        private const int DirectionForFrom = 0;
        private const int DirectionForTo = 1;
        private const int DirectionDirFrom = 2;
        private const int DirectionDirTo = 3;
        private const int DirectionConflict = 4;
        private const int DirectionDoSame = 5;
        // ファイルを削除する
        private const int OperationDelete = 6;

        // ネットワークドライブ処理中のウェイト時間
        private const int NETWORK_WAIT = 5000;

        /// <summary>
        /// Backing field for PortableMode; the constructor sets it false and only the property
        /// setter changes it.
        /// </summary>
        private bool portableMode = false;
        private string fileNameArgument;

        /// <summary>
        /// One entry per line of checkedListBoxSettings, matched by index: CheckTargetFiles and
        /// IsAllConnected read settings[i] for each i below Items.Count, so this list must hold at
        /// least as many entries as the list box.
        /// </summary>
        List<SyncSetting> settings;
        /// <summary>
        /// Created anew by every CheckTargetFiles call and read back in CheckFileEnd; it keeps the
        /// results of the most recent run.
        /// </summary>
        private SyncTargets targets;
        /// <summary>
        /// The target list of the last run that completed normally; each list-view row's Tag is an
        /// index into it.
        /// </summary>
        private List<SyncTargetItem> items;
        private string settingFileName;
        private bool configSaved = true;
        private List<FilterSet> dirFilter;
        private List<FilterSet> fileFilter;
        private List<CopySet> copySettings;
        private bool settingModified = false;
        /// <summary>
        /// Set to -1 by the check handlers after they rewrite a caption; it starts at -1 as well.
        /// </summary>
        private int prevSel;
        /// <summary>
        /// Five slots, one for each of historyMenuItem1 to historyMenuItem5; every slot starts
        /// empty.
        /// </summary>
        private string[] settingHistory;
        /// <summary>
        /// Number of rows from the last completed check; 0 whenever a run is cancelled or finds
        /// nothing.
        /// </summary>
        private int targetsCount = 0;
        /// <summary>
        /// Five counters in a fixed order: 0 to-from, 1 from-to, 2 delete, 3 conflict, 4 keep.
        /// SetStatusCount prints them in this order, and the reset loops in CheckFileEnd assume
        /// exactly five.
        /// </summary>
        private int[] itemsCount;
        /// <summary>
        /// Row background colours for each action, assigned once in the constructor.
        /// </summary>
        private Color toFromColor;
        private Color fromToColor;
        private Color confrictColor;
        private Color keepColor;
        private Color deleteColor;
        private ListViewItemComparer listSorter;
        private Font actionFont;

        private bool eventSkip = false;
        /// <summary>
        /// Saved window geometry. The position is applied in MainForm_Shown only when both _setLeft
        /// and _setTop are true. A width or height of -1 means no saved size, and _shown turns true
        /// once Shown has run.
        /// </summary>
        bool _setLeft = false;
        bool _setTop = false;
        int _winWidth = -1;
        int _winHeight = -1;
        int _winLeft;
        int _winTop;
        bool _shown = false;

        // エクスプローラとユーザーインターフェイスを共有する場合
        private ITaskbarList3 taskbar = null;
        /// <summary>
        /// The progress dialog of the current check run: CheckTargetFiles creates it,
        /// Worker_ProgressChanged moves its bar, and CheckFileEnd closes it.
        /// </summary>
        private CheckForm dialog;
        /// <summary>
        /// A new worker for every run, so the handlers attached in CheckTargetFiles belong to that
        /// run only.
        /// </summary>
        private BackgroundWorker worker;
        private CopyProc copyProc;
        private CopyForm copyDialog;
        private ErrorForm errorForm;
        /// <summary>
        /// The first real DPI change seen in WndProc only resizes the form and clears this flag;
        /// later changes also swap the toolbar icons.
        /// </summary>
        bool _firstResizeByChangeDpi = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel mainTable;
        private System.Windows.Forms.GroupBox SettingGroup;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.CheckedListBox checkedListBoxSettings;
        private System.Windows.Forms.ListView syncList;
        private System.Windows.Forms.Label labelSyncSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSource;
        private System.Windows.Forms.Label labelSyncDestination;
        private System.Windows.Forms.TextBox textBoxFrom;
        private System.Windows.Forms.Button buttonFromSelect;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTarget;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Button buttonToSelect;
        private System.Windows.Forms.Label labelSettingName;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TextBox textBoxSettingName;
        private System.Windows.Forms.ToolStripButton checkButton;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ToolStripButton allCheckButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton copyButton;
        private System.Windows.Forms.ToolStripMenuItem fromToMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toFromMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem keepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem checkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allCheckMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem openSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton leftButton;
        private System.Windows.Forms.ToolStripButton rightButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton keepButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCommands;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetail;
        private System.Windows.Forms.ContextMenuStrip listContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fromOpenContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toOpenContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem fromToContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toFromContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toOpenMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton leftOpenButton;
        private System.Windows.Forms.ToolStripButton rightOpenButton;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem5;
        private System.Windows.Forms.ToolStripSeparator historySeparator;
        private System.Windows.Forms.ToolStripMenuItem SettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stop1stToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem fromPropertyContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toPropertyContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem fromPropertyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toPropertyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton leftPropertyButton;
        private System.Windows.Forms.ToolStripButton rightPropertyButton;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.ToolStripMenuItem ignoreLess2ToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUpDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.ToolStripMenuItem useRecycleBinToolStripMenuItem;
        private System.Windows.Forms.HelpProvider mainHelpProvider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSettings;
        private System.Windows.Forms.CheckBox checkBoxNoSubFolder;
        private System.Windows.Forms.Button buttonDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem compareBaseContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propCompareToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton compareButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem compareBaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAction;

        public TraceSource Trace { get; set; }
        public bool PortableMode
        {
            set { portableMode = value; }
            get { return portableMode; }
        }
        public string FileNameArgument
        {
            set { fileNameArgument = value; }
            get { return fileNameArgument; }
        }

        /// <summary>
        /// InitializeComponent has to run before ApplyFont and before groupBoxSetting.Text is set,
        /// because those controls are created inside it.
        /// </summary>
        public MainForm()
        {
            eventSkip = false;
            // Arial at 10 points, kept for the action column.
            actionFont = new Font("Arial", 10);

            // ＵＩを構築
            settings = new List<SyncSetting>();
            settingFileName = "";
            InitializeComponent();
            ApplyFont(this);
            configSaved = true;
            portableMode = false;
            fileNameArgument = "";
            dirFilter = new List<FilterSet>();
            fileFilter = new List<FilterSet>();
            copySettings = new List<CopySet>();
            settingModified = false;
            groupBoxSetting.Text = MulSync.Properties.Resources.mesGroupBoxSetting;
            prevSel = -1;
            // All five history slots start as empty strings rather than null.
            settingHistory = new string[] { "", "", "", "", "" };
            targetsCount = 0;
            // All counts start at zero, so the first SetStatusCount call in OnLoadForm prints
            // zeros for every action.
            itemsCount = new int[] { 0, 0, 0, 0, 0 };

            toFromColor = Color.FromArgb(0xC4, 0xFF, 0xFF);
            fromToColor = Color.FromArgb(0xDC, 0xFD, 0xC6);
            confrictColor = Color.FromArgb(0xFF, 0xFF, 0xD7);
            keepColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            deleteColor = Color.FromArgb(0xFF, 0xDC, 0xDC);

            // Comparer for the list view, created once and reused.
            listSorter = new ListViewItemComparer();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handler runs first so the message gets its default handling; the DPI
            // reaction below comes after it.
            base.WndProc(ref m);
            // WM_DPICHANGED is sent when the window moves to a monitor with a different DPI.
            if (m.Msg == Win32.WM_DPICHANGED)
            {
                dpiNew = ViewCommon.GetDpi(this);
                // DPIの変更
                if (dpiOld != 0 && dpiOld != dpiNew)
                {
                    //  DPIに応じてFormサイズ調整する。
                    MainForm_Resize(this, new EventArgs());

                    // For example, on a move from 96 to 144 the first time, only the resize
                    // happens and the flag is cleared. On the next change, say back to 96,
                    // SetIconImage also runs with the new value.
                    if (!_firstResizeByChangeDpi)
                    {
                        SetIconImage((uint)dpiNew);
                    }
                    else
                    {
                        _firstResizeByChangeDpi = false;
                    }
                    // DPIを記憶
                    dpiOld = dpiNew;
                }
            }
        }

        /// <summary>
        /// Picks the toolbar image set by DPI. A value of 192 or more takes the _2 images and a
        /// value of 144 to 191 the _15 images; both of these leave button sizes unchanged. Anything
        /// lower reloads the form's own resource images and resets each button to 23 by 22. For
        /// example, 120 falls to the last branch. Compare uses Properties.Resources.Compare_1 there
        /// instead of a form resource.
        /// </summary>
        private void SetIconImage(uint dpi)
        {
            if (dpi >= 192)
            {
                checkButton.Image = Properties.Resources.Check_2;
                allCheckButton.Image = Properties.Resources.AllCheck_2;
                copyButton.Image = Properties.Resources.Copy_2;
                leftOpenButton.Image = Properties.Resources.LeftOpen_2;
                rightOpenButton.Image = Properties.Resources.RightOpen_2;
                leftPropertyButton.Image = Properties.Resources.LeftProperty_2;
                rightPropertyButton.Image = Properties.Resources.RightProperty_2;
                compareButton.Image = Properties.Resources.Compare_2;
                leftButton.Image = Properties.Resources.Left_2;
                rightButton.Image = Properties.Resources.Right_2;
                keepButton.Image = Properties.Resources.Keep_2;
                deleteButton.Image = Properties.Resources.Delete_2;
            }
            else if (dpi >= 144)
            {
                checkButton.Image = Properties.Resources.Check_15;
                allCheckButton.Image = Properties.Resources.AllCheck_15;
                copyButton.Image = Properties.Resources.Copy_15;
                leftOpenButton.Image = Properties.Resources.LeftOpen_15;
                rightOpenButton.Image = Properties.Resources.RightOpen_15;
                leftPropertyButton.Image = Properties.Resources.LeftProperty_15;
                rightPropertyButton.Image = Properties.Resources.RightProperty_15;
                compareButton.Image = Properties.Resources.Compare_15;
                leftButton.Image = Properties.Resources.Left_15;
                rightButton.Image = Properties.Resources.Right_15;
                keepButton.Image = Properties.Resources.Keep_15;
                deleteButton.Image = Properties.Resources.Delete_15;
            }
            else
            {
                //つねに古い的なものを再設定する。
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
                // The form's resource manager reads each image back under its control name, so a
                // renamed button must keep the key "<name>.Image" in step.
                checkButton.Image = (Image)resources.GetObject("checkButton.Image");
                checkButton.Size = new System.Drawing.Size(23, 22);
                allCheckButton.Image = (Image)resources.GetObject("allCheckButton.Image");
                allCheckButton.Size = new System.Drawing.Size(23, 22);
                copyButton.Image = (Image)resources.GetObject("copyButton.Image");
                copyButton.Size = new System.Drawing.Size(23, 22);
                leftOpenButton.Image = (Image)resources.GetObject("leftOpenButton.Image");
                leftOpenButton.Size = new System.Drawing.Size(23, 22);
                rightOpenButton.Image = (Image)resources.GetObject("rightOpenButton.Image");
                rightOpenButton.Size = new System.Drawing.Size(23, 22);
                leftPropertyButton.Image = (Image)resources.GetObject("leftPropertyButton.Image");
                leftPropertyButton.Size = new System.Drawing.Size(23, 22);
                rightPropertyButton.Image = (Image)resources.GetObject("rightPropertyButton.Image");
                rightPropertyButton.Size = new System.Drawing.Size(23, 22);
                compareButton.Image = Properties.Resources.Compare_1;
                compareButton.Size = new System.Drawing.Size(23, 22);
                leftButton.Image = (Image)resources.GetObject("leftButton.Image");
                leftButton.Size = new System.Drawing.Size(23, 22);
                rightButton.Image = (Image)resources.GetObject("rightButton.Image");
                rightButton.Size = new System.Drawing.Size(23, 22);
                keepButton.Image = (Image)resources.GetObject("keepButton.Image");
                keepButton.Size = new System.Drawing.Size(23, 22);
                deleteButton.Image = (Image)resources.GetObject("deleteButton.Image");
                deleteButton.Size = new System.Drawing.Size(23, 22);
            }

            // Button sizes change with the image set, so toolStrip1's width can change. toolStrip2
            // is therefore placed again, 2 pixels to the right of toolStrip1's new width.
            toolStrip1.Location = new Point(0, 0);
            toolStrip2.Location = new Point(toolStrip1.Width + 2, 0);
        }

        // フォームのLoadイベントハンドラ
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Seeds both DPI fields from the form's autoscale height, which gives WndProc a
            // nonzero value to compare against and picks the first icon set.
            dpiOld = CurrentAutoScaleDimensions.Height;
            dpiNew = dpiOld;
            SetIconImage((uint)dpiOld);

            // 履歴メニューを初期化する。
            historyMenuItem1.Visible = false;
            // Every history item and the separator are hidden and blanked before ReadSetting runs,
            // so what is shown afterwards is whatever ReadSetting leaves.
            historyMenuItem1.Text = "";
            historyMenuItem2.Visible = false;
            historyMenuItem2.Text = "";
            historyMenuItem3.Visible = false;
            historyMenuItem3.Text = "";
            historyMenuItem4.Visible = false;
            historyMenuItem4.Text = "";
            historyMenuItem5.Visible = false;
            historyMenuItem5.Text = "";
            historySeparator.Visible = false;

            // 確認ボタンを使用不可にする。
            checkButton.Enabled = false;
            // 確認メニューを使用不可にする。
            checkMenuItem.Enabled = false;

            // リストビューを結合
            mainTable.SetColumnSpan(syncList, 2);

            // 同期対象の件数をクリア
            targetsCount = 0;
            // Settings are read after the menu and button resets above; SetStatusCount then prints
            // the zeroed counts.
            ReadSetting();
            SetStatusCount();
        }

        /// <summary>
        /// MainFormが表示された後に発生します。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Saved geometry is applied only when both coordinates were stored. It is first
            // clamped into the virtual screen, which spans all monitors.
            if (_setLeft && _setTop)
            {
                Rectangle r = SystemInformation.VirtualScreen;

                // Width and height of -1 mean no saved size, so the current size is used, also by
                // the clamping below.
                if (_winWidth == -1) _winWidth = Width;
                if (_winHeight == -1) _winHeight = Height;
                // 画面内に収める
                if (_winLeft < r.Left) _winLeft = r.Left;
                // Pulls the window back when its right edge would pass the screen's right edge.
                // With r.Left 0 and r.Width 1920, a left of 1800 and a width of 400 end at 2200,
                // so left becomes 1920 − 400 = 1520.
                if (r.Left + r.Width < _winLeft + _winWidth) _winLeft = r.Left + r.Width - _winWidth;
                if (_winTop < r.Top) _winTop = r.Top;
                // The same rule for the bottom edge, using the top and the height.
                if (r.Top + r.Height < _winTop + _winHeight) _winTop = r.Top + r.Height - _winHeight;

                Left = _winLeft;
                Top = _winTop;
                Width = _winWidth;
                Height = _winHeight;
            }

            _shown = true;

            // The DPI is read again once the window is on its real monitor. The form is then
            // resized and the icons are set, and dpiOld is updated so the next WM_DPICHANGED
            // compares against this value.
            dpiNew = ViewCommon.GetDpi(this);
            MainForm_Resize(sender, e);
            SetIconImage((uint)dpiNew);
            dpiOld = dpiNew;
        }

        // 【コピー元】選択ボタンのClickイベントハンドラ
        private void ButtonFromSelect_Click(object sender, EventArgs e)
        {
            // Only SelectedPath decides: a null or empty path leaves textBoxFrom as it was.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowDialog();
            if (string.IsNullOrEmpty(dlg.SelectedPath) == true)
            {
                return;
            }
            textBoxFrom.Text = dlg.SelectedPath;
        }

        // 【コピー先】選択ボタンのClickイベントハンドラ
        private void ButtonToSelect_Click(object sender, EventArgs e)
        {
            // Same as the source picker, except that only an empty string is tested.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowDialog();
            if (dlg.SelectedPath.Equals("") == true)
            {
                return;
            }
            textBoxTo.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// Before a run, pending edits to the selected setting go through CheckSettingModified.
        /// settingChanged rewrites that line's caption with the setting's name and resets prevSel.
        /// changeError stops here without checking anything. Any other result goes on to the run.
        /// </summary>
        private void AllCheckButton_Click(object sender, EventArgs e)
        {
            int selected = checkedListBoxSettings.SelectedIndex;

            if (selected != -1)
            {
                // 設定変更のチェック
                SettingChangeResult result = CheckSettingModified(selected);
                if (result == SettingChangeResult.settingChanged)
                {
                    // 項目キャプションの変更を表示
                    prevSel = -1;
                    SyncSetting aSetting = settings[selected];
                    checkedListBoxSettings.Items[selected] = aSetting.Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    // キャンセル
                    return;
                }
            }

            // すべてチェックしてチェックボタンを実行する。
            CheckTargetFiles(true);
        }

        //「確認」ボタンのクリックハンドラ
        private void CheckButton_Click(object sender, EventArgs e)
        {
            // Same pre-check as AllCheckButton_Click; only the ticked settings are run afterwards.
            int selected = checkedListBoxSettings.SelectedIndex;

            if (selected != -1)
            {
                // 設定変更のチェック
                SettingChangeResult result = CheckSettingModified(selected);
                if (result == SettingChangeResult.settingChanged)
                {
                    // 項目キャプションの変更を表示
                    prevSel = -1;
                    checkedListBoxSettings.Items[selected] = settings[selected].Name;
                }
                else if (result == SettingChangeResult.changeError)
                {
                    // キャンセル
                    return;
                }
            }

            //チェックボタンを実行する。
            CheckTargetFiles(false);
        }

        /// <summary>
        /// チェックボタンの実行する。
        /// </summary>
        /// <param name="allCheck">すべてのクリックか</param>
        private void CheckTargetFiles(bool allCheck)
        {
            // Sets Execute on every setting, not only on the chosen ones. allCheck forces true;
            // otherwise Execute mirrors the checkbox, so a setting that ran last time is switched
            // off once unticked. For example, with three lines and only the second ticked,
            // existTarget is 1 and Execute becomes false, true, false.
            int existTarget = 0;

            // すべてチェックの場合はすべての設定を同期対象にする。
            // チェックボタンならチェックが入っているもの以外は対象外にする。
            for (int i = 0; i < checkedListBoxSettings.Items.Count; i++)
            {
                if (allCheck)
                {
                    // 常時すべてチェックを有効にする
                    existTarget++;
                    settings[i].Execute = true;
                }
                else
                {
                    if (checkedListBoxSettings.GetItemCheckState(i)==CheckState.Checked)
                    {
                        existTarget++;
                        settings[i].Execute = true;
                    }
                    else
                    {
                        settings[i].Execute = false;
                    }
                }
            }

            // With no target the method returns before the form is disabled, so Enabled needs no
            // restoring here.
            if (existTarget < 1)
            {
                MessageBox.Show(MulSync.Properties.Resources.mesSpecifySyncTarget, MulSync.Properties.Resources.mesError,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 使用不可にする。
            Enabled = false;

            // ネットワーク接続チェック（切断している場合、再接続施行）
            if (!IsAllConnected(allCheck))
            {
                // CheckFileEnd never runs on this path because the worker has not started, so the
                // form has to be enabled again here.
                System.Windows.Forms.MessageBox.Show(MulSync.Properties.Resources.mesDriveNotReady, MulSync.Properties.Resources.mesError,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // 使用可にする。
                Enabled = true;
                return;
            }
            //一端削除
            syncList.Items.Clear();

            // コピーボタンを使用不可にする。
            SetCopyEnabled(false);

            // シェルインターフェイスの取得
            uint version = Win32.GetVersion();
            // The low byte of the GetVersion result is the major number and the next byte the
            // minor. A low word of 0x0106 gives major 6 and minor 1, which passes; 6.0 fails,
            // because major 6 also needs a minor of at least 1. Once set, taskbar stays set for
            // later runs.
            uint major = version & 0xFF;
            uint minor = version >> 8 & 0xFF;
            if (major >= 7 || major == 6 && minor >= 0x1) // Windows7以降？
                taskbar = (ITaskbarList3)new CoTaskbarList();

            // SyncTargets holds the same settings list object, so the Execute flags set above are
            // what it sees.
            targets = new SyncTargets();
            targets.Settings = settings;
            // The menu's check state is copied once per run; toggling it later does not affect a
            // run already under way.
            targets.IgnoreLess2Sec = ignoreLess2ToolStripMenuItem.Checked;

            //非同期処理を行う。
            worker = new BackgroundWorker();

            // 【確認中】ダイアログを表示
            dialog = new CheckForm();
            dialog.Worker = worker;  // 中断ボタンで呼び出しイベントハンドラへ返すため
            // The dialog is owned by this form and shown modeless, so this method returns at once
            // while the worker runs.
            AddOwnedForm(dialog);
            dialog.Show(this);

            dialog.TargetProc = targets;

            // DoWorkへ設定
            targets.Worker = worker;
            // Every handler is attached before RunWorkerAsync. Started from the UI thread, the
            // worker raises ProgressChanged and RunWorkerCompleted on that thread, so those
            // handlers can touch controls directly.
            worker.DoWork += targets.OnDoWork;
            worker.RunWorkerCompleted += CheckFileEnd;
            worker.ProgressChanged += Worker_ProgressChanged;
            // Without this flag a CancelAsync call on the worker throws instead of requesting a
            // stop.
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;

            worker.RunWorkerAsync(); // 非同期処理を開始する
        }

        /// <summary>
        /// 【確認中】処理の進捗が変更されたときに実行する処理
        /// </summary>
        /// <param name="sender">(未使用)</param>
        /// <param name="e">進捗情報の添えあるイベント データを格納する</param>
        private void Worker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            // The percentage goes straight into Value, so the worker has to report values within
            // the bar's Minimum to Maximum range, or the setter throws.
            dialog.checkProgressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// 【確認中またはキャンセル時】処理を実行し終えた時に実行する処理する
        /// </summary>
        /// <param name="sender">(未使用)</param>
        /// <param name="e">処理が終わったかどうかの情報を添えたイベント データを格納する</param>
        private void CheckFileEnd(object sender,
         RunWorkerCompletedEventArgs e)
        {
            // The result is read first. Enabling the form and closing the dialog then happen on
            // every outcome, before any branch returns.
            bool result = targets.CheckResult;

            // 使用可にする。
            Enabled = true;

            // 【確認中】ダイアログを閉じる
            dialog.Close();

            // On abort or cancel, every count, the list view and the run's target list are cleared
            // and Copy is disabled, so no half-built results remain.
            if (targets.Aborted || e.Cancelled)
            {
                for (int i = 0; i < 5; i++)
                {
                    itemsCount[i] = 0;
                }
                targetsCount = 0;
                SetStatusCount();

                // 経過状態を戻す
                if (taskbar != null)
                {
                    taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NOPROGRESS);
                }

                syncList.Items.Clear();
                targets.targets.Clear();
                // コピーボタンを使用不可にする。
                SetCopyEnabled(false);
                return;
            }

            // A failed check briefly turns the taskbar button to the error state at full progress
            // while the warning is shown. After the user closes the warning, everything is reset
            // as on cancel.
            if (!result)
            {
                if (taskbar != null)
                {
                    taskbar.SetProgressState(Handle, TBPFLAG.TBPF_ERROR);
                    taskbar.SetProgressValue(Handle, 100, 100);
                }
                MessageBox.Show(MulSync.Properties.Resources.mesSpecifySyncTarget, MulSync.Properties.Resources.mesError,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                for (int i = 0; i < 5; i++)
                {
                    itemsCount[i] = 0;
                }
                targetsCount = 0;
                SetStatusCount();

                // 経過状態を戻す
                if (taskbar != null)
                {
                    taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NOPROGRESS);
                }
                syncList.Items.Clear();
                targets.targets.Clear();
                // コピーボタンを使用不可にする。
                SetCopyEnabled(false);
                return;
            }
            // 経過状態を戻す（完了したので経過の進みはもうすすまないのを明示する）
            if (taskbar != null)
            {
                taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NOPROGRESS);
            }

            // The status text and the DoEvents call let the new counts and the label paint before
            // the list is built, which can take a while.
            toolStripStatusLabel1.Text = MulSync.Properties.Resources.mesTargetSetting;

            targetsCount = targets.targets.Count;
            // Each counter comes from SyncTargets in the fixed order of itemsCount; NoActionItems
            // fills slot 4, which is printed under the keep label.
            itemsCount[0] = targets.ToSrcItems;
            itemsCount[1] = targets.ToDestItems;
            itemsCount[2] = targets.DeleteItems;
            itemsCount[3] = targets.ConfrictItems;
            itemsCount[4] = targets.NoActionItems;
            SetStatusCount();
            System.Windows.Forms.Application.DoEvents();

            // 正常に最後まで終了した場合のみ結果を表示する
            items = targets.targets;

            // Rows are built into an array and added in one AddRange between BeginUpdate and
            // EndUpdate, so the list view does not repaint for every row.
            syncList.BeginUpdate();
            ListViewItem[] lis = new ListViewItem[items.Count];
            for (int i = 0; i < lis.Length; i++)
            {
                ListViewItem li = new ListViewItem();
                // Tag holds the row's index into items and stays with the row if the list is
                // reordered, so handlers can find the matching SyncTargetItem. Text is column 0
                // (source path).
                li.Tag = i;
                li.Text = items[i].FileFrom;

                // For example, Direction 3 adds the from-to label and the from-to colour, the same
                // as Direction 1.
                switch (items[i].Direction)
                {
                    case DirectionForFrom:
                        li.SubItems.Add(MulSync.Properties.Resources.mesToFrom);
                        SetToFromColor(li);
                        break;
                    case DirectionForTo:
                        li.SubItems.Add(MulSync.Properties.Resources.mesFromTo);
                        SetFromToColor(li);
                        break;
                    case DirectionDirFrom:
                        li.SubItems.Add(MulSync.Properties.Resources.mesToFrom);
                        SetToFromColor(li);
                        break;
                    case DirectionDirTo:
                        li.SubItems.Add(MulSync.Properties.Resources.mesFromTo);
                        SetFromToColor(li);
                        break;
                    case DirectionConflict:
                        li.SubItems.Add(MulSync.Properties.Resources.mesConfrict);
                        SetConfrictColor(li);
                        break;
                    case DirectionDoSame:
                        li.SubItems.Add(MulSync.Properties.Resources.mesKeep);
                        SetKeepColor(li);
                        break;
                    case OperationDelete:
                        li.SubItems.Add(MulSync.Properties.Resources.mesDelete);
                        SetDeleteColor(li);
                        break;
                    default:
                        break;
                }
                // FileTo is always added last, so it is column 2 when an action label was added
                // before it.
                li.SubItems.Add(items[i].FileTo);
                lis[i] = li;
            }
            syncList.Items.AddRange(lis);
            syncList.EndUpdate();
            toolStripStatusLabel1.Text = "";

            // コピーボタンを使用可にする。
            SetCopyEnabled(true);
        }

        // ステータスバーの表示を設定
        private void SetStatusCount()
        {
            // For example, with 12 targets and counts 3, 4, 1, 0 and 4, this prints mesItems then
            // "12", then each label followed by ":" and its count, such as mesToFrom ":3" and
            // mesFromTo ":4", ending with mesKeep ":4".
            toolStripStatusLabel2.Text = MulSync.Properties.Resources.mesItems + targetsCount.ToString() + " " +
                MulSync.Properties.Resources.mesToFrom + ":" + itemsCount[0] + " " +
                MulSync.Properties.Resources.mesFromTo + ":" + itemsCount[1] + " " +
                MulSync.Properties.Resources.mesDelete + ":" + itemsCount[2] + " " +
                MulSync.Properties.Resources.mesConfrict + ":" + itemsCount[3] + " " +
                MulSync.Properties.Resources.mesKeep + ":" + itemsCount[4];
        }

        // ネットワーク接続の確認
        private bool IsAllConnected(bool allCheck)
        {

            // Chooses settings the same way CheckTargetFiles does, all or only the ticked ones,
            // and tests each one's source before its destination. The first failing path returns
            // false, and later settings are not tested.
            if (allCheck)
            {
                for (int i = 0; i < checkedListBoxSettings.Items.Count; i++)
                {
                        if (!IsConnected(settings[i].SyncFrom))
                        {
                            return false;
                        }
                        if (!IsConnected(settings[i].SyncTo))
                        {
                            return false;
                        }
                }
            }
            else
            {
                for (int i = 0; i < checkedListBoxSettings.Items.Count; i++)
                {
                    if (checkedListBoxSettings.GetItemCheckState(i)
                            == CheckState.Checked)
                    {
                        if (!IsConnected(settings[i].SyncFrom))
                        {
                            return false;
                        }
                        if (!IsConnected(settings[i].SyncTo))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Decides whether a path can be reached, from the real path that Util.GetRealPath returns.
        /// UNC paths and mapped network drives go through the connection loop below. Local drives
        /// answer from IsReady, and any other form, such as a relative path, counts as connected. A
        /// path shorter than two characters, such as an empty one, fails.
        /// </summary>
        private bool IsConnected(string path)
        {
            string lpLocal = "";
            string lpRemote;
            int index1 = -1;
            int index2 = -1;
            string conversion;
            int result;

            // ディスクのボリューム名から返されたパスを補正
            conversion = Util.GetRealPath(path);
            if (conversion.Length < 2) return false;

            /* 【以下の仕様により判定】
             * ・対象パスが存在するかどうか？
             * ・対象パスのドライブがネットワークドライブかどうか？
             * ・ネットワークドライブの場合、WNetGetConnection でネットワークパスが取得できるかどうか？
             */
            if (conversion.Substring(0, 2).Equals(@"\\"))
            {
                // The UNC root is cut at the slash after the share name. For "\\srv\pub\a", index1
                // is 5 and index2 is 9, so lpRemote is "\\srv\pub". "\\srv" alone has no second
                // slash and fails, while "\\srv\pub" keeps the whole string.
                index1 = conversion.IndexOf(@"\", 2);
                if (index1 != -1)
                {
                    index2 = conversion.IndexOf(@"\", index1 + 1);
                }
                else
                {
                    return false; // 不正なパス
                }

                if (index2 != -1)
                {
                    lpRemote = conversion.Substring(0, index2);
                }
                else
                {
                    lpRemote = conversion;
                }
            }
            else if (conversion[1] == ':')
            {
                // Only the drive letter is passed, for example "E" from "E:\data".
                DriveInfo di = new DriveInfo(conversion.Substring(0, 1));

                switch (di.DriveType)
                {
                    case DriveType.Network:
                        break;
                    default:
                        if (di.IsReady)
                            return true; // ネットワークドライブ以外は接続がとれていると判断。
                        return false; // 準備ができていないドライブ
                }

                // The remote name of a mapped drive is read into a 256-character buffer; any
                // nonzero return is treated as disconnected.
                StringBuilder sb = new StringBuilder(256);
                int length = 256;

                // lpLocal is the drive with its colon, such as "E:". UNC paths leave it empty, so
                // no drive letter is named in the connection request.
                lpLocal = conversion.Substring(0, 2);
                if (Win32.WNetGetConnection(lpLocal, sb, ref length) != 0)
                {
                    return false; // 接続は切れている。
                }
                else
                {
                    lpRemote = sb.ToString(); // 対象パスのドライブがネットワークドライブのパス名
                }
            }
            else
            {
                return true; //存在するファイルは接続がとれていると判断。
            }

            // The status text and the DoEvents call let the message paint before the blocking
            // connect call.
            toolStripStatusLabel1.Text = MulSync.Properties.Resources.mesCheckConnection;
            System.Windows.Forms.Application.DoEvents();

            Win32.NETRESOURCE stNetResource = new Win32.NETRESOURCE();
            stNetResource.dwScope = 0;
            // Only the resource type, the local name and the remote name are filled; the other
            // fields are zero or null.
            stNetResource.dwType = 1; // RESOURCETYPE_DISK
            stNetResource.dwDisplayType = 0;
            stNetResource.dwUsage = 0;
            stNetResource.lpLocalName = lpLocal;
            stNetResource.lpRemoteName = lpRemote;
            stNetResource.lpProvider = null;

            do
            {
                // Each pass tries to connect. The three retry codes loop straight into another
                // attempt. Cancel leaves with a nonzero result, so the method returns false, and
                // already assigned counts as success. Any other failure asks the user, and Yes
                // waits NETWORK_WAIT milliseconds before the next try. The loop ends only on
                // success, cancel or the user answering No.
                result = Win32.WNetAddConnection2(ref stNetResource, null, null,
                     8); // CONNECT_INTERACTIVE
                toolStripStatusLabel1.Text = "";
                System.Windows.Forms.Application.DoEvents();
                // ERROR_BAD_USERNAME, ERROR_INVALID_PASSWORD, ERROR_CONNECTION_ABORTED は再試行
                if ((result != 2202) &&
                     (result != 86) &&
                     (result != 1236)    )
                {
                    // 接続キャンセル (ERROR_CANCELLED)
                    if (result == 1223)
                    {
                        break;
                    }
                    // 既に割り当て済み (ERROR_ALREADY_ASSIGNED)
                    if (result == 85)
                    {
                        result = 0;
                        break;
                    }

                    if (result != 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show(
                            MulSync.Properties.Resources.mesQueryWaitConnection,
                            MulSync.Properties.Resources.mesSharedFolderError,
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            break;
                        }
                        toolStripStatusLabel1.Text = MulSync.Properties.Resources.mesCheckConnection;
                        System.Windows.Forms.Application.DoEvents();
                        // The sleep runs on the UI thread while the main form is disabled, so the
                        // window does not respond for the whole wait.
                        Thread.Sleep(NETWORK_WAIT);
                    }
                }
            } while (result != 0);
            // Only a zero result, from a real connection or an existing assignment, counts as
            // connected.
            if (result == 0)
            {
                return true;
            }
            return false;
        }
    }
}
