/*
 * Opens the Windows shell properties sheet for a path by calling ShellExecuteEx with the
 * properties verb. Set Handle to the owning window first if one is wanted, then call ShowDialog
 * with the full path.
 */
using System;
using System.Runtime.InteropServices;

namespace MulSync
{
    internal class FilePropertyDialog
    {
        /************************************** 定数 **************************************/
        // ShellExecuteExで使われているinvokeIDListを表示するのに必要
        const int SEE_MASK_INVOKEIDLIST = 12;
        // プロパティダイアログを表示する
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern int ShellExecuteEx(SHELLEXECUTEINFO shinfo);

        /************************************** 構造体 **************************************/
        [StructLayout(LayoutKind.Sequential)]
        public class SHELLEXECUTEINFO
        {
            /// <summary>
            /// Declared as a class with sequential layout, so an instance is passed to
            /// ShellExecuteEx by reference with its fields in this order; cbSize must be the
            /// marshalled size of this layout.
            /// </summary>
            public int cbSize;
            public int fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpParameters;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            public string lpClass;
            public IntPtr hkeyClass;
            public int dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        /// <summary>
        /// Passes a null window handle unless Handle is set.
        /// </summary>
        private IntPtr handle = new IntPtr(0);

        #region プロパティ
        public IntPtr Handle
        {
            get
            {
                return handle;
            }
            set
            {
                handle = value;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ファイルのプロパティダイアログを出す
        /// </summary>
        /// <param name="path">ファイルのフルパス</param>
        public void ShowDialog(string path)
        {
            // Only the size, mask, verb, owner and file are filled in; the other fields keep their
            // defaults of zero or null.
            ShellExecuteEx(new SHELLEXECUTEINFO()
            {
                cbSize = Marshal.SizeOf(typeof(SHELLEXECUTEINFO)),
                fMask = SEE_MASK_INVOKEIDLIST,
                lpVerb = "properties",
                hwnd = Handle,
                lpParameters = null,
                lpDirectory = null,
                lpFile = path
            });
        }
        #endregion
    }
}
