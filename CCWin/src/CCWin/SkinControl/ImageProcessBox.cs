/*
 * Shows a frozen screen image, shades everything outside a selection rectangle, and lets the left
 * button drag out that selection and then move it or resize it by eight handles. A press records
 * the pointer, the rectangle and the handle hit. Each move rebuilds selectedRectangle from those
 * recorded values plus the current offset. Release ends the drag and marks a selection as made
 * only if it has area. OnPaint draws the image and shading, then the Paint subscribers, then the
 * frame, the handles, the size label and the magnifier.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 截图的选区控件：显示底图（冻结的屏幕），拖动鼠标选出一个矩形，拖动选区或它的八个控制点移动、改变大小，
    /// 并在鼠标旁显示放大镜和尺寸信息。Coordinates are the control's, which are the screen's when the
    /// control fills a full-screen form at the origin.
    /// </summary>
    public class ImageProcessBox : Control
    {
        /// <summary>
        /// Indexed by HitTest's result. Handles 0 and 7 are the top-left and bottom-right corners,
        /// 2 and 5 the other two corners, 1 and 6 the top and bottom middles, 3 and 4 the sides,
        /// and 8 the inside.
        /// </summary>
        private static readonly Cursor[] handleCursors =
        {
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
            Cursors.SizeWE, Cursors.SizeNESW, Cursors.SizeNS, Cursors.SizeNWSE, Cursors.SizeAll
        };

        private Image baseImage;
        private bool showSplitInfo = true;
        private Color dotColor = Color.Yellow;
        private Color lineColor = Color.Cyan;
        private Size magnifySize = new Size(15, 15);
        private int magnifyTimes = 7;
        private bool canReset = true;
        /// <summary>
        /// Controls only whether the handles are drawn. Hit-testing works on them either way.
        /// </summary>
        private bool isDrawOperationDot;
        // A selection has been made (and is being shown with its tools).
        private bool isDrawed;
        // The left button is dragging out a new selection.
        private bool isDrawing;
        // The left button is dragging the selection (handle 8) or one of its handles (0 to 7).
        private bool isMoving;
        /// <summary>
        /// The HitTest result at the press. It stays fixed for the whole drag.
        /// </summary>
        private int handle;
        private Rectangle selectedRectangle;
        /// <summary>
        /// downRectangle and downPoint are the selection and pointer at the press. Every move
        /// recomputes from them, so clamping on one move never builds up into the next.
        /// </summary>
        private Rectangle downRectangle;
        private Point downPoint;
        /// <summary>
        /// The magnifier's sample point. OnMouseMove keeps it inside the control, but SetInfoPoint
        /// does not.
        /// </summary>
        private Point infoPoint;

        public ImageProcessBox()
        {
            // These styles make all painting happen in OnPaint into an off-screen buffer. That
            // keeps the full redraw on every mouse move from flickering, and ResizeRedraw repaints
            // everything on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 底图。
        /// </summary>
        public Image BaseImage
        {
            get { return baseImage; }
            set
            {
                baseImage = value;
                // Each appearance setter calls Invalidate so the change shows at the next paint.
                Invalidate();
            }
        }

        /// <summary>
        /// 是否显示放大镜和尺寸信息。
        /// </summary>
        public bool ShowSplitInfo
        {
            get { return showSplitInfo; }
            set
            {
                showSplitInfo = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 控制点的颜色。
        /// </summary>
        public Color DotColor
        {
            get { return dotColor; }
            set
            {
                dotColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 选区边框的颜色。
        /// </summary>
        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                lineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 放大镜取样的大小（像素）。
        /// </summary>
        public Size MagnifySize
        {
            get { return magnifySize; }
            set
            {
                magnifySize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 放大镜的放大倍数。
        /// </summary>
        public int MagnifyTimes
        {
            get { return magnifyTimes; }
            set
            {
                magnifyTimes = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否可以移动选区和改变它的大小。
        /// </summary>
        public bool CanReset
        {
            get { return canReset; }
            // No repaint is needed: this only affects mouse handling and the cursor.
            set { canReset = value; }
        }

        /// <summary>
        /// 是否画出选区的控制点。
        /// </summary>
        public bool IsDrawOperationDot
        {
            get { return isDrawOperationDot; }
            set
            {
                isDrawOperationDot = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否已经选出了区域。
        /// </summary>
        public bool IsDrawed
        {
            get { return isDrawed; }
        }

        /// <summary>
        /// 是否正在移动选区或改变它的大小。
        /// </summary>
        public bool IsMoving
        {
            get { return isMoving; }
        }

        /// <summary>
        /// 选区。
        /// </summary>
        public Rectangle SelectedRectangle
        {
            get { return selectedRectangle; }
        }

        /// <summary>
        /// 设置选区（如鼠标下的窗口），截到控件以内。
        /// </summary>
        public void SetSelectRect(Rectangle rect)
        {
            // A rectangle partly outside the control is cut down: (−10,0,100,50) becomes
            // (0,0,90,50). A rectangle wholly outside becomes Rectangle.Empty.
            selectedRectangle = Rectangle.Intersect(rect, ClientRectangle);
            Invalidate();
        }

        /// <summary>
        /// 设置放大镜取样的位置。
        /// </summary>
        public void SetInfoPoint(int x, int y)
        {
            infoPoint = new Point(x, y);
            Invalidate();
        }

        /// <summary>
        /// 清除选区。
        /// </summary>
        public void ClearDraw()
        {
            // Returns to the state before any selection, so the next left press starts a new one.
            isDrawed = false;
            isDrawing = false;
            isMoving = false;
            selectedRectangle = Rectangle.Empty;
            Cursor = Cursors.Default;
            Invalidate();
        }

        /// <summary>
        /// 选区里的底图，一张新位图。
        /// </summary>
        public Image GetResultBmp()
        {
            // Needs a non-null baseImage and a selection with area. A zero width or height makes
            // the Bitmap constructor throw ArgumentException. The copy is 1:1, with no scaling.
            Bitmap bitmap = new Bitmap(selectedRectangle.Width, selectedRectangle.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(baseImage, new Rectangle(Point.Empty, selectedRectangle.Size), selectedRectangle, GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// Handle i of the selection: 0 to 2 along the top, 3 and 4 at the sides, 5 to 7 along the
        /// bottom.
        /// </summary>
        private Rectangle HandleRectangle(int i)
        {
            Rectangle r = selectedRectangle;
            // For a selection of (10,20,100,50), handle 1 sits at x 60, handle 2 at x 109, handle
            // 4 at y 45, and handle 7 at (109,69).
            int x = i == 0 || i == 3 || i == 5 ? r.Left : i == 1 || i == 6 ? r.Left + r.Width / 2 : r.Right - 1;
            int y = i < 3 ? r.Top : i < 5 ? r.Top + r.Height / 2 : r.Bottom - 1;
            // A 5 × 5 square centred on the point. For handle 0 at (10,20) it covers 8 to 12
            // across and 18 to 22 down.
            return new Rectangle(x - 2, y - 2, 5, 5);
        }

        /// <summary>
        /// The handle under p, 8 inside the selection elsewhere, -1 outside it.
        /// </summary>
        private int HitTest(Point p)
        {
            // Handles are tested before the inside and in order 0 to 7. On a tiny selection whose
            // handles overlap, the lower number wins.
            for (int i = 0; i < 8; i++)
            {
                Rectangle r = HandleRectangle(i);
                // Enlarges the target to 9 × 9, which reaches 4 pixels beyond the selection's
                // edge.
                r.Inflate(2, 2);
                if (r.Contains(p))
                {
                    return i;
                }
            }
            return selectedRectangle.Contains(p) ? 8 : -1;
        }

        private void UpdateCursor(Point p)
        {
            // With no selection, or with CanReset off, the result is −1 and the cursor is the
            // default.
            int hit = isDrawed && canReset ? HitTest(p) : -1;
            Cursor = hit < 0 ? Cursors.Default : handleCursors[hit];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                downPoint = e.Location;
                downRectangle = selectedRectangle;
                // A press with no selection starts drawing. With a selection, a press outside it
                // (−1) leaves it as it is.
                if (!isDrawed)
                {
                    isDrawing = true;
                }
                else if (canReset)
                {
                    handle = HitTest(e.Location);
                    isMoving = handle >= 0;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Clamped to 0 to Width − 1, because a drag keeps sending moves after the pointer
            // leaves the control. On a control 1920 wide, X 2000 becomes 1919 and X −5 becomes 0.
            Point p = new Point(Math.Max(0, Math.Min(e.X, Width - 1)), Math.Max(0, Math.Min(e.Y, Height - 1)));
            infoPoint = p;
            if (isDrawing)
            {
                // Until the pointer moves, a click keeps the rectangle already shown (the window
                // under the pointer).
                if (p != downPoint)
                {
                    // Min and max give a positive size in any drag direction. A press at (100,80)
                    // with the pointer now at (40,120) gives (40,80,60,40).
                    selectedRectangle = Rectangle.FromLTRB(Math.Min(downPoint.X, p.X), Math.Min(downPoint.Y, p.Y), Math.Max(downPoint.X, p.X), Math.Max(downPoint.Y, p.Y));
                }
            }
            else if (isMoving)
            {
                int dx = p.X - downPoint.X;
                int dy = p.Y - downPoint.Y;
                Rectangle r = downRectangle;
                if (handle == 8)
                {
                    // Keeps the whole selection inside the control. With Width 1920, a selection
                    // 300 wide at X 1700 moved by +100 stops at 1620.
                    r.X = Math.Max(0, Math.Min(r.X + dx, Width - r.Width));
                    r.Y = Math.Max(0, Math.Min(r.Y + dy, Height - r.Height));
                    selectedRectangle = r;
                }
                else
                {
                    // Only the edges the handle touches move: left for 0, 3 and 5, right for 2, 4
                    // and 7, top for 0 to 2, bottom for 5 to 7. Dragging an edge past the opposite
                    // one flips the rectangle. Handle 4 on edges 100 to 200, moved by −150, gives
                    // 50 to 100.
                    int left = handle == 0 || handle == 3 || handle == 5 ? r.Left + dx : r.Left;
                    int right = handle == 2 || handle == 4 || handle == 7 ? r.Right + dx : r.Right;
                    int top = handle < 3 ? r.Top + dy : r.Top;
                    int bottom = handle > 4 ? r.Bottom + dy : r.Bottom;
                    selectedRectangle = Rectangle.FromLTRB(Math.Min(left, right), Math.Min(top, bottom), Math.Max(left, right), Math.Max(top, bottom));
                }
            }
            else
            {
                // When no button drag is under way, only the cursor follows the pointer.
                UpdateCursor(e.Location);
            }
            // Repaints on every move, even with no drag, because the magnifier follows infoPoint.
            Invalidate();
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isDrawing)
                {
                    isDrawing = false;
                    // A click without movement keeps the rectangle already shown, for example one
                    // from SetSelectRect. It becomes the selection only if it has area; otherwise
                    // the next press starts drawing again.
                    isDrawed = selectedRectangle.Width > 0 && selectedRectangle.Height > 0;
                }
                isMoving = false;
                UpdateCursor(e.Location);
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = selectedRectangle;
            if (baseImage != null)
            {
                // Drawn at natural size from the origin, with no scaling to the control.
                g.DrawImage(baseImage, 0, 0, baseImage.Width, baseImage.Height);
                // Everything outside the selection is shaded.
                using (Region outside = new Region(ClientRectangle))
                using (SolidBrush shade = new SolidBrush(Color.FromArgb(120, Color.Black)))
                {
                    // An empty selection excludes nothing, so the whole image is shaded, at alpha
                    // 120 of 255, until something is selected.
                    outside.Exclude(r);
                    g.FillRegion(shade, outside);
                }
            }
            // The Paint handlers (the capture form's drawing) go over the image, under the frame.
            base.OnPaint(e);
            if (r.Width > 0 && r.Height > 0)
            {
                using (Pen pen = new Pen(lineColor))
                {
                    // The −1 keeps the frame inside the selection: one 100 pixels wide is framed
                    // from X to X + 99.
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                if (isDrawOperationDot)
                {
                    using (SolidBrush dot = new SolidBrush(dotColor))
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            g.FillRectangle(dot, HandleRectangle(i));
                        }
                    }
                }
                if (showSplitInfo)
                {
                    string size = r.Width + " × " + r.Height;
                    // The label sits just above the selection, but moves inside it near the top
                    // edge. With Font.Height 12 and r.Top 5, 5 − 14 < 0, so top is 7.
                    int top = r.Top - Font.Height - 2 < 0 ? r.Top + 2 : r.Top - Font.Height - 2;
                    using (SolidBrush back = new SolidBrush(Color.FromArgb(180, Color.Black)))
                    {
                        g.FillRectangle(back, r.Left, top, TextRenderer.MeasureText(size, Font).Width, Font.Height);
                    }
                    TextRenderer.DrawText(g, size, Font, new Point(r.Left, top), Color.White);
                }
            }
            // The magnifier shows while nothing is selected or while a new selection is being
            // dragged, and hides once a selection is made.
            if (showSplitInfo && baseImage != null && (!isDrawed || isDrawing))
            {
                DrawMagnifier(g);
            }
        }

        /// <summary>
        /// The pixels around the info point, enlarged MagnifyTimes, with the colour under the point;
        /// placed at the lower right of the point, or across it near the screen edges.
        /// </summary>
        private void DrawMagnifier(Graphics g)
        {
            // With the defaults, 15 × 7 gives a 105 × 105 box.
            Size size = new Size(magnifySize.Width * magnifyTimes, magnifySize.Height * magnifyTimes);
            // The box is placed 20 pixels right of and below the point, and flips to the other
            // side when it would cross an edge; the height also counts the RGB line. At X 1850 on
            // a 1920-wide control, 1850 + 20 + 105 > 1920, so x is 1725.
            int x = infoPoint.X + 20 + size.Width > Width ? infoPoint.X - 20 - size.Width : infoPoint.X + 20;
            int y = infoPoint.Y + 20 + size.Height + Font.Height > Height ? infoPoint.Y - 20 - size.Height - Font.Height : infoPoint.Y + 20;
            Rectangle box = new Rectangle(x, y, size.Width, size.Height);
            // The sample is centred on the point. 15 / 2 = 7, so it spans X − 7 to X + 7.
            Rectangle source = new Rectangle(infoPoint.X - magnifySize.Width / 2, infoPoint.Y - magnifySize.Height / 2, magnifySize.Width, magnifySize.Height);
            InterpolationMode mode = g.InterpolationMode;
            // Nearest-neighbour sampling turns each source pixel into a sharp 7 × 7 block. Half
            // pixel offset lines those blocks up with the pixel grid.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.FillRectangle(Brushes.Black, box);
            g.DrawImage(baseImage, box, source, GraphicsUnit.Pixel);
            g.InterpolationMode = mode;
            g.PixelOffsetMode = PixelOffsetMode.Default;
            // The pen is one enlarged pixel wide and translucent. In a 105-pixel box the lines lie
            // at 52, inside the centre sample's block (49 to 55).
            using (Pen pen = new Pen(Color.FromArgb(150, lineColor), magnifyTimes))
            {
                g.DrawLine(pen, box.Left, box.Top + size.Height / 2, box.Right, box.Top + size.Height / 2);
                g.DrawLine(pen, box.Left + size.Width / 2, box.Top, box.Left + size.Width / 2, box.Bottom);
            }
            g.DrawRectangle(Pens.White, box);
            Color color = Color.Black;
            Bitmap bitmap = baseImage as Bitmap;
            // The colour is read only from a Bitmap and only at a point inside it. Otherwise it is
            // reported as black.
            if (bitmap != null && new Rectangle(Point.Empty, bitmap.Size).Contains(infoPoint))
            {
                color = bitmap.GetPixel(infoPoint.X, infoPoint.Y);
            }
            string info = "RGB(" + color.R + "," + color.G + "," + color.B + ")";
            // The +1 matches the outline drawn just before, which is one pixel wider than the box.
            g.FillRectangle(Brushes.Black, box.Left, box.Bottom, size.Width + 1, Font.Height);
            TextRenderer.DrawText(g, info, Font, new Point(box.Left, box.Bottom), Color.White);
        }
    }
}
