/*
 * Creates a native child window that sits over another window and follows its position, size and
 * visibility. The constructors only build a CreateParams: one takes the followed window's screen
 * rectangle and converts it into its parent's client coordinates, and the other takes a given
 * rectangle. RecreateHandle then creates the window from those parameters and raises it in the
 * z-order. With the handle in place, FitToParentBounds and SyncVisibilityFromStyle keep it matched
 * to a target window. WndProc sends paint messages to the OnPaint override, and Dispose destroys
 * the handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.Win32;
using CCWin.Win32.Const;
using RECT = CCWin.Win32.Struct.RECT;

namespace WindowFrame
{
    /// <summary>
    /// 跟随指定窗口位置和大小的原生窗口基类
    /// </summary>
    internal abstract class FramedNativeWindow : NativeWindow, IDisposable
    {
        /// <summary>
        /// 窗口创建参数
        /// </summary>
        private CreateParams createParams;
        

        /// <summary>
        /// 销毁状态标记
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 获取窗口创建参数
        /// </summary>
        protected virtual CreateParams CreateParams => createParams;

        /// <summary>
        /// 用指定窗口句柄初始化新实例，并跟随该窗口的位置和大小
        /// </summary>
        /// <param name="ownerHandle">要跟随的窗口的句柄</param>
        protected FramedNativeWindow(nint ownerHandle)
        {
            // No handle exists yet; a caller must still call RecreateHandle to create the window
            // from these parameters.
            ConfigureCreateParams(ownerHandle);
        }

        /// <summary>
        /// 用指定窗口句柄和指定区域初始化新实例。
        /// </summary>
        /// <param name="ownerHandle">其父窗口作为本窗口父窗口的窗口句柄。</param>
        /// <param name="bounds">本窗口在父窗口中的位置和大小。</param>
        protected FramedNativeWindow(nint ownerHandle, Rectangle bounds)
        {
            // The rectangle is used unchanged, so it must already be in the client coordinates of
            // the owner's parent.
            ApplyBounds(ownerHandle, bounds);
        }

        #region 显示窗口命令

        /// <summary>
        /// 根据指定窗口是否可见来显示或隐藏本窗口。
        /// </summary>
        internal void SyncVisibilityFromStyle(nint ownerHandle)
        {
            // Only the owner's own WS_VISIBLE bit is tested, so the result ignores whether the
            // owner's ancestors are visible.
            bool visible = (NativeMethods.GetWindowLong(ownerHandle, (int)GWL.GWL_STYLE) & (int)WS.WS_VISIBLE) == (int)WS.WS_VISIBLE;

            SetVisibility(visible);
        }

        /// <summary>
        /// Hides with SW_HIDE and shows with SW_SHOWNORMAL; the call works on Handle, so the window
        /// must already be created.
        /// </summary>
        internal void SetVisibility(bool visible)
        {
            if (!visible)
            {
                NativeMethods.ShowWindow(Handle, (int)SW.SW_HIDE);
            }
            else
            {
                NativeMethods.ShowWindow(Handle, (int)SW.SW_SHOWNORMAL);
            }
        }

        #endregion

        #region 窗体基础方法
        /// <summary>
        /// 获取是否已创建窗口句柄。
        /// </summary>
        protected bool HasHandle()
        {
            // Handle is zero before CreateHandle runs and after DestroyHandle.
            return Handle != IntPtr.Zero;
        }

        /// <summary>
        /// 如已创建窗口句柄则将其销毁
        /// </summary>
        internal void DestroyHandleIfCreated()
        {
            // The guard makes a second call, or a call before creation, do nothing.
            if (!HasHandle()) return;
            DestroyHandle();
        }

        /// <summary>
        /// 按创建参数创建窗口句柄并将窗口置于顶层
        /// </summary>
        protected internal void RecreateHandle()
        {
            // Uses the parameters stored by the constructor, ConfigureCreateParams or ApplyBounds.
            // Because CreateParams is virtual, a subclass may supply its own.
            CreateHandle(CreateParams);
            // Raises the new window among its siblings so it is drawn above the window it
            // overlays.
            BringToTop();
        }

        /// <summary>
        /// 绘制窗体图形
        /// </summary>
        /// <param name="hWnd">接收绘制消息的窗口句柄</param>
        protected virtual void OnPaint(nint hWnd) {}
        #endregion

        #region 重写基础类方法

        /// <summary>
        /// 处理窗口消息。
        /// </summary>
        /// <param name="m">要处理的 Windows Message。</param>
        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, so OnPaint draws on top of what the base procedure has
            // already painted.
            base.WndProc(ref m);
            // Any exception from OnPaint is discarded here and does not leave the window
            // procedure.
            try
            {
                switch (m.Msg)
                {
                    case (int)WM.WM_PAINT:
                    case (int)WM.WM_NCPAINT:
                        OnPaint(m.HWnd);//消息方式传入参数
                        break;
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        #region 实现基础方法
        ///<summary>
        /// 根据指定窗口的位置和大小设置窗口创建参数
        ///</summary>
        internal void ConfigureCreateParams(nint ownerHandle)
        {
            // Child windows are placed relative to their parent's client area, so the owner's
            // parent becomes this window's parent and the coordinate base.
            nint parent = NativeMethods.GetParent(ownerHandle);
            RECT rect = new RECT();
            NativeMethods.Point location = new NativeMethods.Point();

            // Example: the owner is at screen (300,200)-(700,500) and the parent's client origin
            // is at screen (100,50). This gives a location of (200,150), a width of 400 and a
            // height of 300.
            NativeMethods.GetWindowRect(ownerHandle, ref rect);
            location.x = rect.Left;
            location.y = rect.Top;
            NativeMethods.ScreenToClient(parent, ref location);

            CreateParams cp = new CreateParams();
            // The field and cp point to the same object, so every property set below is visible
            // through the field.
            createParams = cp;

            cp.Parent = parent;

            //设置窗口类型
            cp.ClassName = ResourceStrings.ResourceStrings.GetString(8050);
            cp.Caption = null;

            //设置窗口显示方式
            cp.Style = (int)(WS.WS_CHILD | WS.WS_VISIBLE | WS.WS_CLIPSIBLINGS) | 0x0D;

            //设置窗口使用的扩展风格：置顶的工具窗口
            cp.ExStyle = (int)(WS_EX.WS_EX_TOPMOST | WS_EX.WS_EX_TOOLWINDOW);

            cp.X = location.x;
            cp.Y = location.y;
            cp.Width = rect.Right - rect.Left;
            cp.Height = rect.Bottom - rect.Top;
        }

        ///<summary>
        /// 按指定区域设置窗口创建参数
        ///</summary>
        internal void ApplyBounds(nint ownerHandle, Rectangle bounds)
        {
            // Only the parent is taken from the owner; the position and size come from bounds.
            nint parent = NativeMethods.GetParent(ownerHandle);

            CreateParams cp = new CreateParams();
            createParams = cp;

            cp.Parent = parent;

            //设置窗口类型
            cp.ClassName = ResourceStrings.ResourceStrings.GetString(8066);
            cp.Caption = null;

            //设置窗口显示方式
            cp.Style = (int)(WS.WS_CHILD | WS.WS_VISIBLE | WS.WS_CLIPSIBLINGS) | 0x0D;

            //设置窗口使用的扩展风格：置顶的工具窗口
            cp.ExStyle = (int)(WS_EX.WS_EX_TOPMOST | WS_EX.WS_EX_TOOLWINDOW);

            cp.X = bounds.X;
            cp.Y = bounds.Y;
            cp.Width = bounds.Width;
            cp.Height = bounds.Height;
        }

        ///<summary>
        /// 更新跟随窗口的位置命令
        ///</summary>
        internal void FitToParentBounds(nint targetHandle)
        {
            RECT targetRect = new RECT();
            RECT ownRect = new RECT();

            // Both rectangles are in screen coordinates, so they can be compared directly.
            NativeMethods.GetWindowRect(Handle, ref ownRect);
            NativeMethods.GetWindowRect(targetHandle, ref targetRect);

            // SWP_NOZORDER keeps the stacking order set by BringToTop, and SWP_NOACTIVATE keeps
            // focus where it is.
            uint uFlags = (uint)(SWP.SWP_NOZORDER | SWP.SWP_NOACTIVATE | SWP.SWP_NOOWNERZORDER);

            // When the rectangles are identical, the method returns early and no SetWindowPos call
            // is made.
            if (NativeMethods.EqualRect(ref targetRect, ref ownRect))
            {
                return;
            }

            NativeMethods.Point location = new NativeMethods.Point(targetRect.Left, targetRect.Top);
            nint parent = NativeMethods.GetParent(Handle);
            // The screen corner is converted like in ConfigureCreateParams, because SetWindowPos
            // places a child in its parent's client coordinates.
            NativeMethods.ScreenToClient(parent, ref location);

            //一次性同时更改位置和大小
            NativeMethods.SetWindowPos(
                Handle,
                IntPtr.Zero,
                location.x,
                location.y,
                targetRect.Right - targetRect.Left,
                targetRect.Bottom - targetRect.Top,
                uFlags);
        }

        ///<summary>
        /// 将窗口置于顶层，不移动、不改变大小、不激活
        ///</summary>
        private void BringToTop()
        {
            uint uFlags = (uint)(SWP.SWP_NOSIZE | SWP.SWP_NOMOVE | SWP.SWP_NOACTIVATE | SWP.SWP_NOOWNERZORDER);
            // With SWP_NOSIZE and SWP_NOMOVE the zero coordinates and size are ignored, so only
            // the z-order changes.
            NativeMethods.SetWindowPos(Handle, HWND.HWND_TOP, 0, 0, 0, 0, uFlags);
        }

        #endregion

        #region 实现IDisposable接口

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that no finalization is needed for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放本窗口使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果调用 Dispose()，则为 true；否则为 false。</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (disposed) return;

            if (disposing)
            {
                // The stored parameters are cleared only on the explicit Dispose path.
                createParams = null;
            }

            // The handle is destroyed whether or not disposing is true.
            DestroyHandleIfCreated();

            disposed = true;
        }

        #endregion
    }
}
