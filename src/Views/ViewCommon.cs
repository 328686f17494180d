/*
 * Returns a form's display DPI. On Windows 8.1 and later it asks for the DPI of the monitor
 * holding the window. On older systems it falls back to the DPI of a Graphics created from the
 * form.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Drawing.Imaging;

namespace MulSync.Views
{
    /// <summary>
    /// 画面表示の共通処理
    /// </summary>
    public class ViewCommon
    {
        /// <summary>
        /// DPIを取得する
        /// </summary>
        /// <param name="form">フォーム</param>
        /// <returns>DPI</returns>
        public static float GetDpi(Form form)
        {
            // DPIを取得する
            uint ver = Win32.GetVersion();
            // GetVersion packs the major version in the low byte and the minor version in the next
            // byte; for example, 0x0306 gives major 6 and minor 3.
            uint major = (ver & 0x000000ff);
            uint minor = (ver & 0x0000ff00) >> 8;

            // Windows Vistaか確認する
            if (major < 6)
            {
                // Windows Vista未満だった
                return GetDpiClassic(form);
            }
            // Versions 6.0 through 6.2 also use the classic path, so GetDpiForMonitor is reached
            // only from 6.3 up.
            if ((major == 6) && (minor < 3))
            {
                // Windows 8.1未満だった
                return GetDpiClassic(form);
            }

            // DPIを取得する
            uint dpix, dpiy;
            Win32.GetDpiForMonitor(Win32.MonitorFromWindow(form.Handle, 2), 0, out dpix, out dpiy);
            // Only the vertical value is returned; dpix is discarded.
            return dpiy;
        }

        /// <summary>
        /// DPIを取得する(Classic)
        /// </summary>
        /// <param name="form">フォーム</param>
        /// <returns>DPI</returns>
        private static float GetDpiClassic(Form form)
        {
            // DPIを取得する
            System.Drawing.Graphics gp = form.CreateGraphics();
            float dpix = gp.DpiX;
            // The Graphics is disposed right after reading DpiX, because CreateGraphics allocates
            // a new one on each call.
            gp.Dispose();

            return dpix;
        }
    }

}
