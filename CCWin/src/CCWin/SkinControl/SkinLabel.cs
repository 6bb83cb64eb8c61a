/*
 * A WinForms label that, when ArtTextStyle is anything but None, paints its text itself with an
 * outline, embossed, stamped or image-based effect instead of the stock Label rendering. The Skin
 * properties store their value and invalidate only when it changes. OnPaint sends non-None styles
 * to DrawArtText. DrawArtText picks the text and effect colours (from the parent's back colour
 * when ForeColorSuit is on, otherwise from ForeColor and BorderColor), gets the start point from
 * GetPoint, and hands both to one style method. Those methods draw offset copies in the effect
 * colour first and the real text last, on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using CCWin.SkinClass; 
namespace CCWin.SkinControl
{
    /// <summary>
    ///自定义美化标签，附带样式绘制效果
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class SkinLabel : Label
    {
        public SkinLabel()
        {
            // Double buffering together with AllPaintingInWmPaint keeps the many overlapping
            // DrawString calls from flickering.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // This style must be on before BackColor is set to Transparent below, or WinForms
            // rejects the transparent colour.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Resizing must repaint everything, because GetPoint derives the start point from
            // Width and Height.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.Transparent;
            this.UpdateStyles();
            this.Font = new Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// Backing field for ForeColorSuit; it only matters for the custom styles, since the None
        /// style uses base Label painting.
        /// </summary>
        private bool foreColorSuit;
        /// <summary>
        /// 是否根据所在容器背景色自动适应文本颜色。
        /// (背景色为暗色时文本显示白色，背景为亮色时文本显示黑色。)
        /// </summary>
        [Description("是否根据所在容器背景色自动适应文本颜色。\n(背景色为暗色时文本显示白色，背景为亮色时文本显示黑色。)"), Category("Skin"), DefaultValue(false)]
        public bool ForeColorSuit
        {
            get { return foreColorSuit; }
            set
            {
                // Each setter in this class invalidates only on an actual change, so assigning the
                // same value causes no repaint.
                if (foreColorSuit != value)
                {
                    foreColorSuit = value;
                    this.Invalidate();
                }
            }
        }
        private ArtTextStyle style = ArtTextStyle.Border;
        [Browsable(true), Category("Skin"), DefaultValue(typeof(ArtTextStyle), "1"), Description("字体样式（None:正常样式,Border:边框样式,Relievo:浮雕样式,Forme:印版样式,Anamorphosis:渐变样式）")]
        public ArtTextStyle ArtTextStyle
        {
            get { return style; }
            set
            {
                if (style != value)
                {
                    style = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Number of one-pixel steps in the effect. A value of 0 or less makes the offset loops
        /// skip, so only the top text is drawn.
        /// </summary>
        private int borderSize = 1;
        [Browsable(true)]
        [Description("样式效果宽度"), Category("Skin"), DefaultValue(1)]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                if (borderSize != value)
                {
                    borderSize = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Effect colour used by the drawing methods, but only while ForeColorSuit is false.
        /// </summary>
        private Color borderColor = Color.White;
        [DefaultValue(typeof(Color),"White"),Category("Skin"),Browsable(true)]
        [Description("样式效果颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    this.Invalidate();
                }
            }
        }
        
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            // The parent colour only feeds DrawArtText, so a repaint is needed only for custom
            // styles. It happens even when ForeColorSuit is off.
            if (style != ArtTextStyle.None)
            {
                this.Invalidate(); 
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ArtTextStyle == ArtTextStyle.None)
            {
                base.OnPaint(e);
            }
            else
            {
                // With empty text nothing is measured or drawn; the transparent background is
                // still painted separately.
                if (Text.Length == 0) { return; }
                DrawArtText(e.Graphics);
            }
        }
        /// <summary>
        /// 计算当前字体下，截取字符串位数
        /// </summary>
        public string SetStrLeng(string txt, Font font, int width)
        {
            // Drops one trailing character at a time until the measured width fits. For example,
            // if "Hello" measures 40 and width is 30, it tries "Hell", then "Hel", and so on. The
            // empty-string check ends the loop even when width is zero or negative. No ellipsis is
            // added.
            Size size = TextRenderer.MeasureText(txt, font);
            while (size.Width > width)
            {
                if (txt.Length == 0)
                {
                    break;
                }
                txt = txt.Substring(0, txt.Length - 1);
                size = TextRenderer.MeasureText(txt, font);
            }
            return txt;
        }
        private void DrawArtText(Graphics g)
        {
            // The manager wraps g for the whole drawing pass and is disposed when it ends.
            using (GraphicsHighQualityManage h = new GraphicsHighQualityManage(g))
            {
                PointF pdf = this.GetPoint(g);
                // These defaults are always overwritten by one of the two branches below.
                Color foreColor = Color.White, backColor = Color.White;
                if (this.foreColorSuit)
                {
                    // A true result gives white text with a black effect, a false one gives black
                    // text with a white effect, matching the property's description of dark and
                    // light parents.
                    if (SkinTools.ColorSlantsDarkOrBright(((Control)Parent).BackColor))
                    {
                        foreColor = Color.White;
                        backColor = Color.Black;
                    }
                    else
                    {
                        foreColor = Color.Black;
                        backColor = Color.White;
                    }
                }
                else
                {
                    foreColor = this.ForeColor;
                    backColor = this.BorderColor;
                }
                // This local shadows the field of the same name. None has no case here because
                // OnPaint never calls DrawArtText for it.
                ArtTextStyle style = this.ArtTextStyle;
                switch (style)
                {
                    case ArtTextStyle.Relievo: drawTextRelievo(g, pdf, foreColor, backColor); break;
                    case ArtTextStyle.Anamorphosis: drawTextAnamorphosis(g, pdf, foreColor, backColor); break;
                    case ArtTextStyle.Border: drawTextBorder(g, pdf, foreColor, backColor); break;
                    case ArtTextStyle.Forme: drawTextForme(g, pdf, foreColor, backColor); break;
                }
            }
        }
        /// <summary>
        /// 描绘渐变文本
        /// </summary>
        private void drawTextAnamorphosis(Graphics g, PointF p, Color ForeColor, Color BackColor)
        {
            using (Brush disFore = new SolidBrush(this.ForeColor))
            {
                // The target rectangle keeps the client size but starts at the computed text
                // origin.
                Rectangle rc = new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y)), this.ClientRectangle.Size);
                using (Image img = (Image)SkinTools.ImageLightEffect(this.Text, Font, ForeColor, BackColor, BorderSize, rc, !this.AutoSize))
                {
                    // The image is shifted back by half the border size, using integer division:
                    // BorderSize 3 shifts it by 1, and BorderSize 1 gives no shift.
                    g.DrawImage(img, p.X - BorderSize / 2, p.Y - BorderSize / 2);
                }
            }
        }
        /// <summary>
        /// 描绘印版文本
        /// </summary>
        private void drawTextForme(Graphics g, PointF p, Color ForeColor, Color BackColor)
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            // NoWrap keeps the text on one line. An auto-sized label grows to fit, so it needs no
            // trimming; a fixed-size one ends the text with an ellipsis at a word boundary.
            format.Trimming = this.AutoSize ? StringTrimming.None : StringTrimming.EllipsisWord;
            Point mp = new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y));
            Rectangle rct = this.ClientRectangle;
            Rectangle rec = new Rectangle(mp, rct.Size);
            using (Brush disFore = new SolidBrush(BackColor))
            {
                // Each step shifts a copy one more pixel left and down, so BorderSize 2 draws at
                // (x-1, y+1) and (x-2, y+2). This builds a diagonal shadow toward the lower left.
                for (int i = 1; i <= BorderSize; i++)//整体偏移
                {
                    g.DrawString(Text, this.Font, disFore, new Rectangle(new Point(Convert.ToInt32(p.X - i), Convert.ToInt32(p.Y + i)), this.ClientRectangle.Size), format);
                }
            }
            // The top text is drawn last so the shadow copies stay behind it.
            using (Brush foreBrush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, foreBrush, rec, format);
            }
            format.Dispose();
        }
        /// <summary>
        /// 描绘边框文本
        /// </summary>
        private void drawTextBorder(Graphics g, PointF p, Color ForeColor, Color BackColor)
        {
            StringFormat textFormat = new StringFormat(StringFormatFlags.NoWrap);
            textFormat.Trimming = this.AutoSize ? StringTrimming.None : StringTrimming.EllipsisWord;
            Rectangle rec = new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y)), this.ClientRectangle.Size);
            using (Brush fore = new SolidBrush(BackColor))
            {
                // Each step draws four copies, left, right, down and up, so BorderSize 2 makes
                // eight outline copies plus the top text. Diagonal corners come only from the
                // glyphs overlapping.
                for (int i = 1; i <= BorderSize; i++)
                {
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X - i), Convert.ToInt32(p.Y)), this.ClientRectangle.Size), textFormat);
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X + i), Convert.ToInt32(p.Y)), this.ClientRectangle.Size), textFormat);
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y + i)), this.ClientRectangle.Size), textFormat);
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y - i)), this.ClientRectangle.Size), textFormat);
                }
            }
            // Drawn after the outline loop; reversing the order would bury the text under its
            // outline.
            using (Brush disFore = new SolidBrush(ForeColor))//顶层颜色
            {
                g.DrawString(Text, Font, disFore, rec, textFormat);
            }
            textFormat.Dispose();
        }
        /// <summary>
        /// 描绘浮雕文本
        /// </summary>
        private void drawTextRelievo(Graphics g, PointF p, Color ForeColor, Color BackColor)
        {
            StringFormat textFormat = new StringFormat(StringFormatFlags.NoWrap);
            textFormat.Trimming = this.AutoSize ? StringTrimming.None : StringTrimming.EllipsisWord;
            Rectangle rec = new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y)), this.ClientRectangle.Size);
            using (Brush fore = new SolidBrush(BackColor))
            {
                // Only right and down offsets are drawn, so the effect colour appears along the
                // bottom-right edges and gives a raised look.
                for (int i = 1; i <= BorderSize; i++)
                {
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X + i), Convert.ToInt32(p.Y)), this.ClientRectangle.Size), textFormat);
                    g.DrawString(Text, this.Font, fore, new Rectangle(new Point(Convert.ToInt32(p.X), Convert.ToInt32(p.Y + i)), this.ClientRectangle.Size), textFormat);
                }
            }
            using (Brush disFore = new SolidBrush(ForeColor))//顶层颜色
            {
                g.DrawString(Text, Font, disFore, rec, textFormat);
            }
            textFormat.Dispose();
        }
        /// <summary>
        /// 返回水印的绘图起始坐标
        /// </summary>
        private PointF GetPoint(Graphics g)
        {
            PointF pt = new PointF();
            // GenericTypographic measures without the extra padding GDI+ adds by default, so the
            // centring and right-edge math uses the tighter text width.
            SizeF size = g.MeasureString(this.Text, this.Font, PointF.Empty, StringFormat.GenericTypographic);
            // An auto-sized control already fits its text, so alignment has no effect and the
            // start point is just the top-left padding.
            if (this.AutoSize)
            {
                pt.X = this.Padding.Left;
                pt.Y = this.Padding.Top;
                return pt;
            }
            switch (this.TextAlign)
            {
                case ContentAlignment.TopLeft:
                    pt.X = this.Padding.Left;
                    pt.Y = this.Padding.Top;
                    break;
                case ContentAlignment.TopCenter:
                    // Centring ignores padding. With Width 100 and a text width of 40, X is 30. If
                    // the text is wider than the control, X goes negative.
                    pt.X = (this.Width - size.Width) / 2;
                    pt.Y = this.Padding.Top;
                    break;
                case ContentAlignment.TopRight:
                    // Right alignment subtracts the right padding and the text width from the full
                    // width. With Width 100, right padding 5 and text width 40, X is 55.
                    pt.X = this.Width - (this.Padding.Right + size.Width);
                    pt.Y = this.Padding.Top;
                    break;
                case ContentAlignment.MiddleLeft:
                    pt.X = this.Padding.Left;
                    pt.Y = (this.Height - size.Height) / 2f;
                    break;
                case ContentAlignment.MiddleCenter:
                    pt.X = (this.Width - size.Width) / 2f;
                    pt.Y = (this.Height - size.Height) / 2f;
                    break;
                case ContentAlignment.MiddleRight:
                    pt.X = this.Width - (this.Padding.Right + size.Width);
                    pt.Y = (this.Height - size.Height) / 2f;
                    break;
                case ContentAlignment.BottomLeft:
                    pt.X = this.Padding.Left;
                    // Bottom alignment mirrors the right-edge case using Height and the bottom
                    // padding.
                    pt.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    pt.X = (this.Width - size.Width) / 2f;
                    pt.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
                case ContentAlignment.BottomRight:
                    pt.X = this.Width - (this.Padding.Right + size.Width);
                    pt.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
            }
            return pt;
        }
    }
}
