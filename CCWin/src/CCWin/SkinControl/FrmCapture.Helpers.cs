/*
 * Static helpers for the capture form. Each one takes its receiver as object, casts it to a
 * WinForms, GDI+ or collection type, and forwards a single property access, method call or event
 * registration. Callers can hold controls, graphics, images and dialogs as plain objects and call
 * the real member through these wrappers. NoInlining keeps each wrapper as a separate call frame.
 * A wrong receiver type throws InvalidCastException at the cast. A null receiver throws
 * NullReferenceException when the member is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CCWin.Properties;
using Image = System.Drawing.Image;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Represents a screenshot capture form for capturing screen regions.
    /// The selected region can then be saved as an image or copied to the clipboard.
    /// </summary>
    public partial class FrmCapture : Form
    {
        /// <summary>
        /// The cast to Pen compiles only for pens, while ReleaseDisposable below accepts any
        /// IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePen(object a)
        {
            ((Pen)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseDisposable(object a)
        {
            ((IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object a)
        {
            // Reads the flag rather than catching ObjectDisposedException, so callers can skip
            // work on a control that is already torn down.
            return ((Control)a).IsDisposed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearDraw(object box)
        {
            ((ImageProcessBox)box).ClearDraw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResultBmp(object box)
        {
            // Returns the box's result as object, so callers must cast it back before using it as
            // an image.
            return ((ImageProcessBox)box).GetResultBmp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object a)
        {
            // Reading Width or Height of an already-disposed Image throws ArgumentException from
            // GDI+.
            return ((Image)a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object a)
        {
            return ((Image)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreCursorsEqual(object a, object b)
        {
            // Both operands are cast to Cursor so the comparison uses Cursor's own equality
            // operator instead of object reference equality.
            return (Cursor) a == (Cursor) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ArePointsDifferent(Point a, Point b)
        {
            // Point equality compares X and Y, so (3,4) and (3,4) are equal even as separate
            // values.
            return a != b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ArePointsEqual(Point a, Point b)
        {
            return a == b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object a)
        {
            // The returned Graphics belongs to the paint event and is only valid until the handler
            // returns, so it must not be stored or disposed.
            return ((PaintEventArgs)a).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageAtPoint(object graphics, object image, Point point)
        {
            ((Graphics)graphics).DrawImage((Image)image, point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object a)
        {
            // Returned as object, so callers must cast it back to string before calling string
            // members.
            return ((Control)a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object a)
        {
            return ((Control)a).Font;
        }

        /// <summary>
        /// TextRenderer measures with GDI, while DrawStringAt draws with GDI+, so measured and
        /// drawn widths can differ by a few pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size MeasureTextSize(object a, object b)
        {
            return TextRenderer.MeasureText((String) a, (Font) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontHeight(object a)
        {
            // Font.Height is the line spacing in pixels, which can exceed the glyph size given in
            // points.
            return ((Font)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b)
        {
            ((Control)a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object a)
        {
            // Trim returns a new string without leading and trailing whitespace, and a null input
            // throws here.
            return ((String) a).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object a)
        {
            // Only null and "" count as empty, so "  " is not empty until it has passed through
            // TrimText.
            return String.IsNullOrEmpty((String) a);
        }

        /// <summary>
        /// Setting Text raises TextChanged on the control, so any handler added through
        /// AddTextChangedHandler runs during this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (String) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object a)
        {
            // Left and Top are in the parent's client coordinates, not screen coordinates.
            return ((Control)a).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object a)
        {
            return ((Control)a).Top;
        }

        /// <summary>
        /// The x and y values are the top-left of the text layout in the Graphics' current
        /// coordinate space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStringAt(object graphics, object text, object font, object brush, float x, float y)
        {
            ((Graphics)graphics).DrawString((String) text, (Font) font, (Brush) brush, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object a)
        {
            ((Brush)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object a)
        {
            // The returned FontFamily can be used to build a new Font of another size in the same
            // face.
            return ((Font)a).FontFamily;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object a, object b)
        {
            ((Control)a).Font = (Font) b;
        }

        /// <summary>
        /// RemoveAt throws ArgumentOutOfRangeException for an index outside 0..Count-1, and the
        /// removed Bitmap is not disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveBitmapAt(object a, int b)
        {
            ((List<Bitmap>)a).RemoveAt(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneImage(object a)
        {
            // Clone gives a separate Image object that the caller must dispose on its own.
            return ((Image)a).Clone();
        }

        /// <summary>
        /// The filter must be description|pattern pairs, such as "BMP|*.bmp|JPEG|*.jpg", or the
        /// setter throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object a, object b)
        {
            ((FileDialog)a).Filter = (String) b;
        }

        /// <summary>
        /// FilterIndex is one-based: with the filter "BMP|*.bmp|JPEG|*.jpg", index 2 selects the
        /// JPEG entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilterIndex(object a, int b)
        {
            ((FileDialog)a).FilterIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object a, object b)
        {
            // C# string concatenation treats a null operand as empty, so null + "x" gives "x".
            return (String) a + (String) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object a, object b)
        {
            ((FileDialog)a).FileName = (String) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object a)
        {
            // Blocks until the user closes the dialog and returns OK or Cancel.
            return ((CommonDialog)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDialogFilterIndex(object a)
        {
            // Read after the dialog closes, this tells which filter entry the user picked, counted
            // from 1.
            return ((FileDialog)a).FilterIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneBitmapRegion(object bitmap, Rectangle rect, PixelFormat format)
        {
            // Bitmap.Clone throws OutOfMemoryException if rect reaches outside the source: on an
            // 800x600 bitmap, (700,500,200,200) fails.
            return ((Bitmap)bitmap).Clone(rect, format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object a)
        {
            // Holds the full path chosen by the user once ShowFileDialog has returned OK.
            return ((FileDialog)a).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBmpFormat()
        {
            // ImageFormat.Bmp and ImageFormat.Jpeg are shared static instances.
            return ImageFormat.Bmp;
        }

        /// <summary>
        /// The format argument picks the encoder no matter what extension fileName has. GDI+
        /// failures such as an unwritable path surface as ExternalException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImageAs(object image, object fileName, object format)
        {
            ((Image)image).Save((String) fileName, (ImageFormat) format);
        }

        /// <summary>
        /// Close raises FormClosing, where a handler can cancel it, and it disposes a form that was
        /// shown modelessly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object a)
        {
            ((Form)a).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJpegFormat()
        {
            return ImageFormat.Jpeg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardImage(object a)
        {
            // Clipboard calls need an STA thread, and a null image throws ArgumentNullException.
            Clipboard.SetImage((Image)a);
        }

        /// <summary>
        /// Inserts the clipboard's text at the caret and replaces any selected text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PasteText(object a)
        {
            ((TextBoxBase)a).Paste();
        }

        /// <summary>
        /// Show only sets Visible to true and leaves the control's position and z-order as they
        /// are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevealControl(object a)
        {
            ((Control)a).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IntPtrNotEqual(IntPtr a, nint b)
        {
            // IntPtr and nint are the same type in current C#, so this compares two raw handle
            // values.
            return a != b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IntPtrEqual(IntPtr a, nint b)
        {
            return a == b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyCaptureRegion(object a, Rectangle b)
        {
            ((ImageProcessBox)a).SetSelectRect(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle DrawCursorOnScreen()
        {
            // Returns the rectangle produced by DrawCurToScreen unchanged.
            return DrawCurToScreen();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetImageSize(object a)
        {
            // Size gives width and height together in one read instead of the two separate calls
            // above.
            return ((Image)a).Size;
        }

        /// <summary>
        /// The source corner comes first, then the destination: with sourceX=100, sourceY=50,
        /// destinationX=0, destinationY=0 and size of 200x150, the screen area from (100,50) to
        /// (300,200) lands at the top-left of the target.
        /// Screen coordinates may be negative on a monitor left of or above the primary one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyScreenRegion(object graphics, int sourceX, int sourceY, int destinationX, int destinationY, Size size)
        {
            ((Graphics)graphics).CopyFromScreen(sourceX, sourceY, destinationX, destinationY, size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipboardImage()
        {
            // Returns null when the clipboard holds no image, so callers must check before casting
            // or drawing.
            return Clipboard.GetImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColorFromArgb(int alpha, int red, int green, int blue)
        {
            // Each argument must be 0 to 255 or ArgumentException is thrown. An alpha of 128 gives
            // a half-transparent color.
            return Color.FromArgb(alpha, red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRect(object graphics, object brush, int x, int y, int width, int height)
        {
            ((Graphics)graphics).FillRectangle((Brush) brush, x, y, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageRect(object graphics, object image, int x, int y, int width, int height)
        {
            ((Graphics)graphics).DrawImage((Image)image, x, y, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GraphicsFromHandle(nint a)
        {
            // The Graphics returned for the window handle must be disposed by the caller.
            return Graphics.FromHwnd(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
        {
            // Turns a typeof handle into a Type for use with GetMarshalSize.
            return Type.GetTypeFromHandle(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMarshalSize(Type a)
        {
            // Marshal.SizeOf gives the unmanaged size in bytes, so a struct of two int fields
            // reports 8.
            return System.Runtime.InteropServices.Marshal.SizeOf(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetCursorHotSpot(object a)
        {
            // HotSpot is the click point inside the cursor image. To draw a cursor whose click
            // point is at (500,300) with hot spot (10,10), the image goes at (490,290).
            return ((Cursor) a).HotSpot;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetCursorSize(object a)
        {
            return ((Cursor) a).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawCursor(object cursor, object graphics, Rectangle rect)
        {
            ((Cursor) cursor).Draw((Graphics)graphics, rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object a)
        {
            return ((Control)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object a)
        {
            return ((Control)a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidthSnapshot(object a)
        {
            // Reads the live Width at call time, the same as GetControlWidth. Nothing is cached.
            return ((Control)a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(object a, int b)
        {
            ((Control)a).Left = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object a, int b)
        {
            ((Control)a).Top = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSingleSelectedButton(object button, bool value)
        {
            ((SkinButton2)button).SetIsSingleSelectedButton(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageAtXY(object graphics, object image, int x, int y)
        {
            ((Graphics)graphics).DrawImage((Image)image, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            // DateTime.Now is local time, not UTC, so it changes with the machine's time zone.
            return System.DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence by ordinal match, so "a:b:c" with ":" to "-" becomes
            // "a-b-c". An empty oldValue throws ArgumentException.
            return ((String) text).Replace((String) oldValue, (String) newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object a, object b, object c)
        {
            // Null parts count as empty, the same as in ConcatStrings.
            return (String) a + (String) b + (String) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseForm(object a, bool b)
        {
            ((FrmCapture)a).Dispose(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PauseControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object a)
        {
            return ((Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (String) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeparatorImage()
        {
            // Returns the resource accessor's result as object, so callers cast it to Image.
            return global::CCWin.Properties.Resources.DB3ejjYJlt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object a, object b)
        {
            ((PictureBox)a).Image = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object a, PictureBoxSizeMode b)
        {
            ((PictureBox)a).SizeMode = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object a, int b)
        {
            ((PictureBox)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object a, bool b)
        {
            ((PictureBox)a).TabStop = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object a, bool b)
        {
            ((TextBoxBase)a).Multiline = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object a, object b)
        {
            ((Control)a).TextChanged += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddResizeHandler(object a, object b)
        {
            ((Control)a).Resize += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValidatingHandler(object a, object b)
        {
            ((Control)a).Validating += (System.ComponentModel.CancelEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTickHandler(object a, object b)
        {
            ((Timer)a).Tick += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmallResource()
        {
            // Returned as object, so callers cast it back before use.
            return global::CCWin.Properties.Resources.small;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((SkinButton2)button).SetImage((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonSelected(object button, bool value)
        {
            ((SkinButton2)button).IsSelected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSelectButton(object button, bool value)
        {
            ((SkinButton2)button).SetIsSelectButton(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLargeResource()
        {
            return global::CCWin.Properties.Resources.large;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMediumSizeImage()
        {
            // Each of these image getters returns its resource accessor's result as object, so
            // callers cast it back to Image.
            return global::CCWin.Properties.Resources.D7Iu98bFRt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutImage()
        {
            return global::CCWin.Properties.Resources.ILh848OXRD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFinishImage()
        {
            return global::CCWin.Properties.Resources.Wr5ufAC4O0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCloseImage()
        {
            return global::CCWin.Properties.Resources.QA483XP8Qr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSaveImage()
        {
            return global::CCWin.Properties.Resources.Rt0euHVxRk();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUndoImage()
        {
            return global::CCWin.Properties.Resources.N1B8FmODOt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextResource()
        {
            return global::CCWin.Properties.Resources.text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBrushImage()
        {
            return global::CCWin.Properties.Resources.Pk68l9dubY();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrowImage()
        {
            return global::CCWin.Properties.Resources.yio8fCMENR();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEllipseImage()
        {
            return global::CCWin.Properties.Resources.CxoKjw02ap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRectangleImage()
        {
            return global::CCWin.Properties.Resources.yVveUkSYYy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            // Returned by value, since Color is a struct.
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object a, object b)
        {
            ((Control)a).DoubleClick += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object a, object b)
        {
            ((Control)a).MouseDown += (MouseEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object a, object b)
        {
            ((Control)a).MouseMove += (MouseEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object a, object b)
        {
            ((Control)a).MouseUp += (MouseEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }
    }
}
