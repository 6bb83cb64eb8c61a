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
            int cut = Math.Min(5, Math.Min(back.Width, back.Height) / 3);
            int[] sx = { 0, cut, back.Width - cut, back.Width };
            int[] sy = { 0, cut, back.Height - cut, back.Height };
            int[] dx = { rect.Left, rect.Left + cut, rect.Right - cut, rect.Right };
            int[] dy = { rect.Top, rect.Top + cut, rect.Bottom - cut, rect.Bottom };
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    Rectangle dest = Rectangle.FromLTRB(dx[col], dy[row], dx[col + 1], dy[row + 1]);
                    if (dest.Width > 0 && dest.Height > 0)
                    {
                        g.DrawImage(back, dest, sx[col], sy[row], sx[col + 1] - sx[col], sy[row + 1] - sy[row], GraphicsUnit.Pixel);
                    }
                }
            }
            g.InterpolationMode = interpolation;
            g.PixelOffsetMode = pixelOffset;
        }
    }
}
