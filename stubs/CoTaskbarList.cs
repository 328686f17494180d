/*
 * Stand-in for the shell's taskbar object. There is no taskbar here, so every call does nothing.
 */
using System;

namespace MulSync
{
    public class CoTaskbarList : ITaskbarList3
    {
        public void HrInit() { }
        public void AddTab(IntPtr hWnd) { }
        public void DeleteTab(IntPtr hWnd) { }
        public void ActivateTab(IntPtr hWnd) { }
        public void SetActiveAlt(IntPtr hWnd) { }
        public void MarkFullscreenWindow(IntPtr hWnd, bool fullscreen) { }
        public void SetProgressValue(IntPtr hWnd, ulong completed, ulong total) { }
        public void SetProgressState(IntPtr hWnd, TBPFLAG flags) { }
    }
}
