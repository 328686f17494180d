/*
 * About box that shows the runtime version and rescales itself when the screen DPI changes. dpiOld
 * holds the DPI that the layout and fonts were last scaled for, and dpiNew holds the DPI just
 * read. Load seeds both from the form's autoscale height. On first show, and on WM_DPICHANGED,
 * the form is scaled by the ratio of new to old DPI and every control font is rebuilt through
 * CreateFont, which turns points into pixels at the current DPI.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using MulSync.Views;

namespace MulSync
{
    public partial class AboutDialog : System.Windows.Forms.Form
    {
        private int clickCount;

        /// <summary>
        /// A value of zero turns off the rescaling in WndProc and Shown.
        /// </summary>
        protected float dpiOld = 96;
        protected float dpiNew = 96;

        public AboutDialog()
        {
            dpiOld = ViewCommon.GetDpi(this);
            dpiNew = ViewCommon.GetDpi(this);

            InitializeComponent();

            clickCount = 0;
        }

        /// <summary>
        /// Rebuilds fonts down the control tree. The size factor is the DPI ratio only when DPI has
        /// risen, otherwise 1, and CreateFont adds the DPI conversion on top. Example: 96 to 144
        /// multiplies the point size by 1.5.
        /// </summary>
        private void ApplyFontAll(Control targetControl)
        {
            dpiNew = ViewCommon.GetDpi(this);
            var increment = 1.0f;
            if (dpiNew > dpiOld)
            {
                increment = dpiNew / dpiOld;
            }

            // A control with no children gets its own font rebuilt. A container has only its
            // children rebuilt, not itself.
            if (!targetControl.HasChildren)
            {
                targetControl.Font = CreateFont(targetControl.Font.Name, targetControl.Font.SizeInPoints * increment, targetControl.Font.Style);
                return;
            }

            foreach (Control control in targetControl.Controls)
            {
                control.Font = CreateFont(control.Font.Name, control.Font.SizeInPoints * increment, control.Font.Style);
                if (control.HasChildren)
                {
                    ApplyFontAll(control);
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Runs after the base handler. As in Shown, dpiOld takes the new value before
            // ApplyFontAll runs, so the font pass uses factor 1 and only CreateFont's conversion
            // to the new DPI applies. The next change is measured from here.
            if (m.Msg == Win32.WM_DPICHANGED)
            {
                dpiNew = ViewCommon.GetDpi(this);
                if (dpiOld != 0f && dpiOld != dpiNew)
                {
                    var increment = dpiNew / dpiOld;
                    dpiOld = dpiNew;
                    ApplyFontAll(this);
                    Scale(new SizeF(increment, increment));
                }

                dpiOld = dpiNew;
            }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // ホームページを開く
            Process.Start("https://www.maker.example/"/*!Not Resharper Prop!*/);
        }

        private void label4_Click(object sender, System.EventArgs e)
        {
            // The designer gives label4 the Control colour, so its text shows only after it is
            // clicked.
            label4.ForeColor = SystemColors.ControlText;
        }

        private void AboutDialogLoad(object sender, System.EventArgs e)
        {
            // Starting from the designer's autoscale height lets Shown scale from the design DPI
            // to the actual DPI.
            dpiOld = CurrentAutoScaleDimensions.Height;
            dpiNew = dpiOld;

            var versionClr = RuntimeEnvironment.GetSystemVersion();
            labelCLRVersion.Text = versionClr;

            // The dialog must be shown with an owner, because Centering reads it.
            Util.Centering(Owner, this);
        }

        private void AboutDialog_Shown(object sender, EventArgs e)
        {
            dpiNew = ViewCommon.GetDpi(this);
            if (dpiOld != 0)
            {
                var increment = dpiNew / dpiOld;
                Scale(new SizeF(increment, increment));
                // dpiOld is updated before ApplyFontAll runs, so the font pass uses factor 1 and
                // only CreateFont's DPI conversion applies.
                dpiOld = dpiNew;
                ApplyFontAll(this);
            }


            dpiOld = dpiNew;
        }

        protected Font CreateFont(string name, float emSize, FontStyle style)
        {
            dpiNew = ViewCommon.GetDpi(this);
            // Points to pixels: 9 pt at 96 DPI gives 9 * 96 / 72 = 12 px.
            return new Font(name, emSize * dpiNew / 72, style, GraphicsUnit.Pixel);
        }
    }
}
