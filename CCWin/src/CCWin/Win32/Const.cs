using System;

namespace CCWin.Win32.Const
{
    public enum WM
    {
        WM_PAINT = 0x000F,
        WM_NCPAINT = 0x0085
    }

    public enum GWL
    {
        GWL_STYLE = -16
    }

    public enum WS : uint
    {
        WS_CHILD = 0x40000000,
        WS_VISIBLE = 0x10000000,
        WS_CLIPSIBLINGS = 0x04000000
    }

    public enum WS_EX
    {
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_TOOLWINDOW = 0x00000080
    }

    public enum SW
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1
    }

    public enum SWP : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOACTIVATE = 0x0010,
        SWP_NOOWNERZORDER = 0x0200
    }

    public static class HWND
    {
        public static readonly IntPtr HWND_TOP = IntPtr.Zero;
    }
}
