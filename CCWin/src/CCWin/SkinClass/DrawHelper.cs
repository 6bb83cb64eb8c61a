/*
 * Paints an image into a rectangle, either stretched whole or split into a three-by-three grid
 * whose corners keep their pixel size. RendererBackground picks the mode, switches the Graphics
 * sampling settings for the grid case, and hands the slicing to DrawNineSlice before restoring
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    public static class DrawHelper
    {
        /// <summary>
        /// 绘制背景图。method 为 true 时按九宫格绘制：四角保持原样，四边和中间拉伸；否则整张拉伸。
        /// </summary>
        public static void RendererBackground(Graphics g, Rectangle rect, Image back, bool method)
        {
            if (!method)
            {
                g.DrawImage(back, rect, 0, 0, back.Width, back.Height, GraphicsUnit.Pixel);
                return;
            }
            // Nearest-neighbour sampling keeps the stretched edges crisp instead of blending them
            // with the pixels outside each slice.
            InterpolationMode interpolation = g.InterpolationMode;
            PixelOffsetMode pixelOffset = g.PixelOffsetMode;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            // The border is at most 5 pixels and at most a third of the shorter image side: a
            // 12x30 image gives min(5, 4) = 4, while a 100x100 image gives 5.
            int cut = Math.Min(5, Math.Min(back.Width, back.Height) / 3);
            DrawNineSlice(g, rect, back, cut, cut, cut, cut);
            // Restoring the saved modes keeps later drawing on the same Graphics unaffected.
            g.InterpolationMode = interpolation;
            g.PixelOffsetMode = pixelOffset;
        }

        /// <summary>
        /// 九宫格绘制：四角保持原样，四边和中间拉伸；left/top/right/bottom 为图像四边不拉伸的宽度。
        /// </summary>
        internal static void DrawNineSlice(Graphics g, Rectangle rect, Image image, int left, int top, int right, int bottom)
        {
            // Each array holds four edges, so column or row i spans entries i to i+1 in both
            // source and destination.
            int[] sx = { 0, left, image.Width - right, image.Width };
            int[] sy = { 0, top, image.Height - bottom, image.Height };
            int[] dx = { rect.Left, rect.Left + left, rect.Right - right, rect.Right };
            int[] dy = { rect.Top, rect.Top + top, rect.Bottom - bottom, rect.Bottom };
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    Rectangle dest = Rectangle.FromLTRB(dx[col], dy[row], dx[col + 1], dy[row + 1]);
                    // Empty or inverted slices are skipped; if the target is narrower than left
                    // plus right, the middle column gets a negative width and is not drawn.
                    if (dest.Width > 0 && dest.Height > 0 && sx[col + 1] > sx[col] && sy[row + 1] > sy[row])
                    {
                        g.DrawImage(image, dest, sx[col], sy[row], sx[col + 1] - sx[col], sy[row + 1] - sy[row], GraphicsUnit.Pixel);
                    }
                }
            }
        }
    }
}
