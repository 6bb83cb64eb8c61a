using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.Win32;

namespace CCWin
{
    /// <summary>
    /// 带皮肤的主窗体基类。无边框，自己画标题栏（标题、图标、关闭/最大化/最小化按钮和自定义按钮），
    /// 拖动标题栏移动窗体，显示后由 TalteNiaForm 画阴影。
    /// </summary>
    public class TalteNiaMain : Form
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;
        private const int HTCAPTION = 2;

        private readonly CmSysButton closeButton = new CmSysButton();
        private readonly CmSysButton maxButton = new CmSysButton();
        private readonly CmSysButton miniButton = new CmSysButton();
        private CmSysButton pressedButton;
        private TalteNiaForm shadow;
        private int radius = 4;

        public TalteNiaMain()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            base.FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(4);
            SysButtonItems = new CustomSysButtonCollection(this);
        }

        /// <summary>
        /// 窗体自己画边框和标题栏，所以总是无边框；设置的值被忽略。
        /// </summary>
        [Browsable(false)]
        public new FormBorderStyle FormBorderStyle
        {
            get { return base.FormBorderStyle; }
            set { base.FormBorderStyle = FormBorderStyle.None; }
        }

        #region 属性
        /// <summary>
        /// 边框的宽度，即窗体的 Padding（DisplayRectangle 在边框以内）。
        /// </summary>
        [Browsable(false)]
        public Padding BorderPadding
        {
            get { return Padding; }
        }

        [Category("Skin")]
        [Description("标题栏的高度")]
        public int CaptionHeight { get; } = 24;

        [Category("Skin")]
        [Description("标题的字体")]
        public Font CaptionFont { get; } = new Font("微软雅黑", 9F);

        [Category("Skin")]
        [Description("标题栏上的自定义系统按钮")]
        public CustomSysButtonCollection SysButtonItems { get; }

        [Category("Skin")]
        [Description("窗体的背景图像")]
        public Image Back { get; set; }

        [Category("Skin")]
        [Description("背景图像是否按九宫格绘制（四角不拉伸）")]
        public bool BackLayout { get; set; }

        [Category("Skin")]
        [Description("边框图像，ShowBorder 为 true 时按九宫格绘制")]
        public Image BorderPalace { get; set; }

        [Category("Skin")]
        [Description("是否显示边框图像")]
        public bool ShowBorder { get; set; }

        [Category("Skin")]
        [Description("是否可以修改大小")]
        public bool CanResize { get; set; }

        [Category("Skin")]
        [Description("是否可以拖入图像作背景")]
        public bool DropBack { get; set; }

        [Category("Skin")]
        [Description("是否继承所有者的皮肤")]
        public bool InheritBack { get; set; }

        [Category("Skin")]
        [Description("标题栏是否显示图标")]
        public bool ShowDrawIcon { get; set; }

        [Category("Skin")]
        [Description("标题和按钮的颜色是否随背景色变为黑或白")]
        public bool TitleSuitColor { get; set; }

        [Category("Skin")]
        [Description("系统按钮离右上角的偏移")]
        public Point ControlBoxOffset { get; set; }

        public Size CloseBoxSize { get; set; } = new Size(39, 20);
        public Image CloseNormlBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseDownBack { get; set; }

        public Size MaxSize { get; set; } = new Size(28, 20);
        public Image MaxNormlBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxDownBack { get; set; }
        public Image RestoreNormlBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreDownBack { get; set; }

        public Size MiniSize { get; set; } = new Size(28, 20);
        public Image MiniNormlBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniDownBack { get; set; }

        [Category("Shadow")]
        [Description("阴影的宽度，0 为不显示阴影")]
        public int ShadowWidth { get; set; } = 4;

        [Category("Shadow")]
        [Description("阴影的颜色")]
        public Color ShadowColor { get; set; } = Color.Black;

        [Category("Skin")]
        [Description("窗体圆角的大小")]
        public int Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                SkinTools.CreateRegion(this, radius);
            }
        }
        #endregion

        /// <summary>
        /// 窗体的最大尺寸，没有限制时为 Size.Empty。
        /// </summary>
        public Size MaximumSizeFromMaximinClientSize()
        {
            return MaximumSize;
        }

        /// <summary>
        /// 窗体的最小尺寸，没有限制时为 Size.Empty。
        /// </summary>
        public Size MinimumSizeFromMiniminClientSize()
        {
            return MinimumSize;
        }

        /// <summary>
        /// 标题栏上所有按钮的总宽度；offset 为 true 时再加上 ControlBoxOffset.X。
        /// </summary>
        public int AllButtonWidth(bool offset)
        {
            int width = offset ? ControlBoxOffset.X : 0;
            foreach (CmSysButton button in SysButtons())
            {
                width += button.Size.Width;
            }
            return width;
        }

        /// <summary>
        /// 标题栏上显示的按钮，从右往左排好位置：关闭、最大化、最小化，然后是自定义按钮。
        /// </summary>
        private List<CmSysButton> SysButtons()
        {
            closeButton.Size = CloseBoxSize;
            maxButton.Size = MaxSize;
            miniButton.Size = MiniSize;
            List<CmSysButton> buttons = new List<CmSysButton>();
            if (ControlBox)
            {
                buttons.Add(closeButton);
                if (MaximizeBox) buttons.Add(maxButton);
                if (MinimizeBox) buttons.Add(miniButton);
            }
            foreach (CmSysButton button in SysButtonItems)
            {
                buttons.Add(button);
            }
            int x = Width - ControlBoxOffset.X;
            foreach (CmSysButton button in buttons)
            {
                x -= button.Size.Width;
                button.Location = new Point(x, ControlBoxOffset.Y);
            }
            return buttons;
        }

        private void SetButtonStates(Point point, bool down)
        {
            bool changed = false;
            foreach (CmSysButton button in SysButtons())
            {
                ControlState state = !button.Bounds.Contains(point) ? ControlState.Normal : down ? ControlState.Pressed : ControlState.Hover;
                if (button.BoxState != state)
                {
                    button.BoxState = state;
                    changed = true;
                }
            }
            if (changed)
            {
                Invalidate(new Rectangle(0, 0, Width, CaptionHeight));
            }
        }

        private void ClickSysButton(CmSysButton button)
        {
            // 最小化、最大化和还原交给 Windows（WM_SYSCOMMAND），WindowState 随之改变。
            if (button == closeButton)
            {
                Close();
            }
            else if (button == maxButton)
            {
                NativeMethods.SendMessage(Handle, WM_SYSCOMMAND, NativeMethods.IsZoomed(Handle) ? SC_RESTORE : SC_MAXIMIZE, 0);
            }
            else if (button == miniButton)
            {
                NativeMethods.SendMessage(Handle, WM_SYSCOMMAND, SC_MINIMIZE, 0);
            }
            else
            {
                button.OnClick();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            pressedButton = SysButtons().Find(b => b.Bounds.Contains(e.Location));
            if (pressedButton != null)
            {
                SetButtonStates(e.Location, true);
            }
            else if (e.Y < CaptionHeight)
            {
                // 拖动标题栏：交给系统的移动循环，和拖动真正的标题栏一样。
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetButtonStates(e.Location, pressedButton != null);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CmSysButton button = pressedButton;
            pressedButton = null;
            SetButtonStates(e.Location, false);
            if (button != null && button.Bounds.Contains(e.Location))
            {
                ClickSysButton(button);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetButtonStates(new Point(-1, -1), false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SkinTools.CreateRegion(this, radius);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!DesignMode && ShadowWidth > 0)
            {
                shadow = new TalteNiaForm(this);
                shadow.Show();
                // 阴影排在主窗体下面。
                BringToFront();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (shadow != null)
            {
                shadow.Close();
                shadow = null;
            }
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (Back != null)
            {
                DrawHelper.RendererBackground(g, ClientRectangle, Back, BackLayout);
            }
            if (ShowBorder && BorderPalace != null)
            {
                DrawHelper.RendererBackground(g, ClientRectangle, BorderPalace, true);
            }
            Color titleColor = ForeColor;
            if (TitleSuitColor)
            {
                titleColor = SkinTools.ColorSlantsDarkOrBright(BackColor) ? Color.White : Color.Black;
            }
            int x = BorderPadding.Left + 4;
            if (ShowDrawIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (CaptionHeight - 16) / 2, 16, 16));
                x += 20;
            }
            TextRenderer.DrawText(g, Text, CaptionFont, new Rectangle(x, 0, Width - x - AllButtonWidth(true), CaptionHeight), titleColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            bool zoomed = NativeMethods.IsZoomed(Handle);
            foreach (CmSysButton button in SysButtons())
            {
                DrawSysButton(g, button, zoomed, titleColor);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 画一个标题栏按钮：有图像时按状态画图像，否则画底色和符号（×、□、_）。
        /// </summary>
        private void DrawSysButton(Graphics g, CmSysButton button, bool zoomed, Color color)
        {
            Image[] images = { button.NormlBack, button.MouseBack, button.DownBack };
            if (button == closeButton)
            {
                images = new[] { CloseNormlBack, CloseMouseBack, CloseDownBack };
            }
            else if (button == maxButton)
            {
                images = zoomed ? new[] { RestoreNormlBack, RestoreMouseBack, RestoreDownBack } : new[] { MaxNormlBack, MaxMouseBack, MaxDownBack };
            }
            else if (button == miniButton)
            {
                images = new[] { MiniNormlBack, MiniMouseBack, MiniDownBack };
            }
            Rectangle rect = button.Bounds;
            Image image = images[(int)button.BoxState] ?? images[0];
            if (image != null)
            {
                g.DrawImage(image, rect);
                return;
            }
            if (button.BoxState != ControlState.Normal)
            {
                Color back = button == closeButton ? Color.FromArgb(232, 17, 35) : Color.FromArgb(60, color);
                using (SolidBrush brush = new SolidBrush(button.BoxState == ControlState.Pressed ? Color.FromArgb(160, back) : back))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2 + 1);
            using (Pen pen = new Pen(color))
            {
                if (button == closeButton)
                {
                    g.DrawLine(pen, c.X - 4, c.Y - 4, c.X + 4, c.Y + 4);
                    g.DrawLine(pen, c.X - 4, c.Y + 4, c.X + 4, c.Y - 4);
                }
                else if (button == maxButton)
                {
                    g.DrawRectangle(pen, c.X - 4, c.Y - 4, 8, 8);
                    if (zoomed)
                    {
                        g.DrawLines(pen, new[] { new Point(c.X - 2, c.Y - 6), new Point(c.X + 6, c.Y - 6), new Point(c.X + 6, c.Y + 2) });
                    }
                }
                else if (button == miniButton)
                {
                    g.DrawLine(pen, c.X - 4, c.Y + 3, c.X + 4, c.Y + 3);
                }
            }
        }
    }
}
