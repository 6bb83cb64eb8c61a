/*
 * Converts colors between RGB, given either as the RGB type or as System.Drawing.Color, and HSL,
 * and reduces an RGB value to a gray level. The RGB-to-HSL methods scale each channel to 0..1 and
 * take luminance as the midpoint of the largest and smallest channel. They compute hue as a
 * fraction of the circle and store it as whole degrees. The HSL-to-RGB methods rebuild each
 * channel from a lower bound p and an upper bound q, using the private Hue_To_RGB curve sampled a
 * third of a turn apart. The grayscale overloads all funnel into one method that applies an
 * integer weight table chosen by GrayscaleStyle.
 */
using System;
using System.Drawing;

namespace CCWin.Imaging
{
    /// <summary>
    /// Color转换类。
    /// </summary>   
    public sealed class ColorConverterEx
    {
        /// <summary>
        /// 创建<see cref="ColorConverterEx"/>的新实例。
        /// </summary>
        private ColorConverterEx()
        {
        }

        /// <summary>
        /// 将RGB色彩空间转换为HSL色彩空间。
        /// </summary>               
        /// <param name="rgb"><see cref="RGB"/>结构。</param>
        /// <returns><see cref="HSL"/>结构。</returns>
        public static HSL RgbToHsl(RGB rgb)
        {
            HSL hsl = new HSL();
            // Fills the new instance through the two-argument overload, so both overloads share
            // one conversion.
            RgbToHsl(rgb, hsl);
            return hsl;
        }

        /// <summary>
        /// 将RGB色彩空间转换为HSL色彩空间。
        /// </summary>               
        /// <param name="rgb"><see cref="RGB"/>结构。</param>
        /// <param name="hsl"><see cref="HSL"/>结构。</param>
        public static void RgbToHsl(RGB rgb, HSL hsl)
        {
            double r = rgb.R / 255D;
            double g = rgb.G / 255D;
            double b = rgb.B / 255D;
            double max = Math.Max(Math.Max(r, g), b);
            double min = Math.Min(Math.Min(r, g), b);

            double h = 0;
            double saturation = 0;
            // For example (255,0,0) gives max 1 and min 0, so luminance is 0.5 and delta is 1.
            double luminance = (max + min) / 2.0;
            double delta = max - min;


            // Equal channels (a gray, delta 0) have no hue or saturation, so both stay 0; this
            // test also keeps the later divisions by delta from dividing by zero.
            if (delta != 0)
            {
                // Below half luminance the divisor is max+min, otherwise 2-max-min, which keeps
                // saturation within 0..1; for (255,0,0) the second branch gives 1/(2-1-0) = 1.
                saturation = ((luminance < 0.5) ? (delta / (max + min)) : (delta / ((2.0D - max) - min)));
                // Each deltaX equals (max-X)/(6*delta)+1/2, so the difference of two of them is
                // the gap between two channels in sixths of the circle, e.g. deltaB-deltaG =
                // (g-b)/(6*delta).
                double deltaR = (((max - r) / 6.0) + (delta / 2.0)) / delta;
                double deltaG = (((max - g) / 6.0) + (delta / 2.0)) / delta;
                double deltaB = (((max - b) / 6.0) + (delta / 2.0)) / delta;
                // The channel holding the maximum picks the sector offset: 0 for red, one third
                // for green, two thirds for blue. For pure green (0,255,0), deltaR and deltaB are
                // both 2/3, so h = 1/3, which becomes Hue 120.
                if (r == max)
                {
                    h = deltaB - deltaG;
                }
                else if (g == max)
                {
                    h = (0.33333333333333331 + deltaR) - deltaB;
                }
                else
                {
                    h = (0.66666666666666663 + deltaG) - deltaR;
                }
                // The red branch goes negative when blue exceeds green, so one turn is added or
                // removed to keep h within 0..1.
                if (h < 0)
                {
                    h++;
                }
                else if (h > 1)
                {
                    h--;
                }
            }
            else
            {
                hsl.Hue = 0;
            }
            hsl.Luminance = luminance;
            hsl.Saturation = saturation;
            // Hue is kept in whole degrees by truncation, e.g. h = 0.9999 gives 359; since this
            // runs after both branches, it sets Hue in every case.
            hsl.Hue = (int)(h * 360);
        }

