/*
 * Draws a drop shadow around another form as a separate borderless, layered, click-through window
 * that extends ShadowWidth pixels past it on every side. The constructor hooks the main form's
 * move, resize and visibility events so the shadow follows it. SetBits renders four gradient edge
 * strips and four radial-gradient corners into a bitmap and pushes it to the window through
 * UpdateLayeredWindow with per-pixel alpha. Shadow color, width and corner radius are read from
 * the main form on every redraw, and SetBits needs the window handle, which it creates on first
 * use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.Win32;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CCWin
{
    public class TalteNiaForm : Form
    {
        /// <summary>
        /// Offsets for GetWindowLong/SetWindowLong; -16 selects the normal style word and -20 the
        /// extended style word.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x20;
        /// <summary>
        /// Shares its value with WS_EX_LAYERED but is only ever written to the GWL_STYLE word, so
        /// the two do not clash.
        /// </summary>
        private const int WS_SYSMENU = 0x80000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int ULW_ALPHA = 2;

        /// <summary>
        /// The form being shadowed; every position and size here is derived from its bounds plus
        /// its ShadowWidth.
        /// </summary>
        TalteNiaMain cSkinMain;
        /// <summary>
        /// Index 0 is overwritten from the main form's ShadowColor at alpha 60 on every draw; index
        /// 1 is the outer fade color and is used as given.
        /// </summary>
        public Color[] ShadowColors = new Color[] { Color.FromArgb(60, Color.Black), Color.Transparent }; //阴影颜色
        /// <summary>
        /// Same layout for the corners: index 0 is overwritten at alpha 180 on every draw, and
        /// index 1 is the color at the outer rim.
        /// </summary>
        public Color[] CornerColors = new Color[] { Color.FromArgb(180, Color.Black), Color.Transparent }; //阴影颜色
        private System.ComponentModel.IContainer components = null;

        public TalteNiaForm(TalteNiaMain main)
        {
            // Runs first because InitShadow then overrides the designer's TopMost and Text with
            // values taken from the main form.
            InitializeComponent();
            this.cSkinMain = main;
            this.SetFormStyle();
            this.InitShadow();
        }

        private void InitShadow()
        {
            this.TopMost = this.cSkinMain.TopMost;
            this.cSkinMain.BringToFront();
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            // With the main form at (100, 50), 300x200 and ShadowWidth 10, the shadow window sits
            // at (90, 40) and is 320x220.
            this.Location = new Point(this.cSkinMain.Location.X - this.cSkinMain.ShadowWidth, this.cSkinMain.Location.Y - this.cSkinMain.ShadowWidth);
            this.Icon = this.cSkinMain.Icon;
            this.ShowIcon = this.cSkinMain.ShowIcon;
            this.Width = this.cSkinMain.Width + cSkinMain.ShadowWidth * 2;
            this.Height = this.cSkinMain.Height + cSkinMain.ShadowWidth * 2;
            this.Text = this.cSkinMain.Text;
            // Only move, resize and show/hide are mirrored; nothing here unsubscribes, so these
            // handlers stay attached to the main form.
            this.cSkinMain.LocationChanged += new EventHandler(this.cSkinMain_LocationChanged);
            this.cSkinMain.SizeChanged += new EventHandler(cSkinMain_SizeChanged);
            this.cSkinMain.VisibleChanged += new EventHandler(this.cSkinMain_VisibleChanged);
            // SetBits reads this.Handle, which creates the window with the layered style from
            // CreateParams before UpdateLayeredWindow is called.
            this.SetBits();
            this.SetClickThroughStyle();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // UpdateLayeredWindow only works on windows carrying this extended style, so it is
                // added at creation time.
                cp.ExStyle |= WS_EX_LAYERED;                 //分层窗口
                return cp;
            }
        }

        private void SetFormStyle()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        private void cSkinMain_LocationChanged(object sender, EventArgs e)
        {
            // Only the position changes, so the existing layered bitmap is kept and no SetBits
            // call is needed.
            this.Location = new Point(this.cSkinMain.Left - this.cSkinMain.ShadowWidth, this.cSkinMain.Top - this.cSkinMain.ShadowWidth);
        }

        private void cSkinMain_SizeChanged(object sender, EventArgs e)
        {
            this.Width = this.cSkinMain.Width + cSkinMain.ShadowWidth * 2;
            this.Height = this.cSkinMain.Height + cSkinMain.ShadowWidth * 2;
            // The bitmap size depends on the main form's size, so it must be rebuilt after the
            // window is resized.
            this.SetBits();
        }

        private void cSkinMain_VisibleChanged(object sender, EventArgs e)
        {
            this.Visible = this.cSkinMain.Visible;
        }

        private void SetClickThroughStyle()
        {
            NativeMethods.GetWindowLong(this.Handle, GWL_EXSTYLE);
            // Writes the extended style as exactly these two flags, replacing any other extended
            // bits; WS_EX_TRANSPARENT on a layered window lets mouse clicks fall through the
            // shadow to windows beneath.
            NativeMethods.SetWindowLong(this.Handle, GWL_EXSTYLE, WS_EX_LAYERED | WS_EX_TRANSPARENT);
        }

        private void DrawShadow(Graphics gp)
        {
            ShadowColors[0] = Color.FromArgb(60, cSkinMain.ShadowColor);
            CornerColors[0] = Color.FromArgb(180, cSkinMain.ShadowColor);
            // With ShadowWidth 10 and Radius 4 on a 320x220 shadow window: corner blocks are
            // 14x14, side strips 10x192 and top/bottom strips 292x10.
            Size cornerCenterSize = new Size(cSkinMain.ShadowWidth + cSkinMain.Radius, cSkinMain.ShadowWidth + cSkinMain.Radius);
            Size leftCenterSize = new Size(cSkinMain.ShadowWidth, this.Size.Height - cornerCenterSize.Height * 2);
            Size topCenterSize = new Size(this.Size.Width - cornerCenterSize.Width * 2, cSkinMain.ShadowWidth);
            // Edges are filled first, and the corners are painted over their ends afterwards.
            DrawShadowEdges(gp, cornerCenterSize, leftCenterSize, topCenterSize);
            DrawShadowCorners(gp, cornerCenterSize);
        }

        private void DrawShadowCorners(Graphics gp, Size corSize)
        {
            Action<int> action = new Action<int>(corner =>
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The outer arc is inscribed in a box twice the corner block, and the inner
                    // arc in a box twice the radius; with the numbers above, 28x28 and 8x8.
                    Size cornerSize = new Size(corSize.Width * 2, corSize.Height * 2);     //角矩形大小
                    Size centerSize = new Size(cSkinMain.Radius * 2, cSkinMain.Radius * 2);                //角心矩形
                    Point cornerRectPoint, centerRectPoint;
                    Point pl1 = new Point(), pl2 = new Point();                                       //圆角较小时连接两条边的线段
                    float startAngle; //起始角度
                    PointF pathCenterPoint;                                                       //角心渐变色的圆心
                    // 1 is top-left, 3 top-right, 7 bottom-left, and any other value, here 9,
                    // bottom-right; each sets the box origin and the start angle of its quarter.
                    switch (corner)
                    {
                        case 1:
                            cornerRectPoint = new Point(0, 0);         //第一个矩形的左上点
                            startAngle = 180;                          //由180度开始扫描
                            // For the top-left corner above, this gives (28 - 4, 28 - 4) = (24,
                            // 24), the point that receives the darkest corner color.
                            pathCenterPoint = new PointF(cornerSize.Width - centerSize.Width * 0.5f, cornerSize.Height - centerSize.Height * 0.5f);             //取得渐变色圆心
                            pl1 = new Point(corSize.Width, cSkinMain.ShadowWidth);
                            pl2 = new Point(cSkinMain.ShadowWidth, corSize.Height);
                            break;
                        case 3:
                            cornerRectPoint = new Point(this.Width - cornerSize.Width, 0);
                            startAngle = 270;
                            pathCenterPoint = new PointF(cornerRectPoint.X + centerSize.Width * 0.5f, cornerSize.Height - centerSize.Height * 0.5f);
                            pl1 = new Point(this.Width - cSkinMain.ShadowWidth, corSize.Height);
                            pl2 = new Point(this.Width - corSize.Width, cSkinMain.ShadowWidth);
                            break;
                        case 7:
                            cornerRectPoint = new Point(0, this.Height - cornerSize.Height);
                            startAngle = 90;
                            pathCenterPoint = new PointF(cornerSize.Width - centerSize.Width * 0.5f, cornerRectPoint.Y + centerSize.Height * 0.5f);
                            pl1 = new Point(cSkinMain.ShadowWidth, this.Height - corSize.Height);
                            pl2 = new Point(corSize.Width, this.Height - cSkinMain.ShadowWidth);
                            break;
                        default:
                            cornerRectPoint = new Point(this.Width - cornerSize.Width, this.Height - cornerSize.Height);
                            startAngle = 0;
                            pathCenterPoint = new PointF(cornerRectPoint.X + centerSize.Width * 0.5f, cornerRectPoint.Y + centerSize.Height * 0.5f);
                            pl1 = new Point(this.Width - corSize.Width, this.Height - cSkinMain.ShadowWidth);
                            pl2 = new Point(this.Width - cSkinMain.ShadowWidth, this.Height - corSize.Height);
                            break;
                    }
                    Rectangle cornerRect = new Rectangle(cornerRectPoint, cornerSize);                      //角矩形
                    // Centers the small box inside the large one; for top-left this is (10, 10),
                    // so the inner arc spans (10, 10) to (18, 18).
                    centerRectPoint = new Point(cornerRectPoint.X + (cornerSize.Width - centerSize.Width) / 2, cornerRectPoint.Y + (cornerSize.Height - centerSize.Height) / 2);
                    Rectangle centerRect = new Rectangle(centerRectPoint, centerSize);                  //角心矩形
                    // Each sweep runs 91 degrees, one degree past a quarter circle; the outer arc
                    // is traced forward and the inner arc backward, closing a curved band.
                    path.AddArc(cornerRect, startAngle, 91);
                    if (cSkinMain.Radius > 3)                                                      //圆角半径大于3时绘制角心圆弧，不然直接连接两条边
                        path.AddArc(centerRect, startAngle + 90, -91);
                    else
                        path.AddLine(pl1, pl2);
                    using (PathGradientBrush brush = new PathGradientBrush(path))
                    {
                        Color[] colors = new Color[2];
                        ColorBlend blend;
                        float[] radialRelativeIntensities;         //对应colors所取的值，0为在边缘，1为在最中心
                        radialRelativeIntensities = new float[2];
                        blend = new ColorBlend();
                        colors[0] = this.CornerColors[1];
                        colors[1] = this.CornerColors[0];
                        // In PathGradientBrush blends, position 0 is the path boundary and 1 is
                        // the center point, so the corner fades from the color at CornerColors[0]
                        // in the middle to CornerColors[1] at the rim.
                        radialRelativeIntensities[0] = 0;
                        radialRelativeIntensities[1] = 1;
                        blend.Colors = colors;
                        blend.Positions = radialRelativeIntensities;
                        brush.InterpolationColors = blend;
                        brush.CenterPoint = pathCenterPoint;  //取得我们所指的渐变色圆心
                        gp.FillPath(brush, path);
                    }
                }
            }
            );
            // Draws the four corners in the order top-left, top-right, bottom-left, bottom-right.
            action(1);
            action(3);
            action(7);
            action(9);
        }

        private void DrawShadowEdges(Graphics gp, Size cornerCenterSize, Size leftCenterSize, Size topCenterSize)
        {
            Rectangle leftRect, topRect, rightRect, bottomRect;
            topRect = new Rectangle(new Point(cornerCenterSize.Width, 0), topCenterSize);
            leftRect = new Rectangle(new Point(0, cornerCenterSize.Width), leftCenterSize);
            rightRect = new Rectangle(new Point(this.Size.Width - cSkinMain.ShadowWidth, cornerCenterSize.Width), leftCenterSize);
            bottomRect = new Rectangle(new Point(cornerCenterSize.Width, this.Size.Height - cSkinMain.ShadowWidth), topCenterSize);
            // Each brush puts ShadowColors[0] on the side facing the main form and ShadowColors[1]
            // on the outer side, so every strip fades outward.
            using (LinearGradientBrush topBrush = new LinearGradientBrush(topRect, ShadowColors[1], ShadowColors[0], LinearGradientMode.Vertical))
            using (LinearGradientBrush leftBrush = new LinearGradientBrush(leftRect, ShadowColors[1], ShadowColors[0], LinearGradientMode.Horizontal))
            using (LinearGradientBrush rightBrush = new LinearGradientBrush(rightRect, ShadowColors[0], ShadowColors[1], LinearGradientMode.Horizontal))
            using (LinearGradientBrush bottomBrush = new LinearGradientBrush(bottomRect, ShadowColors[0], ShadowColors[1], LinearGradientMode.Vertical))
            {
                gp.FillRectangle(topBrush, topRect);
                gp.FillRectangle(leftBrush, leftRect);
                gp.FillRectangle(rightBrush, rightRect);
                gp.FillRectangle(bottomBrush, bottomRect);
            }
        }

        public void SetBits()
        {
            Bitmap shadowBmp = null;
            Graphics gp = null;
            IntPtr screenDc = IntPtr.Zero;
            IntPtr memDc = IntPtr.Zero;
            IntPtr adBmp = IntPtr.Zero;
            IntPtr adBmpOld = IntPtr.Zero;
            NativeMethods.BLENDFUNCTION blend = new NativeMethods.BLENDFUNCTION();
            // Sized from the main form rather than from this window, matching the Width and Height
            // set in the constructor and resize handler.
            shadowBmp = new Bitmap(cSkinMain.Width + cSkinMain.ShadowWidth * 2, cSkinMain.Height + cSkinMain.ShadowWidth * 2);   //阴影的画板 
            gp = Graphics.FromImage(shadowBmp);               //阴影画板                     
            gp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;   //图片处理质量
            gp.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;        //用于控制绘制呈现的像素偏移
            DrawShadow(gp);                                    //在阴影画板上要绘制的区域变化
            // The Bitmap(width, height) constructor gives 32bpp ARGB, which is canonical and has
            // alpha, so this check passes for the bitmap built above.
            if (!Image.IsCanonicalPixelFormat(shadowBmp.PixelFormat) || !Image.IsAlphaPixelFormat(shadowBmp.PixelFormat))
            {
                throw new ApplicationException("图像必须是32位已预应用Alpha的图像。");
            }
            screenDc = NativeMethods.GetDC(IntPtr.Zero);       //屏幕画图                                                
            memDc = NativeMethods.CreateCompatibleDC(screenDc);  //内存画图
            try
            {
                NativeMethods.Point toppos = new NativeMethods.Point(this.Left, this.Top);
                NativeMethods.Size size = new NativeMethods.Size(this.Width, this.Height);
                NativeMethods.Point pointSource = new NativeMethods.Point(0, 0);
                // Produces a separate GDI bitmap that is selected into the memory DC as the source
                // for UpdateLayeredWindow.
                adBmp = shadowBmp.GetHbitmap(Color.FromArgb(0));                     //创建适配位图
                adBmpOld = NativeMethods.SelectObject(memDc, adBmp);
                blend.BlendOp = 0;
                blend.SourceConstantAlpha = 255;
                // AlphaFormat 1 makes UpdateLayeredWindow use each pixel's own alpha, and a
                // constant alpha of 255 adds no further fading.
                blend.AlphaFormat = 1;
                blend.BlendFlags = 0;
                // Also moves and sizes the window to toppos and size in the same call, using the
                // bitmap from origin (0, 0).
                NativeMethods.UpdateLayeredWindow(this.Handle, screenDc, ref toppos, ref size, memDc, ref pointSource,
                    0, ref blend, ULW_ALPHA);
            }
            finally
            {
                if (adBmp != IntPtr.Zero)
                {
                    // The old object is reselected before DeleteObject, because a bitmap still
                    // selected into a DC should not be deleted.
                    NativeMethods.SelectObject(memDc, adBmpOld);
                    NativeMethods.DeleteObject(adBmp);
                }
                // Each DC is freed with the call that pairs with how it was obtained: ReleaseDC
                // for GetDC, DeleteDC for CreateCompatibleDC.
                NativeMethods.ReleaseDC(IntPtr.Zero, screenDc);
                NativeMethods.DeleteDC(memDc);
                // The window was updated from the GDI copy adBmp, so the bitmap and its Graphics are done.
                gp.Dispose();
                shadowBmp.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer size, TopMost and Text are placeholders; InitShadow replaces them with
        /// values derived from the main form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(259, 271);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TalteNiaForm";
            this.Text = "ShadowForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nested in the form so it can reuse the private style constants above.
        /// </summary>
        public class CommonClass
        {
            /// <summary>
            /// Reads the window's current style and ORs in the system-menu and minimize-box bits,
            /// keeping every existing style bit; HandleRef keeps the form reachable during each
            /// native call.
            /// </summary>
            public static void SetTaskMenu(Form form)
            {
                int style = NativeMethods.GetWindowLong(new System.Runtime.InteropServices.HandleRef(form, form.Handle), GWL_STYLE);
                NativeMethods.SetWindowLong(new System.Runtime.InteropServices.HandleRef(form, form.Handle), GWL_STYLE, style | WS_SYSMENU | WS_MINIMIZEBOX);
            }
        }
    }
}
