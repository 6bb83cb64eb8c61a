/*
 * Collects skin helpers: a brightness test, a glowing-text image builder and two ways to clip a
 * control to a shape through its Region. The glow effect blurs text by drawing it small and
 * stretching it back up. The region builders turn either a bitmap's opaque pixels or a rounded
 * rectangle into a path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public static class SkinTools
    {
        /// <summary>
        /// 颜色是否偏暗（true 为暗色，false 为亮色）。按亮度 0.299R+0.587G+0.114B 与 128 比较。
        /// </summary>
        public static bool ColorSlantsDarkOrBright(Color c)
        {
            // Integer weights scaled by 1000 avoid floating point; Tomato (255, 99, 71) gives
            // 142452, which is not below 128000, so it counts as bright.
            return c.R * 299 + c.G * 587 + c.B * 114 < 128000;
        }

        /// <summary>
        /// 生成带光晕的文字图像：先以 back 色画出模糊的光晕，再以 fore 色画文字。
        /// 文字位于图像的 (blur / 2, blur / 2) 处。auto 为 true 时图像取 rc 的大小，否则取文字大小。
        /// </summary>
        public static Image ImageLightEffect(string str, Font font, Color foreColor, Color backColor, int blur, Rectangle rc, bool auto)
        {
            // Clamping blur to at least 1 keeps scale at 0.5 or less and keeps the sizes positive.
            blur = Math.Max(1, blur);
            Size size = auto ? rc.Size : TextRenderer.MeasureText(str, font);
            int width = Math.Max(1, size.Width + blur);
            int height = Math.Max(1, size.Height + blur);
            float scale = 1f / (blur + 1);
            Bitmap image = new Bitmap(width, height);
            // With blur 4 and 100×20 text, width is 104, height is 24, scale is 0.2 and the glow
            // bitmap is 21×5; stretching its 20.8×4.8 corner back to 104×24 smears the text into a
            // halo.
            using (Bitmap glow = new Bitmap(Math.Max(1, (int)(width * scale) + 1), Math.Max(1, (int)(height * scale) + 1)))
            {
                using (Graphics g = Graphics.FromImage(glow))
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    // Drawing at blur/2 under this scale puts the halo where the sharp text lands
                    // after stretching.
                    g.ScaleTransform(scale, scale);
                    g.DrawString(str, font, brush, blur / 2f, blur / 2f);
                }
                using (Graphics g = Graphics.FromImage(image))
                using (SolidBrush brush = new SolidBrush(foreColor))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(glow, new Rectangle(0, 0, width, height), 0, 0, width * scale, height * scale, GraphicsUnit.Pixel);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    g.DrawString(str, font, brush, blur / 2f, blur / 2f);
                }
            }
            // The caller owns the returned image and must dispose it.
            return image;
        }

        /// <summary>
        /// 按位图中不透明度不低于 alpha 的像素设定控件的区域。
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap, int alpha)
        {
            if (control == null || bitmap == null)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    int start = -1;
                    // x runs one past the edge so that a run touching the right border is still
                    // closed and added.
                    for (int x = 0; x <= bitmap.Width; x++)
                    {
                        // Because the test is >=, an alpha of 0 counts every pixel; for example,
                        // solid pixels 3–6 in row y add the rectangle (3, y, 4, 1).
                        bool solid = x < bitmap.Width && bitmap.GetPixel(x, y).A >= alpha;
                        if (solid && start < 0)
                        {
                            start = x;
                        }
                        else if (!solid && start >= 0)
                        {
                            path.AddRectangle(new Rectangle(start, y, x - start, 1));
                            start = -1;
                        }
                    }
                }
                // If no pixel qualifies, the path is empty and so is the region.
                control.Region = new Region(path);
            }
        }

        /// <summary>
        /// 把控件的区域设为圆角矩形。
        /// </summary>
        public static void CreateRegion(Control control, int radius)
        {
            // The path is built without correction, so the region covers the control's full size.
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, control.Size), radius, RoundStyle.All, false))
            {
                control.Region = new Region(path);
            }
        }
    }
}
