using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 全局低级鼠标钩子（WH_MOUSE_LL）：鼠标在屏幕任何地方移动或按键时引发 MHookEvent。
    /// The event is raised on the thread that called SetHook (through its SynchronizationContext), so
    /// handlers may touch that thread's controls even when the system calls the hook procedure on
    /// another thread.
    /// </summary>
    public class MouseHook
    {
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        public delegate void MHookEventHandler(object sender, MHookEventArgs e);

        public event MHookEventHandler MHookEvent;

        private IntPtr hHook = IntPtr.Zero;
        // Kept in a field so the collector does not free the callback while the hook is set.
        private HookProc hookProc;
        private SynchronizationContext context;

        /// <summary>
        /// 安装钩子，成功返回 true。
        /// </summary>
        public bool SetHook()
        {
            context = SynchronizationContext.Current;
            hookProc = MouseHookProc;
            hHook = SetWindowsHookEx(WH_MOUSE_LL, hookProc, Marshal.GetHINSTANCE(typeof(MouseHook).Module), 0);
            return hHook != IntPtr.Zero;
        }

        /// <summary>
        /// 卸载钩子，成功返回 true。
        /// </summary>
        public bool UnLoadHook()
        {
            bool result = UnhookWindowsHookEx(hHook);
            hHook = IntPtr.Zero;
            return result;
        }

        private IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                ButtonStatus status;
                switch (wParam.ToInt32())
                {
                    case WM_LBUTTONDOWN: status = ButtonStatus.LeftDown; break;
                    case WM_LBUTTONUP: status = ButtonStatus.LeftUp; break;
                    case WM_RBUTTONDOWN: status = ButtonStatus.RightDown; break;
                    case WM_RBUTTONUP: status = ButtonStatus.RightUp; break;
                    default: status = ButtonStatus.None; break;
                }
                MHookEventArgs e = new MHookEventArgs(status);
                // Posted, not sent: the events keep their order ahead of the window's own input, and
                // a call still queued when the hook is unloaded is dropped.
                context.Post(delegate
                {
                    if (hHook != IntPtr.Zero && MHookEvent != null)
                    {
                        MHookEvent(this, e);
                    }
                }, null);
            }
            return CallNextHookEx(hHook, nCode, wParam, lParam);
        }
    }
}
