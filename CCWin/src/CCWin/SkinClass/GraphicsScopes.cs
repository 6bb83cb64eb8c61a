/*
 * Provides using-scopes that raise a Graphics object's drawing quality and put the old settings
 * back on Dispose. Each constructor records the current values before changing them, so nested
 * scopes unwind correctly when they are disposed in reverse order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 在 using 块内把绘图质量设为最高，结束时还原。
    /// </summary>
    public class GraphicsHighQualityManage : IDisposable
    {
        private Graphics _graphics;
        private SmoothingMode _smoothingMode;
        private InterpolationMode _interpolationMode;
        private PixelOffsetMode _pixelOffsetMode;
        private TextRenderingHint _textRenderingHint;

        /// <summary>
        /// The Graphics is borrowed, not owned: Dispose restores its settings but never disposes
        /// it, so the scope must end before the Graphics does.
        /// </summary>
        public GraphicsHighQualityManage(Graphics graphics)
        {
            _graphics = graphics;
            _smoothingMode = graphics.SmoothingMode;
            _interpolationMode = graphics.InterpolationMode;
            _pixelOffsetMode = graphics.PixelOffsetMode;
            _textRenderingHint = graphics.TextRenderingHint;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// Calling Dispose a second time just writes the saved values again.
        /// </summary>
        public void Dispose()
        {
            _graphics.SmoothingMode = _smoothingMode;
            _graphics.InterpolationMode = _interpolationMode;
            _graphics.PixelOffsetMode = _pixelOffsetMode;
            _graphics.TextRenderingHint = _textRenderingHint;
        }
    }

    /// <summary>
    /// 在 using 块内使用高质量的图像插值，结束时还原。
    /// </summary>
    public class InterpolationModeGraphics : IDisposable
    {
        private Graphics _graphics;
        private InterpolationMode _oldMode;

        /// <summary>
        /// Use this instead of the full scope when only image scaling should change; smoothing,
        /// pixel offset and text hints stay as they are.
        /// </summary>
        public InterpolationModeGraphics(Graphics graphics)
        {
            _graphics = graphics;
            _oldMode = graphics.InterpolationMode;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        }

        public void Dispose()
        {
            _graphics.InterpolationMode = _oldMode;
        }
    }
}
