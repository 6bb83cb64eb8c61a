/*
 * Stores a colour as three bytes with no alpha. The Color constructor drops the alpha channel, and
 * the Color property always rebuilds an opaque colour.
 */
using System.Drawing;

namespace CCWin.Imaging
{
    /// <summary>
    /// RGB 颜色分量。
    /// </summary>
    public class RGB
    {
        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public RGB()
        {
        }

        public RGB(Color color)
        {
            R = color.R;
            G = color.G;
            B = color.B;
        }

        public Color Color
        {
            get { return Color.FromArgb(R, G, B); }
        }
    }
}
