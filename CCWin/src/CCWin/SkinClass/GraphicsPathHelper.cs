/*
 * Builds rounded or square rectangle outlines as GraphicsPath objects, which the caller must
 * dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 建立带有圆角样式的路径。
        /// </summary>
        /// <param name="rect">用来建立路径的矩形。</param>
        /// <param name="radius">圆角的大小。</param>
        /// <param name="style">圆角的样式。</param>
        /// <param name="correction">是否把矩形长宽减 1,以便画出边框。</param>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // With correction, a 100-pixel-wide rect ends its path at X+99, so a 1-pixel pen
            // stroke stays inside the rect.
            int c = correction ? 1 : 0;
            if (style == RoundStyle.None || radius <= 0)
            {
                path.AddRectangle(new Rectangle(rect.X, rect.Y, rect.Width - c, rect.Height - c));
                return path;
            }
            int right = rect.Right - c;
            int bottom = rect.Bottom - c;
            // Each arc fills a radius-by-radius square, so a radius of 10 curves over 5 pixels of
            // each edge; the arcs run clockwise from the top-left corner.
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(right - radius, rect.Y, radius, radius, 270, 90);
            if (style == RoundStyle.All)
            {
                path.AddArc(right - radius, bottom - radius, radius, radius, 0, 90);
                path.AddArc(rect.X, bottom - radius, radius, radius, 90, 90);
            }
            else
            {
                // Any other style keeps only the top corners round: the path joins the last arc
                // down to this line, and CloseFigure draws the left edge back to the first arc.
                path.AddLine(right, bottom, rect.X, bottom);
            }
            path.CloseFigure();
            return path;
        }
    }
}
