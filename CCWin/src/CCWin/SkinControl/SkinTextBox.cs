/*
 * Wraps a borderless SkinWaterTextBox, docked to fill, inside a frame that paints a hover or
 * normal background bitmap and an optional icon at the top right. Mouse events from the inner box
 * set MouseState, and its setter repaints, so the frame changes its background as the pointer
 * crosses the text area. Setting Icon repaints the icon area and widens the right padding so the
 * docked inner box leaves room for it. When IconIsButton is true, the control's own mouse handlers
 * show a hand cursor over the icon, draw it pressed, and raise IconClick on a left release.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.Properties;


namespace CCWin.SkinControl
{
    [ToolboxBitmap(typeof(TextBox)),Designer(typeof(SkinTextBoxDesigner))]
    public class SkinTextBox : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates skinTxt; InitEvents subscribes to
        /// that box's events and would fail on a null reference if called earlier.
        /// </summary>
        public SkinTextBox()
        {
            InitializeComponent();
            Init();
            InitEvents();
            this.BackColor = Color.Transparent;
        }
        public void Init()
        {
            // UserPaint and AllPaintingInWmPaint with double buffering make OnPaint draw the whole
            // frame in one buffered pass. ResizeRedraw repaints the entire background on every
            // resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// Only the inner box's events are wired here. The override handlers below receive events
        /// from the padding strip that the docked box does not cover, where the icon sits.
        /// </summary>
        void InitEvents()
        {
            SkinTxt.MouseEnter += BaseText_MouseEnter;
            SkinTxt.MouseLeave += BaseText_MouseLeave;
            SkinTxt.MouseMove += new MouseEventHandler(BaseText_MouseMove);
        }
        void BaseText_MouseMove(object sender, MouseEventArgs e)
        {
            // This runs on every move, and each assignment invalidates the control even when the
            // state is already Hover.
            MouseState = ControlState.Hover;
        }
        protected virtual void PositionTextBox()
        {
            // iconPaddingAdded records whether the right padding already holds the icon reserve, so the
            // ICONSIZE+3 pixels are added once when an icon appears and removed once when it is
            // cleared. Swapping one icon for another changes neither.
            if (icon != null && !this.iconPaddingAdded)
            {
                // With the designer padding of 5, the right padding becomes 5+20+3=28. The filled
                // inner box then stops short of IconRect.
                this.Padding = new Padding(Padding.Left, Padding.Top, Padding.Right + ICONSIZE+3, Padding.Bottom);
                this.iconPaddingAdded = true;
            }
            else if (icon == null && this.iconPaddingAdded)
            {
                this.Padding = new Padding(Padding.Left, Padding.Top, Padding.Right-ICONSIZE-3, Padding.Bottom);
                this.iconPaddingAdded = false;
            }
        }

        bool iconPaddingAdded=false;

        /// <summary>
        /// This is raised only from OnMouseUp, and only when IconIsButton is true.
        /// </summary>
        public event EventHandler IconClick;

        /// <summary>
        /// 引发 IconClick 事件。
        /// </summary>
        private void OnIconClick()
        {
            if (this.IconClick!= null)
            {
                this.IconClick(this, EventArgs.Empty);
            }
        }

        SkinWaterTextBox skinTxt;
        /// <summary>
        /// The property is read-only, so Content serialization makes the designer write the inner
        /// box's own settings into the host form.
        /// </summary>
        [Category("Skin"), Description("透明水印文本框。"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SkinWaterTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        Bitmap mouseBack;
        [Category("Skin"), Description("悬浮时背景框。")]
        public Bitmap MouseBack
        {
            get { return mouseBack; }
            set
            {
                // The comparison is by reference, so assigning the same bitmap again skips the
                // repaint.
                if (mouseBack != value)
                {
                    mouseBack = value;
                    Invalidate();
                }
            }
        }

        Bitmap normlBack;
        [Category("Skin"), Description("正常状态时背景框。")]
        public Bitmap NormlBack
        {
            get { return normlBack; }
            set
            {
                if (normlBack != value)
                {
                    normlBack = value;
                    Invalidate();
                }
            }
        }

        Image icon;
        [Category("Skin"), Description("文本框的图标")]
        public Image Icon
        {
            get
            {
                return icon;
            }

            set
            {
                if(icon!=value)
                {
                    icon = value;
                    // Only the icon square is invalidated. The padding change in PositionTextBox
                    // relayouts the inner box.
                    Invalidate(IconRect);
                    PositionTextBox();
                }
            }
        }

        bool iconIsButton=false;
        [Category("Skin"), Description("文本框的图标是否是按钮")]
        public bool IconIsButton
        {
            get
            {
                return iconIsButton;
            }

            set
            {
                // No repaint or state change happens here. The new value is read on the next mouse
                // event.
                iconIsButton = value;
            }
        }

        Cursor cursor = Cursors.IBeam;
        /// <summary>
        /// The override keeps the cursor in its own field, which starts as IBeam.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                return cursor;
            }
            set
            {
                cursor = value;
            }
        }
        ControlState mouseState;
        public ControlState MouseState
        {
            get { return mouseState; }
            set
            {
                mouseState = value; Invalidate();
            }
        }
        ControlState iconMouseState;
        public ControlState IconMouseState
        {
            get { return iconMouseState; }
            set
            {
                iconMouseState = value;
                Invalidate();
            }
        }
        protected Rectangle IconRect
        {
            get
            {
                // For the default width of 185, this gives a 20×20 square at X=162, leaving 3
                // pixels at the top and right.
                return new Rectangle(Width - ICONSIZE - 3, 3, ICONSIZE, ICONSIZE);
            }
        }

        private const int ICONSIZE = 20;
        #region 鼠标经过时样式改变

        protected void BaseText_MouseLeave(object sender, EventArgs e)
        {
            // This also fires when the pointer moves from the inner box into the padding, so the
            // frame reverts to Normal even though it is still over the control.
            MouseState = ControlState.Normal;
        }
        private void BaseText_MouseEnter(object sender, EventArgs e)
        {
            MouseState = ControlState.Hover;
        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Bitmap back = mouseBack == null ? Resources.SkinTextBox_Pass : mouseBack;
            Bitmap normal = normlBack == null ? Resources.SkinTextBox_Normal : normlBack;
            // Only Hover selects the hover bitmap. Normal and Pressed both use the normal one.
            var bck = mouseState == ControlState.Hover ? back : normal;
            if (bck != null)
            {
                DrawHelper.RendererBackground(g, this.ClientRectangle, bck, true);
            }
            // Each resource access builds a new bitmap, so the ones built here are released; a
            // bitmap the caller set is left alone.
            if (mouseBack == null && back != null)
            {
                back.Dispose();
            }
            if (normlBack == null && normal != null)
            {
                normal.Dispose();
            }

            Rectangle rect = IconRect;
            // A pressed icon is drawn one pixel right and down, which gives visual click feedback.
            if (iconMouseState == ControlState.Pressed)
            {
                ++rect.X;
                ++rect.Y;
            }
            if (icon != null)
            {
                // The full source image is scaled into the 20×20 square, whatever its size.
                e.Graphics.DrawImage(icon, rect, 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel);
            }
        }
        #endregion

        #region 覆盖鼠标事件，切换手形光标

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var rect = IconRect;
            // The hand cursor appears only when the icon is present, acts as a button, and is
            // under the pointer. Everywhere else the cursor falls back to IBeam.
            if (icon != null && iconIsButton && rect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.IBeam;
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var rect = IconRect;
            // The pressed look needs a left-button press inside the icon. Other buttons, or
            // presses outside the icon, leave IconMouseState unchanged.
            if (icon != null && e.Button == MouseButtons.Left && rect.Contains(e.Location))
            {
                if (iconIsButton)
                {
                    IconMouseState = ControlState.Pressed;
                }
            }
        }

        /// <summary>
        /// 鼠标松开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (icon != null && iconIsButton)
            {
                // The state returns to Hover wherever the release happens. A press on the icon
                // that is dragged off and released elsewhere clears the pressed look but raises no
                // click.
                IconMouseState = ControlState.Hover;
                var rect = IconRect;
                if (e.Button == MouseButtons.Left && rect.Contains(e.Location))
                {
                    OnIconClick();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The inner text box is a child
            // control, so the base Dispose releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.skinTxt = new SkinWaterTextBox();
            this.SuspendLayout();
            // 
            // SkinTxt
            // 
            this.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.SkinTxt.Name = "SkinTxt";
            this.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.SkinTxt.TabIndex = 0;
            this.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.SkinTxt.WaterText = "";
            // 
            // SkinTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.SkinTxt);
            this.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(28, 28);
            this.Name = "SkinTextBox";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(185, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
