/*
 * Progress dialog for a background sync job. The caller assigns the SyncTargets job and its
 * BackgroundWorker, and the progress bar is public. Cancel sets the job's Aborted flag and
 * requests cancellation from the worker. Closing from the system menu is ignored, so the dialog is
 * closed by its caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MulSync.Views;

namespace MulSync
{
    public partial class CheckForm : BaseForm
    {
        private SyncTargets targetProc;
        internal SyncTargets TargetProc
        {
            set { targetProc = value; }
            get
            {
                return targetProc;
            }
        }

        private BackgroundWorker worker;
        public BackgroundWorker Worker
        {
            get
            {
                return worker;
            }
            set
            {
                worker = value;
            }
        }

        public CheckForm()
        {
            InitializeComponent();
            ApplyFont(this);
        }

        protected override void WndProc(ref Message m)
        {
            // システムメニューからの閉じる操作は無視する
            if (m.Msg == /* WM_SYSCOMMAND */0x0112 && (m.WParam.ToInt64() & 0xFFF0) == /*SC_CLOSE*/0xF060)
            {
                return;
            }
            base.WndProc(ref m);
            // After the base scaling, the font is reapplied at the new DPI and dpiOld is marked
            // current.
            if (m.Msg == Win32.WM_DPICHANGED)
            {
                ApplyFont(this);
                dpiOld = dpiNew;
            }
        }

        /// <summary>
        /// Throws if TargetProc or Worker has not been assigned.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            targetProc.Aborted = true;
            worker.CancelAsync();
        }

        private void CheckFormLoad(object sender, EventArgs e)
        {
            Util.AdjustLeftTop(this);
        }

        /// <summary>
        /// Scales from the design DPI seeded in OnLoad to the current DPI, for example 96 to 144
        /// gives factor 1.5, then refits fonts.
        /// </summary>
        private void CheckForm_Shown(object sender, EventArgs e)
        {
            dpiNew = ViewCommon.GetDpi(this);
            if (dpiOld != 0f)
            {
                var increment = dpiNew / dpiOld;
                Scale(new SizeF(increment, increment));
                ApplyFont(this);
            }

            dpiOld = dpiNew;
        }
    }
}
