/*
 * Stand-in for the Windows API that the program calls (kernel32, user32, shell32, mpr, shcore).
 * None of it exists under Mono, so each member here does the same work with the framework on this
 * platform: folder enumeration, the window's client area and DPI, the recycle bin (the user's
 * freedesktop.org trash) and network connections (no drive letters are mapped here).
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MulSync
{
    public static class Win32
    {
        public const int WM_DPICHANGED = 0x02E0;
        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
        const int ERROR_FILE_NOT_FOUND = 2;
        const int ERROR_ACCESS_DENIED = 5;
        const int ERROR_NO_MORE_FILES = 18;
        const int ERROR_BAD_NETPATH = 53;
        const int ERROR_NOT_CONNECTED = 2250;

        public struct WIN32_FIND_DATA
        {
            public uint dwFileAttributes;
            public FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public string cFileName;
        }

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpProvider;
        }

        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public int wFunc;
            public string pFrom;
            public string pTo;
            public int fFlags;
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [ThreadStatic]
        static int lastError;
        static long nextSearch;
        static readonly ConcurrentDictionary<long, IEnumerator<WIN32_FIND_DATA>> searches = new ConcurrentDictionary<long, IEnumerator<WIN32_FIND_DATA>>();

        public static int GetLastError()
        {
            return lastError;
        }

        /// <summary>Windows 10 (10.0, build 19041), packed as GetVersion packs it.</summary>
        public static uint GetVersion()
        {
            return (19041u << 16) | (0u << 8) | 10u;
        }

        /// <summary>
        /// The name pattern is not matched: every entry in the folder is listed, after "." and
        /// "..", and infoLevel, searchOp, filter and flags are ignored, unlike Windows, which
        /// returns only the names that match.
        /// </summary>
        public static IntPtr FindFirstFileEx(string fileName, int infoLevel, out WIN32_FIND_DATA findData, int searchOp, IntPtr filter, int flags)
        {
            findData = default(WIN32_FIND_DATA);
            List<WIN32_FIND_DATA> entries;
            try
            {
                // A share named as \\server\share is a folder path here.
                DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(fileName.Replace('\\', Path.DirectorySeparatorChar)));
                entries = new List<WIN32_FIND_DATA> { Entry(".", dir), Entry("..", dir) };
                foreach (FileSystemInfo info in dir.EnumerateFileSystemInfos())
                    entries.Add(Entry(info.Name, info));
            }
            catch (Exception)
            {
                lastError = ERROR_FILE_NOT_FOUND;
                return new IntPtr(-1);
            }
            IEnumerator<WIN32_FIND_DATA> search = entries.GetEnumerator();
            search.MoveNext();
            findData = search.Current;
            long id = Interlocked.Increment(ref nextSearch);
            searches[id] = search;
            return new IntPtr(id);
        }

        public static bool FindNextFile(IntPtr search, out WIN32_FIND_DATA findData)
        {
            // A handle that is not open throws KeyNotFoundException here, where Windows returns
            // false.
            IEnumerator<WIN32_FIND_DATA> entries = searches[search.ToInt64()];
            bool found = entries.MoveNext();
            findData = found ? entries.Current : default(WIN32_FIND_DATA);
            if (!found)
                lastError = ERROR_NO_MORE_FILES;
            return found;
        }

        public static bool FindClose(IntPtr search)
        {
            IEnumerator<WIN32_FIND_DATA> entries;
            return searches.TryRemove(search.ToInt64(), out entries);
        }

        static WIN32_FIND_DATA Entry(string name, FileSystemInfo info)
        {
            long time = info.LastWriteTimeUtc.ToFileTimeUtc();
            long size = info is FileInfo ? ((FileInfo)info).Length : 0;
            WIN32_FIND_DATA data = new WIN32_FIND_DATA();
            data.cFileName = name;
            data.dwFileAttributes = (uint)info.Attributes;
            data.nFileSizeHigh = (uint)(size >> 32);
            data.nFileSizeLow = (uint)size;
            data.ftLastWriteTime.dwHighDateTime = (int)(time >> 32);
            data.ftLastWriteTime.dwLowDateTime = (int)time;
            return data;
        }

        public static bool GetClientRect(IntPtr hWnd, out RECT rect)
        {
            Rectangle client = Control.FromHandle(hWnd).ClientRectangle;
            rect = new RECT { Left = client.Left, Top = client.Top, Right = client.Right, Bottom = client.Bottom };
            return true;
        }

        /// <summary>There is one screen here; the window's handle stands for its monitor.</summary>
        public static IntPtr MonitorFromWindow(IntPtr hWnd, int flags)
        {
            return hWnd;
        }

        public static int GetDpiForMonitor(IntPtr monitor, int dpiType, out uint dpiX, out uint dpiY)
        {
            using (Graphics graphics = Control.FromHandle(monitor).CreateGraphics())
            {
                dpiX = (uint)graphics.DpiX;
                dpiY = (uint)graphics.DpiY;
            }
            // dpiType is ignored, and both values come from the window's Graphics object.
            return 0;
        }

        /// <summary>FO_DELETE: moves each path in pFrom into the user's trash.</summary>
        public static int SHFileOperation(ref SHFILEOPSTRUCT fileOp)
        {
            // wFunc and fFlags are not read, so every call moves pFrom to the trash and
            // fAnyOperationsAborted stays false, unlike Windows, which carries out the requested
            // operation.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(dataHome))
                dataHome = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local", "share");
            try
            {
                string files = Path.Combine(dataHome, "Trash", "files");
                string infos = Path.Combine(dataHome, "Trash", "info");
                Directory.CreateDirectory(files);
                Directory.CreateDirectory(infos);
                foreach (string item in fileOp.pFrom.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string path = Path.GetFullPath(item).TrimEnd(Path.DirectorySeparatorChar);
                    string baseName = Path.GetFileName(path);
                    string name = baseName;
                    for (int i = 2; File.Exists(Path.Combine(infos, name + ".trashinfo")); ++i)
                        name = baseName + "." + i;
                    File.WriteAllText(Path.Combine(infos, name + ".trashinfo"), "[Trash Info]\nPath=" +
                        Uri.EscapeUriString(path) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
                    if (Directory.Exists(path))
                        Directory.Move(path, Path.Combine(files, name));
                    else
                        File.Move(path, Path.Combine(files, name));
                }
            }
            catch (Exception)
            {
                // Whatever stops the move, the operation fails as the shell's does.
                return ERROR_ACCESS_DENIED;
            }
            return 0;
        }

        public static int WNetGetConnection(string localName, StringBuilder remoteName, ref int length)
        {
            // remoteName is never filled in, unlike Windows, which reports the share behind a
            // mapped drive letter.
            return ERROR_NOT_CONNECTED;
        }

        public static int WNetAddConnection2(ref NETRESOURCE netResource, string password, string userName, int flags)
        {
            // This only checks that the folder exists. It maps no drive letter and ignores the
            // password, userName and flags, unlike Windows.
            return Directory.Exists(netResource.lpRemoteName) ? 0 : ERROR_BAD_NETPATH;
        }
    }
}
