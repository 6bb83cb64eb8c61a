/*
 * A GroupBox that paints itself. It fills the client area with BackColor, then draws a rounded
 * frame filled with RectBackColor and outlined in BorderColor. When Text is non-empty, it also
 * draws a rounded caption box at the top left, filled with TitleRectBackColor and outlined in
 * TitleBorderColor, and writes the text over it. Each style property stores its value and calls
 * Invalidate, so every visible change flows through OnPaint. The constructor runs Init before
 * setting colours because the transparent BackColor depends on a style that Init enables.
 */
using CCWin.SkinClass;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CCWin.SkinControl
{
    [ToolboxBitmap(typeof(GroupBox))]
    public class SkinGroupBox : GroupBox
    {
        public SkinGroupBox()
        {
            this.InitializeComponent();
            // Init must run before the transparent BackColor below, since WinForms rejects a
            // transparent BackColor unless SupportsTransparentBackColor is already set.
            this.Init();
            // The frame is sized from Width and Height, so the whole control must be repainted on
            // resize, not just the newly exposed strip.
            this.ResizeRedraw = true;
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Blue;
        }
        /// <summary>
        /// 控件初始化
        /// </summary>
        public void Init()
        {
            // With UserPaint and AllPaintingInWmPaint, the control draws everything in OnPaint,
            // and DoubleBuffer keeps that from flickering.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            // Applies the style flags set above to the live window.
            this.UpdateStyles();
        }

        #region 属性设置
        private RoundStyle _RoundStyle = RoundStyle.All;
        /// <summary>
        /// 设置或获取按钮圆角的样式
        /// </summary>
        [Category("Skin"), DefaultValue(typeof(RoundStyle), "1"), Description("设置或获取按钮圆角的样式")]
        public RoundStyle RoundStyle
        {
            get { return _RoundStyle; }
            set
            {
                // Skips the repaint when the style is unchanged.
                if (_RoundStyle != value)
                {
                    _RoundStyle = value;
                    this.Invalidate();
                }
            }
        }

        private int _Radius = 4;//圆角大小
        [Category("Skin"), DefaultValue(typeof(int), "4"), Description("圆角大小")]
        public int Radius
        {
            set
            {
                if (_Radius != value)
                {
                    // Values below 4 are raised to 4, so setting 2 stores 4. Because the equality
                    // check compares the raw value, setting 2 while the radius is already 4 still
                    // passes the check and causes a repaint.
                    _Radius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
            get { return _Radius; }
        }

        private Color _BorderColor = Color.Red;
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("Skin"), Browsable(true), Description("边框颜色")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                // Unlike the radius and style setters, this invalidates on every assignment, even
                // when the colour is unchanged.
                _BorderColor = value;
                this.Invalidate();
            }
        }

        private Color _RectBackColor = Color.White;
        /// <summary>
        /// 框内颜色填充
        /// </summary>
        [Category("Skin"), Browsable(true), Description("框内颜色填充")]
        public Color RectBackColor
        {
            get { return _RectBackColor; }
            set
            {
                _RectBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The Title properties mirror the frame ones but shape and colour the caption box drawn in
        /// OnPaint.
        /// </summary>
        private SkinClass.RoundStyle _TitleRoundStyle = SkinClass.RoundStyle.All;
        /// <summary>
        /// 设置或获取按钮圆角的样式
        /// </summary>
        [Category("Title"), DefaultValue(typeof(SkinClass.RoundStyle), "1"), Description("Title设置或获取按钮圆角的样式")]
        public SkinClass.RoundStyle TitleRoundStyle
        {
            get { return _TitleRoundStyle; }
            set
            {
                if (_TitleRoundStyle != value)
                {
                    _TitleRoundStyle = value;
                    this.Invalidate();//更新绘制
                }
            }
        }

        private int _TitleRadius = 4;//圆角大小
        [Category("Title"), DefaultValue(typeof(int), "4"), Description("Title圆角大小")]
        public int TitleRadius
        {
            set
            {
                if (_TitleRadius != value)
                {
                    _TitleRadius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
            get { return _TitleRadius; }
        }
        private System.Drawing.Color _TitleBorderColor = Color.Red;
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("Title"), Browsable(true), Description("Title边框颜色")]
        public System.Drawing.Color TitleBorderColor
        {
            get { return _TitleBorderColor; }
            set
            {
                _TitleBorderColor = value;
                this.Invalidate();
            }
        }

        private System.Drawing.Color _TitleRectBackColor = Color.White;
        /// <summary>
        /// 框内颜色填充
        /// </summary>
        [Category("Title"), Browsable(true), Description("Title框内颜色填充")]
        public System.Drawing.Color TitleRectBackColor
        {
            get { return _TitleRectBackColor; }
            set
            {
                _TitleRectBackColor = value;
                this.Invalidate();
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // The text height sets the frame's top offset: the frame starts half a text line down,
            // so the caption box straddles its top edge.
            Size stringSize = this.Text.Length == 0 ? TextRenderer.MeasureText("", this.Font) : TextRenderer.MeasureText(Text, this.Font);
            Graphics helpGraphics = e.Graphics;
            helpGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            helpGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                // Every pixel is painted here, so the background is cleared first before the frame
                // and caption are layered on top.
                helpGraphics.FillRectangle(back, this.ClientRectangle);
            }
            // The frame is inset one pixel from the left, right and bottom edges and pushed down
            // by half the text height. For example, with Width 200, Height 100 and a text height
            // of 18, the rectangle is (1, 10, 198, 89), ending at x 199 and y 99.
            using (GraphicsPath borderPath = GraphicsPathHelper.CreatePath(new Rectangle(1, 1 + stringSize.Height / 2, this.Width - 2, this.Height - 2 - stringSize.Height / 2), Radius, RoundStyle, false))
            {
                using (SolidBrush sb = new SolidBrush(RectBackColor))
                {
                    helpGraphics.FillPath(sb, borderPath);
                }
                using (System.Drawing.Pen pen = new System.Drawing.Pen(BorderColor))
                {
                    helpGraphics.DrawPath(pen, borderPath);
                }
            }
            // With empty text no caption box or text is drawn, and only the frame appears.
            if (this.Text.Length != 0)
            {
                // The caption box starts at (7, 1) and matches the measured text size. It is drawn
                // after the frame, so it covers the frame's top line where they overlap.
                using (GraphicsPath TitlePath = GraphicsPathHelper.CreatePath(new Rectangle(new Point(7, 1), new Size(stringSize.Width, stringSize.Height)), TitleRadius, TitleRoundStyle, false))
                {
                    using (SolidBrush sb = new SolidBrush(TitleRectBackColor))
                    {
                        helpGraphics.FillPath(sb, TitlePath);
                    }
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(TitleBorderColor))
                    {
                        helpGraphics.DrawPath(pen, TitlePath);
                    }
                }
                using (SolidBrush fore = new SolidBrush(this.ForeColor))
                {
                    // The text is drawn from the same origin as the caption box so it sits inside
                    // that box.
                    helpGraphics.DrawString(this.Text, this.Font, fore, new PointF(7,1));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose and only if one exists; base
            // disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
