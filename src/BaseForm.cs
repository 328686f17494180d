/*
 * Base form that keeps DPI state and swaps control fonts for one picked from the installed fonts.
 * Subclasses call ApplyFont. It picks a family by the running culture, a Japanese list for ja-JP
 * and otherwise Segoe UI, and assigns one Font object to the whole control tree. OnLoad seeds both
 * DPI fields from the form's autoscale height. On WM_DPICHANGED the form is scaled by the DPI
 * ratio and a new font is picked but not applied. CheckForm's WndProc then reapplies the font and
 * updates dpiOld.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using MulSync.Views;

namespace MulSync
{
    public class BaseForm : Form
    {
        /// <summary>
        /// One Font instance is shared by every control that ApplyFontAll touches, and each
        /// FindBetterFont call replaces it.
        /// </summary>
        protected Font UpgradedFont { get; set; }
        protected float dpiOld = 96;
        protected float dpiNew = 96;

        public BaseForm()
        {
            dpiOld = ViewCommon.GetDpi(this);
            dpiNew = ViewCommon.GetDpi(this);
        }

        /// <summary>
        /// ウィンドウにメッセージが送られてきた
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == Win32.WM_DPICHANGED)
            {
                dpiNew = ViewCommon.GetDpi(this);
                // dpiOld is left unchanged here. The subclass sets it after this returns.
                if (dpiOld != 0f && dpiOld != dpiNew)
                {
                    var increment = dpiNew / dpiOld;
                    Scale(new SizeF(increment, increment));
                    FindBetterFont();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Both fields start at the designer's autoscale height, so a later Shown handler
            // scales from the design DPI to the actual DPI.
            dpiOld = CurrentAutoScaleDimensions.Height;
            dpiNew = dpiOld;
        }

        protected void FindBetterFont()
        {
            // Only the exact culture name "ja-JP" selects the Japanese font list.
            if (AppMain.RunningCulture == "ja-JP")
            {
                FindBetterFontJp();
            }
            else
            {
                FindBetterFontEn();
            }
        }

        protected void ApplyFont(Control targetControl)
        {
            // The font is picked afresh on every call, so it follows the DPI read at that moment.
            FindBetterFont();
            ApplyFontAll(targetControl);
        }

        private void ApplyFontAll(Control targetControl)
        {
            // A leaf control gets the font directly. For a container only its children are set, so
            // the form passed in keeps its own font.
            if (!targetControl.HasChildren)
            {
                targetControl.Font = UpgradedFont;
                return;
            }

            foreach (Control control in targetControl.Controls)
            {
                control.Font = UpgradedFont;
                if (control.HasChildren)
                {
                    ApplyFontAll(control);
                }
            }
        }

        private void FindBetterFontJp()
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            FontFamily[] families = fonts.Families;
            fonts.Dispose();

            // Tries the named families in order of preference and takes the first one installed.
            // The last fallback is used without checking that it is installed.
            var yuGothicMedium = families.Where(f => f.Name == @"游ゴシック Medium").ToArray();
            if (yuGothicMedium.Length != 0)
            {
                UpgradedFont = CreateFont(yuGothicMedium[0].Name, 9f);
                return;
            }

            var yuGothic = families.Where(f => f.Name == @"游ゴシック").ToArray();
            if (yuGothic.Length != 0)
            {
                UpgradedFont = CreateFont(yuGothic[0].Name, 9f);
                return;
            }

            var meiryo = families.Where(f => f.Name == @"メイリオ").ToArray();
            if (meiryo.Length != 0)
            {
                UpgradedFont = CreateFont(meiryo[0].Name, 9f);
                return;
            }

            UpgradedFont = CreateFont(@"MS UI Gothic", 9f);
        }

        private void FindBetterFontEn()
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            var families = fonts.Families;
            fonts.Dispose();
            var segoeUi = families.Where(f => f.Name == @"Segoe UI").ToArray();
            if (segoeUi.Length != 0)
            {
                UpgradedFont = CreateFont(segoeUi[0].Name, 9f);
                return;
            }
            // Used without checking that it is installed.
            UpgradedFont = CreateFont(@"Courier New", 9f);
        }

        protected Font CreateFont(string name, float emSize)
        {
            dpiNew = ViewCommon.GetDpi(this);
            // 9 pt at 120 DPI gives 9 * 120 / 72 = 15 px. No style is passed, so the font is
            // regular.
            return new Font(name, emSize * dpiNew / 72, GraphicsUnit.Pixel);
        }
    }
}
