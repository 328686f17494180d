/*
 * Declares COM interop views of the Windows shell taskbar-list interfaces, plus a four-int
 * rectangle struct. ComImport interfaces bind each method by its slot position, so member order
 * must match the native vtable. For that reason ITaskbarList3 repeats the base methods instead of
 * inheriting them.
 */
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
        void HrInit();
        void AddTab(IntPtr hWnd);
        void DeleteTab(IntPtr hWnd);
        void ActivateTab(IntPtr hWnd);
        void SetActiveAlt(System.IntPtr hWnd);
    }

    /// <summary>
    /// ITaskbarList3
    /// </summary>
    [
        ComImport,
        Guid("EA1AFB91-9E28-4B86-90E9-9E9F8A5EEFAF"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface ITaskbarList3
    {
        /// <summary>
        /// The methods of ITaskbarList and ITaskbarList2 come first, in COM vtable order.
        /// </summary>
        void HrInit();
        void AddTab(IntPtr hWnd);
        void DeleteTab(IntPtr hWnd);
        void ActivateTab(IntPtr hWnd);
        void SetActiveAlt(IntPtr hWnd);
        /// <summary>
        /// The Bool attribute marshals the flag as a 4-byte Win32 BOOL.
        /// </summary>
        void MarkFullscreenWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
        void SetProgressValue(IntPtr hWnd, ulong ullCompleted, ulong ullTotal);
        /// <summary>
        /// tbpFlags takes the TBPFLAG values declared alongside the other shared enums.
        /// </summary>
        void SetProgressState(IntPtr hWnd, TBPFLAG tbpFlags);
    }

    /// <summary>
    /// The fields follow the struct's default sequential layout: left, top, right, bottom.
    /// </summary>
    public struct RECT
    {
        private int left;
        private int top;
        private int right;
        private int bottom;
    }
}
