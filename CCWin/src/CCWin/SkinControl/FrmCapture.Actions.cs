/*
 * Turns a screen capture into the final output of the capture form. Handlers here save the edited
 * bitmap to a file, copy it to the clipboard (pasting into the attached rich editor when one is
 * set) or open it in a result form, and each of these closes the form afterwards. Helpers grab the
 * primary screen, find the deepest window under the cursor so its bounds become the selection, and
 * place the tool and option panels around the selection. Edits are flattened from the cursor layer
 * into the current bitmap and recorded as history snapshots.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CCWin.Win32;
using CCWin.Win32.Struct;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace CCWin.SkinControl
{
    public partial class FrmCapture : Form
    {
        private void SaveImageClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ResourceStrings.ResourceStrings.F5dtRJAvn7(24410);
            // Preselects the second filter entry, which the switch below saves as JPEG.
            dialog.FilterIndex = 2;
            dialog.FileName = ResourceStrings.ResourceStrings.F5dtRJAvn7(24488) + BuildTimestamp();
            // Cancelling leaves the form open with nothing saved.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            switch (dialog.FilterIndex)
            {
                case 1:
                    // Cloning to 24bpp drops any alpha channel before the BMP save; the clone is
                    // disposed and the source bitmap is kept.
                    using (Bitmap bitmap = currentBitmap.Clone(new Rectangle(0, 0, currentBitmap.Width, currentBitmap.Height), PixelFormat.Format24bppRgb))
                    {
                        bitmap.Save(dialog.FileName, ImageFormat.Bmp);
                    }
                    // The form closes only after a successful save; a filter index other than 1 or
                    // 2 neither saves nor closes.
                    Close();
                    break;
                case 2:
                    currentBitmap.Save(dialog.FileName, ImageFormat.Jpeg);
                    Close();
                    break;
            }
        }

        private void FinishButtonClick(object sender, EventArgs e)
        {
            // The clipboard gets its own clone, so it stays valid after this form and its bitmap
            // are disposed.
            Clipboard.SetImage(currentBitmap.Clone() as Bitmap);
            if (richEditor != null)
            {
                richEditor.Paste();
            }
            Close();
        }

        private void ShowResultForm(object sender, EventArgs e)
        {
            // A clone is passed because this form is closed straight away.
            new FrmOut(currentBitmap.Clone() as Bitmap).Show();
            Close();
        }

        private void FinishOnDoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetImage(currentBitmap.Clone() as Bitmap);
            if (richEditor != null)
            {
                richEditor.Paste();
            }
            Close();
        }

        private void UpdateCursorInfo(object sender, EventArgs e)
        {
            // Skips the update once the form is disposed, so a late call does nothing after Close.
            if (!IsDisposed)
            {
                imageProcessBox.SetInfoPoint(MousePosition.X, MousePosition.Y);
            }
        }

        private void FindWindowUnderCursor()
        {
            NativeMethods.Point point = new NativeMethods.Point();
            point.x = MousePosition.X;
            point.y = MousePosition.Y;
            // Flag 3 skips invisible and disabled windows when picking the top-level window at the
            // cursor.
            IntPtr hWnd = NativeMethods.ChildWindowFromPointEx(NativeMethods.GetDesktopWindow(), point, 3u);
            if (hWnd == IntPtr.Zero)
            {
                return;
            }
            IntPtr child = hWnd;
            while (true)
            {
                // The point must be in the current window's client coordinates for the child
                // lookup.
                NativeMethods.ScreenToClient(child, ref point);
                child = NativeMethods.ChildWindowFromPointEx(hWnd, point, 1u);
                // The search stops when no child is found or the window returns itself, leaving
                // hWnd as the deepest window under the cursor.
                if (child == IntPtr.Zero || child == hWnd)
                {
                    break;
                }
                hWnd = child;
                // Resets to screen coordinates because ScreenToClient changed the point in place.
                point.x = MousePosition.X;
                point.y = MousePosition.Y;
            }
            RECT rect = new RECT();
            NativeMethods.GetWindowRect(hWnd, ref rect);
            // GetWindowRect gives screen coordinates, converted here from right/bottom edges to
            // width and height.
            imageProcessBox.SetSelectRect(new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top));
        }

        private static Bitmap CaptureScreenBitmap(bool captureCursor, bool fromClipboard)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bitmap = new Bitmap(bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            if (captureCursor)
            {
                // Draws the cursor onto the screen itself first, so the CopyFromScreen below picks
                // it up.
                DrawCurToScreen();
            }
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CopyFromScreen(0, 0, 0, 0, bitmap.Size);
                if (!fromClipboard)
                {
                    // The early return still disposes the Graphics through the using block.
                    return bitmap;
                }
                using (Image image = Clipboard.GetImage())
                {
                    if (image != null)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
                        {
                            g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                            // Dims the screen with a black overlay of alpha 150 and centres the
                            // clipboard image; for a 1920-wide screen and 800-wide image, x is
                            // (1920-800)>>1 = 560. A larger image gets a negative offset and is
                            // clipped.
                            g.DrawImage(image, (bitmap.Width - image.Width) >> 1, (bitmap.Height - image.Height) >> 1, image.Width, image.Height);
                        }
                    }
                }
            }
            return bitmap;
        }

        public static Rectangle DrawCurToScreen()
        {
            Rectangle result;
            // A Graphics from a zero handle draws onto the whole desktop.
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            try
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                NativeMethods.PCURSORINFO cursorInfo = new NativeMethods.PCURSORINFO();
                cursorInfo.cbSize = Marshal.SizeOf(typeof(NativeMethods.PCURSORINFO));
                NativeMethods.GetCursorInfo(out cursorInfo);
                if (cursorInfo.hCursor == IntPtr.Zero)
                {
                    // An empty rectangle is returned when no cursor is shown.
                    result = Rectangle.Empty;
                }
                else
                {
                    Cursor cursor = new Cursor(cursorInfo.hCursor);
                    // Offsets by the hot spot so the cursor tip lands on the mouse position: mouse
                    // (100,100) with hot spot (10,10) draws at (90,90).
                    Rectangle cursorRect = new Rectangle((Point)((Size)MousePosition - (Size)cursor.HotSpot), cursor.Size);
                    g.CopyFromScreen(0, 0, 0, 0, Screen.PrimaryScreen.Bounds.Size);
                    cursor.Draw(g, cursorRect);
                    result = cursorRect;
                }
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
            return result;
        }

        private void LayoutPanels()
        {
            int left = imageProcessBox.SelectedRectangle.Left;
            // The toolbar goes 5 pixels below the selection by default.
            int top = imageProcessBox.SelectedRectangle.Bottom + 5;
            int optionsHeight = optionsPanel.Visible ? optionsPanel.Height + 2 : 0;
            // If it would run past the bottom, it moves above the selection, leaving room for the
            // info text: with selection bottom 700, toolbar 40 high, form 768 high, 705+40
            // overflows.
            if (top + toolPanel.Height + optionsHeight >= Height)
            {
                top = imageProcessBox.SelectedRectangle.Top - toolPanel.Height - 10 - imageProcessBox.Font.Height;
            }
            // If there is no room above either, the toolbar is placed inside the selection near
            // its top edge.
            if (top - optionsHeight <= 0)
            {
                if (imageProcessBox.SelectedRectangle.Top - 5 - imageProcessBox.Font.Height < 0)
                {
                    top = imageProcessBox.SelectedRectangle.Top + 10 + imageProcessBox.Font.Height;
                }
                else
                {
                    top = imageProcessBox.SelectedRectangle.Top + 5;
                }
            }
            // Keeps the toolbar 5 pixels from the right edge.
            if (left + toolPanel.Width >= Width)
            {
                left = Width - toolPanel.Width - 5;
            }
            toolPanel.Left = left;
            optionsPanel.Left = left;
            toolPanel.Top = top;
            // Options sit above the toolbar when it is above the selection, otherwise 2 pixels
            // below it.
            optionsPanel.Top = imageProcessBox.SelectedRectangle.Top > top ? top - optionsHeight : toolPanel.Bottom + 2;
        }

        private bool IsAnyToolSelected()
        {
            // True when any of the five drawing tools is active.
            return rectangleButton.IsSelected
                || ellipseButton.IsSelected
                || arrowButton.IsSelected
                || brushButton.IsSelected
                || textButton.IsSelected;
        }

        private void ClearToolSelection()
        {
            textButton.IsSelected = false;
            brushButton.IsSelected = false;
            arrowButton.IsSelected = false;
            ellipseButton.IsSelected = false;
            rectangleButton.IsSelected = false;
        }

        private void AddHistoryFrame()
        {
            // Avoids drawing into bitmaps being released during disposal.
            if (Disposing)
            {
                return;
            }
            using (Graphics g = Graphics.FromImage(currentBitmap))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Merges the cursor drawing layer into the current bitmap before the snapshot.
                g.DrawImage(cursorBitmap, 0, 0);
            }
            // A clone is stored so later edits to currentBitmap do not change the history entry.
            bitmapHistory.Add(currentBitmap.Clone() as Bitmap);
        }

        private string BuildTimestamp()
        {
            DateTime now = DateTime.Now;
            // Builds a file-name suffix from the current date and time with separator characters
            // stripped; the result depends on the current culture's formats.
            return string.Concat(
                now.Date.ToShortDateString().Replace(ResourceStrings.ResourceStrings.F5dtRJAvn7(24508), ""),
                ResourceStrings.ResourceStrings.F5dtRJAvn7(24514),
                now.ToLongTimeString().Replace(ResourceStrings.ResourceStrings.F5dtRJAvn7(24520), ""));
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on explicit disposal, not on finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
