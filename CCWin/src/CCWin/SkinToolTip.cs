/*
 * Owner-drawn ToolTip that paints its own gradient background, border, title icon or custom image,
 * title and body text, with an opacity setting. When Opacity is below 1, the Popup handler
 * snapshots the desktop pixels under the tooltip window into the canvas. The Draw handler then
 * copies that snapshot back first and paints every color with a matching alpha, so the tip looks
 * see-through. The non-public ToolTip window handle is read by reflection, and both steps depend
 * on it. Image and ToolTipIcon share base.ToolTipIcon: a custom image forces it to Info, so the
 * icon area is laid out and the image is drawn instead of a system icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CCWin.SkinClass;
using CCWin.Win32;
using CCWin.Win32.Struct;
using SkinRendering;
namespace CCWin
{
    [ToolboxBitmap(typeof(ToolTip))]
    public class SkinToolTip : ToolTip
    {
        /// <summary>
        /// Raster operation for BitBlt that copies source pixels straight to the destination; it is
        /// used both to take the desktop snapshot and to paint it back.
        /// </summary>
        private const int SRCCOPY = 0x00CC0020;

        /// <summary>
        /// Desktop snapshot under the tooltip, created by RefreshCanvas on each popup when Opacity
        /// is below 1, and disposed when replaced or in Dispose.
        /// </summary>
        ImageDc canvas;
        /// <summary>
        /// Caller-supplied title image; it is drawn but never disposed here.
        /// </summary>
        Image m_image;
        double m_Opacity;
        ToolTipColorTable m_colorTable;
        Font m_TitleFont;
        /// <summary>
        /// Drawn size of the title image, capped at 32 in each dimension by ImageSize.
        /// </summary>
        Size m_ImageSize;

        #region 构造方法
        /// <summary>
        /// 初始化 SkinToolTip 类实例
        /// </summary>
        public SkinToolTip()
            : base()
        {
            m_Opacity = 1D;
            m_TitleFont = new Font("宋体", 9F, FontStyle.Bold);
            m_ImageSize = SystemInformation.SmallIconSize;

            // Sets the delays, hooks Popup and Draw and turns on OwnerDraw; without OwnerDraw the
            // Draw handler would never run.
            InitializeComponent();
        }
        /// <summary>
        /// 使用指定的组件容器来初始化 SkinToolTip 类实例
        /// </summary>
        /// <param name="cont"></param>
        public SkinToolTip(IContainer cont)
            : base(cont)
        {
            m_Opacity = 1D;
            InitializeComponent();

            m_ImageSize = SystemInformation.SmallIconSize;
            m_TitleFont = new Font("宋体", 9F, FontStyle.Bold);
        }
        #endregion


        #region 设置此气球提示窗的配色方案
        /// <summary>
        /// 设置此气球提示窗的配色方案
        /// </summary>
        [Browsable(false)]
        public ToolTipColorTable ColorTable
        {
            get
            {
                // Created lazily; a fresh table leaves every color at its default until the caller
                // sets them.
                if (m_colorTable == null)
                {
                    m_colorTable = new ToolTipColorTable();
                }
                return m_colorTable;
            }
        }
        #endregion

        #region 获取或设置提示框的标题字体
        /// <summary>
        /// 获取或设置提示框的标题字体
        /// </summary>
        [DefaultValue(typeof(Font), "宋体, 9pt, style=Bold")]
        public Font TitleFont
        {
            get
            {
                return m_TitleFont;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value 值不能为空!");
                }
                // The previous font is disposed only when it differs from the new one and is not a
                // system font, so assigning the same instance again keeps it alive.
                if (m_TitleFont != null && m_TitleFont != value)
                {
                    if (!m_TitleFont.IsSystemFont)
                    {
                        m_TitleFont.Dispose();
                    }
                    m_TitleFont = null;
                }
                m_TitleFont = value;
            }
        }
        #endregion

        #region 获取或设置此提示框的标题图标样式
        /// <summary>
        /// 获取或设置此提示框的标题图标样式
        /// </summary>
        public new ToolTipIcon ToolTipIcon
        {
            get
            {
                return base.ToolTipIcon;
            }
            set
            {
                // While a custom image is set, the requested value is ignored and the icon stays
                // Info, so Draw keeps the icon slot for the image.
                if (m_image == null)
                {
                    base.ToolTipIcon = value;
                }
                else
                {
                    base.ToolTipIcon = ToolTipIcon.Info;
                }
            }
        }
        #endregion

        #region 获取或设置此提示框的标题自定义图像
        /// <summary>
        /// 获取或设置此提示框的标题自定义图像
        /// </summary>
        [DefaultValue(null)]
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
                // Setting null drops to None, so Draw reserves no icon space; any earlier Warning
                // or Error choice is lost.
                if (m_image == null)
                {
                    base.ToolTipIcon = ToolTipIcon.None;
                }
                else
                {
                    base.ToolTipIcon = ToolTipIcon.Info;
                }
            }
        }
        #endregion

        #region 获取或设置自定义图像大小
        /// <summary>
        /// 获取或设置自定义图像大小
        /// </summary>
        [DefaultValue(typeof(Size), "16, 16")]
        public Size ImageSize
        {
            get
            {
                return m_ImageSize;
            }
            set
            {
                if (m_ImageSize != value)
                {
                    m_ImageSize = value;
                    // Only an upper cap is applied, e.g. 48x20 becomes 32x20; a value equal to the
                    // current size skips the check.
                    if (m_ImageSize.Width > 32)
                    {
                        m_ImageSize.Width = 32;
                    }
                    if (m_ImageSize.Height > 32)
                    {
                        m_ImageSize.Height = 32;
                    }
                }
            }
        }
        #endregion

        #region 获取或设置不透明度
        /// <summary>
        /// 获取或设置不透明度
        /// </summary>
        [TypeConverter(typeof(OpacityConverter))]
        [DefaultValue(1D)]
        public double Opacity
        {
            get
            {
                return m_Opacity;
            }
            set
            {
                // The accepted range is 0 to 1 inclusive; the Draw handler multiplies it by 255
                // for the alpha.
                if (value < 0 || value > 1)
                {
                    throw new ArgumentOutOfRangeException("透明度输入范围0～1");
                }
                m_Opacity = value;
            }
        }
        #endregion

        #region 获取窗口句柄
        /// <summary>
        /// 获取窗口句柄
        /// </summary>
        protected IntPtr Handle
        {
            get
            {
                // Reads ToolTip's non-public Handle property by reflection; in design mode, or
                // when the property can't be found, it yields IntPtr.Zero, which turns off the
                // see-through painting.
                if (!DesignMode)
                {
                    Type type = typeof(ToolTip);
                    System.Reflection.PropertyInfo pro = type.GetProperty("Handle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (pro != null) return (IntPtr)pro.GetValue(this, null);
                }
                return IntPtr.Zero;
            }
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Base resources go first; then the canvas and a non-system title font are released,
            // while the image and color table references are only cleared.
            base.Dispose(disposing);
            if (disposing)
            {
                if (canvas != null)
                {
                    canvas.Dispose();
                    canvas = null;
                }
                if (m_TitleFont != null)
                {
                    if (!m_TitleFont.IsSystemFont)
                    {
                        m_TitleFont.Dispose();
                    }
                    m_TitleFont = null;
                }
                m_image = null;
                m_colorTable = null;
            }
        }
        #endregion

        #region 窗口事件
        private void InitializeComponent()
        {
            InitialDelay = 500;
            ReshowDelay = 800;
            Popup += new PopupEventHandler(SkinToolTip_Popup);
            OwnerDraw = true;
            Draw += new DrawToolTipEventHandler(SkinToolTip_Draw);
        }

        void SkinToolTip_Popup(object sender, PopupEventArgs e)
        {
            // The snapshot is taken here, before the tip is shown over the desktop, because Draw
            // copies it back as the bottom layer.
            if (Opacity < 1)
            {
                RefreshCanvas();
            }
        }

        void SkinToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            Graphics g = e.Graphics;
            //获取Tooltip矩形
            Rectangle rect = e.Bounds;
            // One alpha is shared by all colors below, e.g. Opacity 0.5 gives (int)127.5 = 127.
            int alpha = (int)(Opacity * 255);
            // x and y mark the header band: a 12 px left margin and a 36 px tall strip for icon
            // and title; infoX and infoY stay 3,3 when there is neither icon nor title.
            int x = 12, y = 36;
            int infoX = 3, infoY = 3;
            //半透明时先铺上提示窗背后的桌面图像
            if (Handle != IntPtr.Zero && Opacity < 1)
            {
                // Blits the desktop snapshot under everything else so the alpha-blended fill shows
                // it through; it relies on the canvas made during Popup.
                IntPtr hdc = g.GetHdc();
                NativeMethods.BitBlt(hdc, 0, 0, rect.Width, rect.Height, canvas.Hdc, 0, 0, SRCCOPY);
                g.ReleaseHdc(hdc);
            }
            // The background runs vertically from BackColor to ColorTable.BackHover and the border
            // uses ColorTable.Border, all at the same alpha.
            Color backColor = Color.FromArgb(alpha, BackColor);
            Color backHover = Color.FromArgb(alpha, ColorTable.BackHover);
            Color borderColor = Color.FromArgb(alpha, ColorTable.Border);
            //由背景色向高亮色垂直渐变
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, backColor, backHover, LinearGradientMode.Vertical))
            {
                //绘制背景
                g.FillRectangle(brush, rect);
            }
            //绘制边框线条
            ControlPaint.DrawBorder(g, rect, borderColor, ButtonBorderStyle.Solid);
            // Stays empty when there is no icon, so the title then starts at x.
            Rectangle imageRect = Rectangle.Empty;
            // Reads base.ToolTipIcon because the Image setter forces it to Info whenever a custom
            // image exists.
            if (base.ToolTipIcon != ToolTipIcon.None)
            {
                infoX = x;
                // The image is centred in the 36 px band and shifted left as it grows past 16: at
                // 16x16 it sits at (12, 10) from the corner, at 32x32 at (4, 2).
                infoY = y;
                //定位标题图像
                imageRect = new Rectangle(rect.X + x - (ImageSize.Width - 16) / 2, rect.Y + (y - m_ImageSize.Height) / 2, m_ImageSize.Width, m_ImageSize.Height);
                //获取自定义图像或者预定义图像
                Image image = m_image;
                // System icons become a new bitmap that must be disposed after drawing, while the
                // custom image is kept.
                bool disposeImage = false;
                if (image == null)
                {
                    Icon icon = GetSystemIcon();
                    if (icon != null)
                    {
                        image = icon.ToBitmap();
                        disposeImage = true;
                    }
                }
                //绘制标题图像
                if (image != null)
                {
                    using (InterpolationModeGraphics im = new InterpolationModeGraphics(g))
                    {
                        // Below full opacity the image goes through
                        // SkinPainter.DrawImageWithColorMatrix with the opacity value instead of a
                        // plain DrawImage.
                        if (Opacity < 1)
                        {
                            SkinPainter.DrawImageWithColorMatrix(g, image, imageRect, (float)Opacity);
                        }
                        else
                        {
                            g.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                        }
                    }
                    if (disposeImage)
                    {
                        image.Dispose();
                    }
                }
            }
            StringFormat titleSf = new StringFormat();
            //文本垂直居中
            titleSf.LineAlignment = StringAlignment.Center;
            //绘制气球标题
            if (!string.IsNullOrEmpty(base.ToolTipTitle))
            {
                infoX = x;
                infoY = y;
                // The title starts 3 px right of the image (a 16 px image at x 12 gives 31) and
                // fills the 36 px header band, vertically centred.
                int titleX = imageRect.IsEmpty ? x : imageRect.Right + 3;
                Rectangle titlerect = new Rectangle(titleX, rect.Y, rect.Width - titleX, y);
                using (SolidBrush titleBrush = new SolidBrush(Color.FromArgb(alpha, ColorTable.TitleFore)))
                {
                    g.DrawString(base.ToolTipTitle, m_TitleFont, titleBrush, (RectangleF)titlerect, titleSf);
                }
            }
            titleSf.Dispose();
            //绘制气球文本
            if (!string.IsNullOrEmpty(e.ToolTipText))
            {
                // The body fills the rest with a matching margin on both sides: with a header it
                // is inset 12 px each side and starts 36 px down; without one, 3 px.
                Rectangle infoRect = new Rectangle(rect.X + infoX, rect.Y + infoY, rect.Width - infoX * 2, rect.Height - infoY);
                titleSf = StringFormat.GenericTypographic;
                using (SolidBrush tipBrush = new SolidBrush(Color.FromArgb(alpha, ColorTable.TipFore)))
                {
                    g.DrawString(e.ToolTipText, e.Font, tipBrush, (RectangleF)infoRect, titleSf);
                }
            }
        }

        private Icon GetSystemIcon()
        {
            // Maps the built-in icon kinds to system icons; None yields null, so nothing is drawn.
            switch (base.ToolTipIcon)
            {
                case ToolTipIcon.Info:
                    return SystemIcons.Information;
                case ToolTipIcon.Warning:
                    return SystemIcons.Warning;
                case ToolTipIcon.Error:
                    return SystemIcons.Error;
                default:
                    return null;
            }
        }

        private void RefreshCanvas()
        {
            // Without a window handle there is nothing to measure, and the old canvas is kept.
            if (Handle != IntPtr.Zero)
            {
                RECT rc = new RECT();
                IntPtr hWnd = Handle;
                Size size;
                IntPtr pHwnd;
                IntPtr pHdc;
                // The window rectangle is in screen coordinates, so the same corner addresses the
                // desktop DC below; the canvas matches the window size that Draw later blits.
                NativeMethods.GetWindowRect(hWnd, ref rc);
                size = new Size(rc.Right - rc.Left, rc.Bottom - rc.Top);

                pHwnd = NativeMethods.GetDesktopWindow();
                pHdc = NativeMethods.GetDC(pHwnd);
                // Each popup replaces the snapshot and disposes the previous one, since the tip
                // may appear at a new spot.
                if (canvas != null)
                {
                    canvas.Dispose();
                }
                canvas = new ImageDc(size.Width, size.Height);
                NativeMethods.BitBlt(canvas.Hdc, 0, 0, size.Width, size.Height, pHdc, rc.Left, rc.Top, SRCCOPY);
                // The desktop DC is released right after the copy; only the canvas keeps the
                // pixels.
                NativeMethods.ReleaseDC(pHwnd, pHdc);
            }
        }
        #endregion
    }
}
