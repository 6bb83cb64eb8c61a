/*
 * Averages a bitmap's colour by locking its pixels as 32bpp ARGB and walking them with an unsafe
 * pointer, summing the blue, green and red bytes while skipping alpha and each row's padding. It
 * returns an opaque colour of the integer means, or a fixed grey when anything inside the try
 * block throws.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;

namespace CCWin
{
    /// <summary>
    /// 计算图片颜色工具类
    /// </summary>
    public static class BitmapHelper
    {
        /// <summary>
        /// 计算平均颜色
        /// </summary>
        /// <param name="bitmap">图片</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public unsafe static Color GetImageAverageColor(Bitmap bitmap)
        {
            // 图片宽度
            int width;

            if (bitmap == null) throw new ArgumentNullException("bitmap");
            width = bitmap.Width;
            // 图片高度
            int height = bitmap.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);

            // A bitmap with zero pixels also ends in the catch, because the later division by zero
            // throws there.
            try
            {
                // 锁定图片区块进行操作
                BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                // Each pixel is four bytes, read as B, G, R, A; Stride may exceed Width * 4, so
                // leftover row bytes are skipped.
                byte* pByteBuffer = (byte*)(void*)data.Scan0;
                // 每行扫描完余下的Padding个byte
                int padding = data.Stride - data.Width * 4;
                int nPixel = 0;
                // 统计RGB通道的累加值
                long sumR = 0, sumG = 0, sumB = 0;
                // 每行
                for (int y = 0; y < height; ++y)
                {
                    // 每列
                    for (int x = 0; x < width; ++x)
                    {
                        // 累加B,G,R
                        sumB += *pByteBuffer++;
                        // Alpha is never used, so fully transparent pixels still count toward the
                        // average.
                        sumG += *pByteBuffer++;
                        sumR += *pByteBuffer++;
                        // Skip the alpha byte.
                        pByteBuffer++;
                    }
                    // 跳过行末的Padding bytes
                    pByteBuffer += padding;
                }
                //解锁
                bitmap.UnlockBits(data);

                // 像素计数
                nPixel = width * height;
                // Average Value of R, G, B
                sumR /= nPixel;
                // Integer division truncates: a sum of 765 over 4 pixels gives 191.
                sumG /= nPixel;
                sumB /= nPixel;

                //返回颜色值
                return Color.FromArgb(255, (int)sumR, (int)sumG, (int)sumB);
            }
            //锁定失败
            catch
            {
                //返回一个默认值,
                return Color.FromArgb(127, 127, 127);
            }
        }

    }
}
