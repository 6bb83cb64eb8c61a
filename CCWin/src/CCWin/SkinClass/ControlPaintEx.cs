/*
 * Paints skin pieces with GDI+: a radial glass highlight, a scroll bar track, and a thumb or arrow
 * button. The arrow painter reuses the thumb painter for its background and then draws the arrow
 * through SkinPainter, so both share one look. The thumb builds its rounded outlines with
 * GraphicsPathHelper.CreatePath. Every brush, pen and path is disposed inside the call, and the
 * caller keeps ownership of the Graphics.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SkinRendering;

namespace CCWin.SkinClass
{
    public static class ControlPaintEx
    {
        /// <summary>
        /// 在矩形内画一块中心亮、四周渐隐的白色玻璃光。
        /// </summary>
        public static void DrawGlass(Graphics g, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glassRect);
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(alphaCenter, Color.White);
                    brush.SurroundColors = new Color[] { Color.FromArgb(alphaSurround, Color.White) };
                    // Pinning the centre keeps the brightest spot in the middle of the rectangle;
                    // alpha values outside 0–255 make Color.FromArgb throw.
                    brush.CenterPoint = new PointF(glassRect.X + glassRect.Width / 2, glassRect.Y + glassRect.Height / 2);
                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// 画滚动条轨道：沿滚动方向的垂直方向由 begin 渐变到 end 再回到 begin。
        /// </summary>
        public static void DrawScrollBarTrack(Graphics g, Rectangle rect, Color begin, Color end, Orientation orientation)
        {
            // A LinearGradientBrush cannot be built on an empty rectangle, so zero-size tracks are
            // skipped.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // A horizontal bar is shaded top to bottom, and a vertical bar left to right.
            LinearGradientMode mode = orientation == Orientation.Horizontal ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, begin, end, mode))
            {
                Blend blend = new Blend();
                // Factor 0 means begin and factor 1 means end, so these values run the fill evenly
                // from end at the first edge to begin at the far edge.
                blend.Factors = new float[] { 1f, 0.5f, 0f };
                blend.Positions = new float[] { 0f, 0.5f, 1f };
                brush.Blend = blend;
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// 画滚动条两端的箭头按钮。
        /// </summary>
        public static void DrawScrollBarArraw(Graphics g, Rectangle rect, Color baseColor, Color backColor, Color borderColor, Color innerBorderColor, Color foreColor, Orientation orientation, ArrowDirection arrowDirection, bool changeColor)
        {
            // The button body is drawn as a thumb, so changeColor gives the arrow button the same
            // pressed look.
            DrawScrollBarThumb(g, rect, baseColor, backColor, borderColor, innerBorderColor, orientation, changeColor);
            using (SolidBrush brush = new SolidBrush(foreColor))
            {
                SkinPainter.DrawArrow(g, rect, arrowDirection, brush);
            }
        }

        /// <summary>
        /// 画滚动条的滑块：圆角渐变块，外边框加内边框。changeColor 为 true 时渐变方向反转（按下效果）。
        /// </summary>
        public static void DrawScrollBarThumb(Graphics g, Rectangle rect, Color baseColor, Color backColor, Color borderColor, Color innerBorderColor, Orientation orientation, bool changeColor)
        {
            // The rect is shrunk by 1 and then by 1 more on each side, so anything 2 pixels or
            // smaller has no room for both outlines.
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return;
            }
            // Swapping the colours reverses the gradient; rect is a struct copy, so this swap and
            // the shrinking below never change the caller's values.
            if (changeColor)
            {
                Color tmp = baseColor;
                baseColor = backColor;
                backColor = tmp;
            }
            LinearGradientMode mode = orientation == Orientation.Horizontal ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            // Shrinking by 1 keeps the 1-pixel pen stroke on the right and bottom edges inside the
            // original area.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, 4, RoundStyle.All, false))
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, backColor, baseColor, mode))
                {
                    Blend blend = new Blend();
                    // Starting from backColor, the fill reaches 40% by the 45% mark, steps to
                    // baseColor at the midline and settles at 60% by the far edge, which splits
                    // the thumb into two tones.
                    blend.Factors = new float[] { 0f, 0.4f, 1f, 0.6f };
                    blend.Positions = new float[] { 0f, 0.45f, 0.5f, 1f };
                    brush.Blend = blend;
                    g.FillPath(brush, path);
                }
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
            // The inner border sits one pixel inside the outer one; for example, a 20×16 thumb
            // gives an outer path of 19×15 and an inner path of 17×13.
            rect.Inflate(-1, -1);
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, 4, RoundStyle.All, false))
            {
                using (Pen pen = new Pen(innerBorderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
        }
    }
}
