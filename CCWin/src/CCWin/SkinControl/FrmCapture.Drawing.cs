/*
 * Lets the user annotate a selected screen region. Mouse moves preview a rectangle, ellipse, arrow
 * or brush stroke on the transparent overlay cursorBitmap. Mouse-up calls AddHistoryFrame, and the
 * paint handler draws the newest entry of bitmapHistory with the overlay on top. Text from the
 * text box is drawn onto currentBitmap when the box validates, and undo pops bitmapHistory and
 * rebuilds currentBitmap. cursorBitmap and currentBitmap are created on the first mouse-up after a
 * region is drawn, so drag drawing, text and undo all need that mouse-up to have happened first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public partial class FrmCapture : Form
    {
        /// <summary>
        /// Updates the cursor and panel layout on every move, then redraws the chosen shape onto
        /// cursorBitmap, but only while dragging with an overlay present. cursorBitmap covers just
        /// the selection, so every point is shifted by the selection's top-left.
        /// </summary>
        private void DrawShapePreview(object sender, MouseEventArgs e)
        {
            dragCurrentPoint = e.Location;
            if (imageProcessBox.SelectedRectangle.Contains(e.Location) && IsAnyToolSelected() && imageProcessBox.IsDrawed)
            {
                Cursor = Cursors.Cross;
            }
            else if (!imageProcessBox.SelectedRectangle.Contains(e.Location))
            {
                Cursor = Cursors.Default;
            }
            if (imageProcessBox.IsMoving && toolPanel.Visible)
            {
                LayoutPanels();
            }
            if (!isDragging || cursorBitmap == null)
            {
                return;
            }
            Graphics graphics = Graphics.FromImage(cursorBitmap);
            try
            {
                // Width is 1, 3 or 5; the large check comes last, so it wins if both size buttons
                // report selected.
                int penWidth = 1;
                if (mediumSizeButton.IsSelected)
                {
                    penWidth = 3;
                }
                if (largeSizeButton.IsSelected)
                {
                    penWidth = 5;
                }
                Pen pen = new Pen(colorSelector.SelectedColor, penWidth);
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                if (rectangleButton.IsSelected)
                {
                    // Normalizes the corner so dragging up or left still works: start (100,80) and
                    // current (60,120) give left 60, top 80, width 40, height 40.
                    int left = e.X - dragStartPoint.X > 0 ? dragStartPoint.X : e.X;
                    int top = e.Y - dragStartPoint.Y > 0 ? dragStartPoint.Y : e.Y;
                    // Clearing on each move leaves only the latest outline on the overlay instead
                    // of a trail.
                    graphics.Clear(Color.Transparent);
                    graphics.DrawRectangle(pen, left - imageProcessBox.SelectedRectangle.Left, top - imageProcessBox.SelectedRectangle.Top, Math.Abs(e.X - dragStartPoint.X), Math.Abs(e.Y - dragStartPoint.Y));
                    imageProcessBox.Invalidate();
                }
                if (ellipseButton.IsSelected)
                {
                    graphics.FillRectangle(Brushes.Transparent, 0, 0, 200, 200);
                    graphics.Clear(Color.Transparent);
                    graphics.DrawEllipse(pen, dragStartPoint.X - imageProcessBox.SelectedRectangle.Left, dragStartPoint.Y - imageProcessBox.SelectedRectangle.Top, e.X - dragStartPoint.X, e.Y - dragStartPoint.Y);
                    imageProcessBox.Invalidate();
                }
                if (arrowButton.IsSelected)
                {
                    graphics.Clear(Color.Transparent);
                    // A filled 5×5 arrowhead goes on the line's end at the current point, so the
                    // head follows the mouse.
                    using (AdjustableArrowCap arrowCap = new AdjustableArrowCap(5f, 5f, true))
                    {
                        pen.CustomEndCap = arrowCap;
                        graphics.DrawLine(pen, (Point)((Size)dragStartPoint - (Size)imageProcessBox.SelectedRectangle.Location), (Point)((Size)dragCurrentPoint - (Size)imageProcessBox.SelectedRectangle.Location));
                    }
                    imageProcessBox.Invalidate();
                }
                if (brushButton.IsSelected)
                {
                    // The brush does not clear the overlay. Each move adds a segment from the
                    // previous point, and moving dragStartPoint forward chains the segments into
                    // one stroke.
                    Point lineStart = (Point)((Size)dragStartPoint - (Size)imageProcessBox.SelectedRectangle.Location);
                    pen.LineJoin = LineJoin.Round;
                    graphics.DrawLine(pen, lineStart, (Point)((Size)e.Location - (Size)imageProcessBox.SelectedRectangle.Location));
                    dragStartPoint = e.Location;
                    imageProcessBox.Invalidate();
                }
                pen.Dispose();
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        /// <summary>
        /// The mouse-up handler ends a drag: it commits the drawn shape as a new frame,
        /// and on a right click it resets the selection and drawing state.
        /// </summary>
        private void ImageProcessBoxMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse-up can still arrive after the form is disposed, so nothing is touched then.
            if (IsDisposed)
            {
                return;
            }
            // A right click discards everything. Each history bitmap is disposed before the list
            // is cleared, and both working bitmaps are released and set to null.
            if (e.Button == MouseButtons.Right)
            {
                Capture = false;
                imageProcessBox.ClearDraw();
                imageProcessBox.CanReset = true;
                imageProcessBox.IsDrawOperationDot = false;
                bitmapHistory.ForEach(bitmap => bitmap.Dispose());
                bitmapHistory.Clear();
                currentBitmap?.Dispose();
                currentBitmap = null;
                cursorBitmap?.Dispose();
                cursorBitmap = null;
                ClearToolSelection();
                toolPanel.Visible = false;
                optionsPanel.Visible = false;
            }
            // With no region drawn yet, mouse capture and the dot-drawing mode are just released.
            if (!imageProcessBox.IsDrawed)
            {
                Capture = false;
                imageProcessBox.IsDrawOperationDot = false;
            }
            else if (!toolPanel.Visible)
            {
                // On the first mouse-up after a region is drawn, the toolbar appears and the
                // region is grabbed into currentBitmap. A blank overlay of the same size is made
                // for previews.
                LayoutPanels();
                toolPanel.Visible = true;
                currentBitmap = (Bitmap)imageProcessBox.GetResultBmp();
                cursorBitmap = new Bitmap(currentBitmap.Width, currentBitmap.Height);
            }
            // Without a drawn region (a right click cleared it, or none is chosen yet) there is no
            // bitmap to take again.
            if (imageProcessBox.IsDrawed && imageProcessBox.Cursor != Cursors.Default && dragStartPoint != e.Location)
            {
                // The old grab is disposed before it is replaced, so its image memory is freed.
                currentBitmap.Dispose();
                currentBitmap = (Bitmap)imageProcessBox.GetResultBmp();
            }
            if (!isDragging)
            {
                return;
            }
            // Lifts any cursor clipping so the mouse can leave the selection again.
            Cursor.Clip = Rectangle.Empty;
            isDragging = false;
            // A click without movement adds no frame. The brush is exempt because it moved
            // dragStartPoint to each move's location, so start and end usually match even after a
            // real stroke.
            if (e.Location != dragStartPoint || brushButton.IsSelected)
            {
                AddHistoryFrame();
            }
        }

        /// <summary>
        /// Paint order matters: the newest committed frame goes first and the live overlay on top,
        /// both at the selection's location.
        /// </summary>
        private void DrawLayers(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            if (bitmapHistory.Count > 0)
            {
                graphics.DrawImage(bitmapHistory[bitmapHistory.Count - 1], imageProcessBox.SelectedRectangle.Location);
            }
            if (cursorBitmap != null)
            {
                graphics.DrawImage(cursorBitmap, imageProcessBox.SelectedRectangle.Location);
            }
        }

        /// <summary>
        /// Empty text measures as an empty size, so the box falls back to 50 pixels wide and one
        /// font height tall to stay visible.
        /// </summary>
        private void AdjustTextBoxSize(object sender, EventArgs e)
        {
            Size size = TextRenderer.MeasureText(textBox.Text, textBox.Font);
            textBox.Size = size.IsEmpty ? new Size(50, textBox.Font.Height) : size;
        }

        /// <summary>
        /// Runs when the text box validates. It hides the box and drops whitespace-only text;
        /// otherwise it burns the text onto currentBitmap at the box's position relative to the
        /// selection.
        /// </summary>
        private void DrawTextOverlay(object sender, CancelEventArgs e)
        {
            textBox.Visible = false;
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                textBox.Text = "";
                return;
            }
            // currentBitmap must already exist, which the first mouse-up after a region is drawn
            // ensures.
            Graphics graphics = Graphics.FromImage(currentBitmap);
            try
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                SolidBrush brush = new SolidBrush(colorSelector.SelectedColor);
                graphics.DrawString(textBox.Text, textBox.Font, brush, textBox.Left - imageProcessBox.SelectedRectangle.Left, textBox.Top - imageProcessBox.SelectedRectangle.Top);
                brush.Dispose();
                textBox.Text = "";
                AddHistoryFrame();
                imageProcessBox.Invalidate();
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        private void UpdateTextFont(object sender, EventArgs e)
        {
            // Point sizes 10, 12 and 14 follow the same small, medium and large buttons as pen
            // widths, with large checked last.
            int fontSize = 10;
            if (mediumSizeButton.IsSelected)
            {
                fontSize = 12;
            }
            if (largeSizeButton.IsSelected)
            {
                fontSize = 14;
            }
            // A new Font is made only when the point size changes.
            if (textBox.Font.Size != fontSize)
            {
                textBox.Font = new Font(Font.FontFamily, fontSize);
            }
        }

        /// <summary>
        /// Undo first wipes the overlay. With no history it clears the whole selection and hides
        /// the panels; otherwise it drops the newest frame.
        /// </summary>
        private void UndoLastCapture(object sender, EventArgs e)
        {
            // cursorBitmap must be non-null here, so undo relies on the toolbar's first mouse-up
            // having run.
            Graphics graphics = Graphics.FromImage(cursorBitmap);
            try
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.Clear(Color.Transparent);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            if (bitmapHistory.Count <= 0)
            {
                Capture = false;
                imageProcessBox.ClearDraw();
                imageProcessBox.IsDrawOperationDot = false;
                toolPanel.Visible = false;
                optionsPanel.Visible = false;
                return;
            }
            bitmapHistory[bitmapHistory.Count - 1].Dispose();
            bitmapHistory.RemoveAt(bitmapHistory.Count - 1);
            currentBitmap.Dispose();
            if (bitmapHistory.Count > 0)
            {
                // A clone is taken so later drawing on currentBitmap cannot change the frame
                // stored in history.
                currentBitmap = bitmapHistory[bitmapHistory.Count - 1].Clone() as Bitmap;
            }
            else
            {
                // When the last frame is gone, the selection is grabbed again to get an
                // unannotated image.
                currentBitmap = (Bitmap)imageProcessBox.GetResultBmp();
            }
            imageProcessBox.Invalidate();
            // Reset is allowed only when nothing is left to undo and no tool is active.
            imageProcessBox.CanReset = bitmapHistory.Count == 0 && !IsAnyToolSelected();
        }
    }
}
