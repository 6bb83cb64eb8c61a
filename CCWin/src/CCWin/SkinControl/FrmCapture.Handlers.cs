/*
 * Event handlers and one-line helpers for the capture form. The instance handlers remove the mouse
 * hook and release images when the form closes, put back the default cursor on a double-click,
 * draw a steel-blue border around the tool and options panels, and apply the colour picked in the
 * ColorBox to the text box. Each static helper casts an untyped argument to one WinForms, GDI+,
 * MouseHook, ColorBox or ImageProcessBox type and reads, sets or subscribes one member. An
 * argument of the wrong type therefore throws InvalidCastException at the cast, not later. The
 * instance methods share the form's fields mouseHook, toolPanel, optionsPanel and textBox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ColorPicker;
using System.Threading;
namespace CCWin.SkinControl
{
    /// <summary>
    /// 截图窗口类
    /// </summary>
    public partial class FrmCapture : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmCaptureFormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the hook first and only then releases the images. FormClosing is raised for
            // every kind of close, so this teardown runs however the form ends, provided the
            // handler is attached.
            UnloadMouseHook(mouseHook);
            DisposeImages();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageProcessBoxDoubleClick(object sender, EventArgs e)
        {
            // Sets the form's own cursor, not the ImageProcessBox's, back to the default arrow.
            SetCursor(this, GetDefaultCursor());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmCaptureFormClosingToEditor(object sender, FormClosingEventArgs e)
        {
            // The same teardown as FrmCaptureFormClosing, in the same order (hook, then images).
            // Change both handlers together.
            UnloadMouseHook(mouseHook);
            DisposeImages();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageProcessBoxDoubleClickToEditor(object sender, EventArgs e)
        {
            SetCursor(this, GetDefaultCursor());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolPanelPaint(object sender, PaintEventArgs e)
        {
            // The width and height are reduced by 1 because DrawRectangle's outline covers width +
            // 1 by height + 1 pixels. For a 200 × 30 panel the border runs from (0,0) to (199,29),
            // and the right and bottom edges stay inside the panel.
            DrawRectangleOn(GetPaintGraphics(e), GetSteelBluePen(), 0, 0, GetControlWidth(toolPanel) - 1, GetHeight(toolPanel) - 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionsPanelPaint(object sender, PaintEventArgs e)
        {
            // The same 1-pixel inset as in ToolPanelPaint, applied to the options panel.
            DrawRectangleOn(GetPaintGraphics(e), GetSteelBluePen(), 0, 0, GetControlWidth(optionsPanel) - 1, GetHeight(optionsPanel) - 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseButtonClick(object sender, EventArgs e)
        {
            // Closing here raises FormClosing, and the closing handlers then do the teardown.
            CloseForm(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColorSelectorColorChanged(object sender, ColorChangedEventArgs e)
        {
            // The text typed into textBox takes the colour just picked, because ForeColor is
            // inherited by the text the box shows.
            SetForeColor(textBox, GetChangedColor(e));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableInput()
        {
            // A disabled form takes no mouse or keyboard input, and neither do its child controls.
            SetEnabled(this, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseOverlay()
        {
            CloseForm(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object a, FormBorderStyle b)
        {
            ((Form)a).FormBorderStyle = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormLocation(object a, Point b)
        {
            ((Form)a).Location = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            // Returned as object. GetScreenBounds expects this Screen back.
            return Screen.PrimaryScreen;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetScreenBounds(object a)
        {
            // Bounds is the whole screen, taskbar included, in virtual-screen coordinates.
            return ((Screen)a).Bounds;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object a, Size b)
        {
            ((Form)a).Size = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTopMost(object a, bool b)
        {
            ((Form)a).TopMost = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object a, bool b)
        {
            ((Form)a).ShowInTaskbar = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object a, object b)
        {
            ((Form)a).FormClosing += (FormClosingEventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object a, object b)
        {
            ((Control)a).MouseLeave += (EventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            // These constants are used as conditions by the callers.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object a)
        {
            ((Image)a).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBitmapList(object a)
        {
            ((List<Bitmap>)a).Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImageProcessBox(object box)
        {
            ((ImageProcessBox)box).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectGarbage()
        {
            // Forces a blocking collection of all generations.
            GC.Collect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShowSplitInfo(object box)
        {
            // Each ImageProcessBox setter reached through these helpers calls Invalidate, so a
            // change shows at the next paint.
            return ((ImageProcessBox)box).ShowSplitInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowSplitInfo(object box, bool value)
        {
            ((ImageProcessBox)box).ShowSplitInfo = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDotColor(object box)
        {
            return ((ImageProcessBox)box).DotColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDotColor(object box, Color value)
        {
            ((ImageProcessBox)box).DotColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLineColor(object box)
        {
            return ((ImageProcessBox)box).LineColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineColor(object box, Color value)
        {
            ((ImageProcessBox)box).LineColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetMagnifySize(object box)
        {
            // The magnifier box is MagnifySize times MagnifyTimes. With the defaults that is 15 ×
            // 7 = 105 pixels on a side.
            return ((ImageProcessBox)box).MagnifySize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMagnifySize(object box, Size value)
        {
            ((ImageProcessBox)box).MagnifySize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMagnifyTimes(object box)
        {
            return ((ImageProcessBox)box).MagnifyTimes;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMagnifyTimes(object box, int value)
        {
            ((ImageProcessBox)box).MagnifyTimes = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object a, bool b)
        {
            ((Control)a).Visible = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBottom(object a)
        {
            return ((Control)a).Bottom;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object a, int b)
        {
            ((Control)a).Height = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRight(object a)
        {
            return ((Control)a).Right;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object a, int b)
        {
            ((Control)a).Width = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object a)
        {
            return ((Control)a).Height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPaintHandler(object a, object b)
        {
            ((Control)a).Paint += (PaintEventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object a, BorderStyle b)
        {
            ((TextBoxBase)a).BorderStyle = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, Color b)
        {
            ((Control)a).ForeColor = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColorChangedHandler(object a, object b)
        {
            ((ColorBox)a).ColorChanged += (ColorBox.ColorChangedHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScreenBitmap(bool captureCursor, bool fromClipboard)
        {
            return CaptureScreenBitmap(captureCursor, fromClipboard);
        }
        /// <summary>
        /// The box stores the reference, not a copy. The image must stay undisposed for as long as
        /// the box paints or crops from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseImage(object box, object image)
        {
            ((ImageProcessBox)box).BaseImage = (Image)image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InstallMouseHook(object a)
        {
            return ((MouseHook)a).SetHook();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseHookHandler(object a, object b)
        {
            ((MouseHook)a).MHookEvent += (MouseHook.MHookEventHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsDrawOperationDot(object box, bool value)
        {
            ((ImageProcessBox)box).IsDrawOperationDot = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeOnControl(object a, object b)
        {
            // Queues the delegate on the control's UI thread and returns at once. BeginInvoke with
            // no argument list needs a delegate that takes no parameters.
            return ((Control)a).BeginInvoke((Delegate)b);
        }
        /// <summary>
        /// The interval is in milliseconds. A value of 0 or less throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object a, int b)
        {
            ((System.Windows.Forms.Timer)a).Interval = b;
        }
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so Tick handlers can touch controls
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object a, bool b)
        {
            ((System.Windows.Forms.Timer)a).Enabled = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetEnabled(object a)
        {
            return ((Control)a).Enabled;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMousePosition()
        {
            // Control.MousePosition is in screen coordinates. It matches the box's coordinates
            // only when the box fills a full-screen form placed at the origin.
            return Control.MousePosition;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInfoPoint(object box, int x, int y)
        {
            ((ImageProcessBox)box).SetInfoPoint(x, y);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ButtonStatus GetMButton(object a)
        {
            return ((MHookEventArgs)a).MButton;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsDrawed(object box)
        {
            // True once a left-button drag has finished with a selection of positive width and
            // height.
            return ((ImageProcessBox)box).IsDrawed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsButtonSelected(object button)
        {
            return ((SkinButton2)button).IsSelected;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetVisible(object a)
        {
            return ((Control)a).Visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanReset(object box, bool value)
        {
            ((ImageProcessBox)box).CanReset = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBitmapCount(object a)
        {
            return ((List<Bitmap>)a).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCursor(object a)
        {
            return ((Control)a).Cursor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSizeAllCursor()
        {
            return Cursors.SizeAll;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCursorDifferent(object a, object b)
        {
            return (Cursor)a != (Cursor)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object a)
        {
            return ((MouseEventArgs)a).Button;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetSelectedRectangle(object box)
        {
            // In box coordinates. Rectangle.Empty until something is selected.
            return ((ImageProcessBox)box).SelectedRectangle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMouseLocation(object a)
        {
            return ((MouseEventArgs)a).Location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b)
        {
            ((Control)a).Location = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object a)
        {
            // Focus returns false when the control cannot take focus, for example while it is
            // hidden or disabled.
            return ((Control)a).Focus();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursorClip(Rectangle a)
        {
            // Confines the pointer to this screen rectangle. Rectangle.Empty removes the
            // confinement.
            System.Windows.Forms.Cursor.Clip = a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCrossCursor()
        {
            return Cursors.Cross;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsMoving(object box)
        {
            return ((ImageProcessBox)box).IsMoving;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GraphicsFromImage(object image)
        {
            // The caller owns the returned Graphics and must dispose it. Graphics.FromImage throws
            // for images with an indexed pixel format.
            return Graphics.FromImage((Image)image);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSelectedColor(object a)
        {
            return ((ColorBox)a).SelectedColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSmoothingMode(object a, SmoothingMode b)
        {
            ((Graphics)a).SmoothingMode = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseX(object a)
        {
            return ((MouseEventArgs)a).X;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseY(object a)
        {
            return ((MouseEventArgs)a).Y;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGraphics(object a, Color b)
        {
            ((Graphics)a).Clear(b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int a)
        {
            // Math.Abs(int.MinValue) throws OverflowException.
            return Math.Abs(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawRectangleOn(object graphics, object pen, int x, int y, int width, int height)
        {
            ((Graphics)graphics).DrawRectangle((Pen)pen, x, y, width, height);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateControl(object a)
        {
            ((Control)a).Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRedPen()
        {
            // Pens.Red is a shared stock pen. Changing it throws ArgumentException, so give
            // SetCustomEndCap and SetLineJoin a pen the caller created.
            return Pens.Red;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawLineOn(object graphics, object pen, int x1, int y1, int x2, int y2)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawEllipseOn(object graphics, object pen, int x, int y, int width, int height)
        {
            ((Graphics)graphics).DrawEllipse((Pen)pen, x, y, width, height);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomEndCap(object a, object b)
        {
            ((Pen)a).CustomEndCap = (CustomLineCap)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size PointToSize(Point a)
        {
            // Copies X into Width and Y into Height. Together with SubtractSizes and SizeToPoint
            // this gives an offset: (50,60) minus (20,10) is (30,50).
            return (Size)a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size SubtractSizes(Size a, Size b)
        {
            // Subtracts component by component. The result can be negative, for example when
            // dragging up or left.
            return a - b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point SizeToPoint(Size a)
        {
            return (Point)a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawLineBetween(object graphics, object pen, Point start, Point end)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, start, end);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineJoin(object a, LineJoin b)
        {
            ((Pen)a).LineJoin = b;
        }
    }
}
