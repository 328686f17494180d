using System;
using System.Runtime.InteropServices;

namespace MulSync
{
    /// <summary>
    /// ITaskbarList
    /// </summary>
    [
        ComImport,
        Guid("56FDF342-FD6D-11d0-958A-006097C9A090"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface ITaskbarList
    {
        /// <summary>
        /// Methods must keep this order to match the COM vtable, and HrInit must be called before
        /// the others.
        /// </summary>
        void HrInit();
        void AddTab(IntPtr hWnd);
        void DeleteTab(IntPtr hWnd);
        void ActivateTab(IntPtr hWnd);
        void SetActiveAlt(System.IntPtr hWnd);
    }

    /// <summary>
    /// Fields keep the Win32 RECT order, left, top, right, bottom, for interop.
    /// </summary>
    public struct RECT
    {
        private int left;
        private int top;
        private int right;
        private int bottom;
    }
}