        /// <summary>
        /// 将Color色彩空间转换为HSL色彩空间。
        /// </summary>               
        /// <param name="color"><see cref="Color"/>结构。</param>
        /// <returns><see cref="HSL"/>结构。</returns>
        public static HSL ColorToHSL(Color color)
        {
            int hue;
            // Same steps as RgbToHsl, but reads a Color and builds the result through the HSL
            // constructor taking hue, saturation and luminance in that order.
            double r = color.R / 255.0;
            double g = color.G / 255.0;
            double b = color.B / 255.0;
            double max = Math.Max(Math.Max(r, g), b);
            double min = Math.Min(Math.Min(r, g), b);
            double luminance = (max + min) / 2;
            double delta = max - min;
            double saturation = 0;
            if (delta != 0)
            {
                saturation = luminance < 0.5 ? delta / (max + min) : delta / (2 - max - min);
                double deltaR = ((max - r) / 6 + delta / 2) / delta;
                double deltaG = ((max - g) / 6 + delta / 2) / delta;
                double deltaB = ((max - b) / 6 + delta / 2) / delta;
                double h = 0;
                if (r == max)
                {
                    h = deltaB - deltaG;
                }
                else if (g == max)
                {
                    h = 1.0 / 3 + deltaR - deltaB;
                }
                else
                {
                    h = 2.0 / 3 + deltaG - deltaR;
                }
                if (h < 0)
                    h++;
                else if (h > 1)
                    h--;
                hue = (int)(h * 360);
            }
            else
            {
                hue = 0;
            }
            return new HSL(hue, saturation, luminance);
        }

        /// <summary>
        /// 将HSL色彩空间转换为Color色彩空间。
        /// </summary>
        /// <param name="hsl"><see cref="HSL"/>结构。</param>
        /// <returns><see cref="Color"/>结构。</returns>
        public static Color HSLToColor(HSL hsl)
        {
            byte r, g, b;
            // Zero saturation means gray: every channel is luminance times 255, truncated, so 0.5
            // gives 127.
            if (hsl.Saturation != 0)
            {
                double h = (double)hsl.Hue / 360;
                // q is the upper channel bound and p = 2L - q the lower one, so luminance stays
                // their midpoint; Hue 0, S 1, L 0.5 gives q = 1 and p = 0.
                double q = hsl.Luminance < 0.5 ? (hsl.Luminance * (1 + hsl.Saturation)) : (hsl.Luminance + hsl.Saturation - (hsl.Luminance * hsl.Saturation));
                double p = 2 * hsl.Luminance - q;

                // With that example, red samples at 1/3 and hits the flat top q (255), green at 0
                // gives p (0), and blue at -1/3 wraps to 2/3 and gives p (0), producing pure red.
                r = (byte)(255 * Hue_To_RGB(p, q, h + 1.0 / 3));
                g = (byte)(255 * Hue_To_RGB(p, q, h));
                b = (byte)(255 * Hue_To_RGB(p, q, h - 1.0 / 3));
            }
            else
            {
                r = g = b = (byte)(hsl.Luminance * 255);
            }
            // The three-argument FromArgb sets alpha to 255.
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// 将HSL色彩空间转换为RGB色彩空间。
        /// </summary>
        /// <param name="hsl"><see cref="HSL"/>结构。</param>
        /// <returns><see cref="RGB"/>结构。</returns>
        /// <remarks>
        /// 除了R、G、B，其他成员均为double。
        /// </remarks>
        public static RGB HslToRgb(HSL hsl)
        {
            RGB rgb = new RGB();
            HslToRgb(hsl, rgb);
            return rgb;
        }

        /// <summary>
        /// 将HSL色彩空间转换为RGB色彩空间。
        /// </summary>
        /// <param name="hsl"><see cref="HSL"/>结构。</param>
        /// <param name="rgb"><see cref="RGB"/>结构。</param>
        public static void HslToRgb(HSL hsl, RGB rgb)
        {
            // Uses the same math as HSLToColor, but assigns the channels to the given rgb instead
            // of building a Color.
            byte R, G, B;
            if (hsl.Saturation != 0)
            {
                double h = (double)hsl.Hue / 360;
                double q = hsl.Luminance < 0.5 ? (hsl.Luminance * (1 + hsl.Saturation)) : (hsl.Luminance + hsl.Saturation - (hsl.Luminance * hsl.Saturation));
                double p = 2 * hsl.Luminance - q;
                R = (byte)(255 * Hue_To_RGB(p, q, h + 1.0 / 3));
                G = (byte)(255 * Hue_To_RGB(p, q, h));
                B = (byte)(255 * Hue_To_RGB(p, q, h - 1.0 / 3));
            }
            else
            {
                R = (byte)(hsl.Luminance * 255);
                G = R;
                B = R;
            }
            rgb.R = R;
            rgb.G = G;
            rgb.B = B;
        }

        private static double Hue_To_RGB(double p, double q, double h)
        {
            // For a Hue between 0 and 360, h plus or minus one third lies within one unit of 0..1,
            // so a single shift brings it back into range.
            if (h < 0)
            {
                h++;
            }
            else if (h > 1)
            {
                h--;
            }


            // These are the four pieces of the HSL channel curve. It rises from p to q over the
            // first sixth, holds at q up to one half, falls back to p by two thirds, and stays at
            // p after that.
            if ((6 * h) < 1)
            {
                // On the rising ramp, h = 1/12 gives p + (q-p)/2, halfway between the bounds.
                return p + ((q - p) * 6 * h);
            }

            if ((2 * h) < 1)
            {
                return q;
            }

            if ((3 * h) < 2)
            {
                // At h = 1/2 this falling ramp equals q and at h = 2/3 it equals p, so it joins
                // the neighbouring pieces without a jump.
                return p + (((q - p) * (2.0 / 3 - h)) * 6);
            }

            return p;
        }

        /// <summary>
        /// 将图像RGB转换成灰度图像，使用ITU.BT.709转换方式。
        /// </summary>
        /// <param name="source">用来转换的RGB。</param>
        /// <returns></returns>
        public static RGB RgbToGray(RGB source)
        {
            RGB dest = new RGB();
            RgbToGray(source, dest);
            return dest;
        }

        /// <summary>
        /// 将图像RGB转换成灰度图像，使用指定的转换方式进行转换。
        /// </summary>
        /// <param name="source">用来转换的RGB。</param>
        /// <param name="style"><see cref="GrayscaleStyle"/>值之一。</param>
        /// <returns></returns>
        public static RGB RgbToGray(RGB source, GrayscaleStyle style)
        {
            RGB dest = new RGB();
            RgbToGray(source, dest, style);
            return dest;
        }

        /// <summary>
        /// 将图像RGB转换成灰度图像，使用ITU.BT.709转换方式。
        /// </summary>
        /// <param name="source">用来转换的RGB。</param>
        /// <param name="dest">转换后的RGB。</param>
        public static void RgbToGray(RGB source, RGB dest)
        {
            // Without a style, the BT907 weight table is used.
            RgbToGray(source, dest, GrayscaleStyle.BT907);
        }

        /// <summary>
        /// 将图像RGB转换成灰度图像，使用指定的转换方式进行转换。
        /// </summary>
        /// <param name="source">用来转换的RGB。</param>
        /// <param name="dest">转换后的RGB。</param>
        /// <param name="style"><see cref="GrayscaleStyle"/>值之一。</param>
        public static void RgbToGray(RGB source, RGB dest, GrayscaleStyle style)
        {
            byte gray;
            // Each style selects a weight table; any style not listed here yields the fixed
            // mid-gray 127.
            switch (style)
            {
                case GrayscaleStyle.RMY:
                    gray = GetGray(source, rmys);
                    break;
                case GrayscaleStyle.Y:
                    gray = GetGray(source, ys);
                    break;
                case GrayscaleStyle.BT907:
                    gray = GetGray(source, bt907s);
                    break;
                default:
                    gray = 127;
                    break;
            }
            dest.R = dest.G = dest.B = gray;
        }

        /// <summary>
        /// Each table holds red, green and blue weights followed by their sum (1000, 100 and
        /// 10000), which GetGray divides by, so white stays 255.
        /// </summary>
        private static readonly int[] bt907s = new int[] { 299, 587, 114, 1000 };
        private static readonly int[] rmys = new int[] { 30, 59, 11, 100 };
        private static readonly int[] ys = new int[] { 2125, 7154, 721, 10000 };

        private static byte GetGray(RGB rgb, int[] chanels)
        {
            // The arithmetic is integer, so the quotient truncates: red 255 with bt907s gives
            // 255*299/1000 = 76.
            return (byte)((rgb.R * chanels[0] + rgb.G * chanels[1] + rgb.B * chanels[2]) / chanels[3]);
        }


    }
}
