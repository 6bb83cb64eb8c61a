/*
 * Skins a WinForms combo box by painting over the native control: it owner-draws the drop-down
 * items, repaints the text face, border and drop-down button on WM_PAINT, and overlays watermark
 * text on the edit child when the box is empty and unfocused. Geometry and button state come from
 * GetComboBoxInfo on each paint. Mouse events track only a hover/normal state for the button, and
 * the native pressed flag overrides it while rendering. For editable styles, a nested NativeWindow
 * is attached to the edit child's handle when the control handle is created and is detached when
 * that handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CCWin.SkinClass;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CCWin.Win32;
using CCWin.Win32.Struct;
using System.Runtime.InteropServices;


namespace CCWin.SkinControl
{
    [ToolboxBitmap(typeof(ComboBox))]
    public class SkinComboBox : ComboBox
    {
        #region 变量定义
        /// <summary>
        /// Shared by the outer WndProc and the nested EditWindow, which can reach this private
        /// constant because it is a nested class.
        /// </summary>
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// Stays null for DropDownList, which gets no edit subclass; it is created in
        /// OnHandleCreated and released in OnHandleDestroyed.
        /// </summary>
        private EditWindow _editWindow = null;

        /// <summary>
        /// Set only while WmPaint runs its BeginPaint/render/EndPaint sequence for the DropDown
        /// style, so a nested WM_PAINT falls through to the default handler instead of starting a
        /// second sequence.
        /// </summary>
        private bool _bPainting = false;

        private Color _mouseColor;
        private Color _mouseGradientColor;
        private Color _dropBackColor;
        private Color _itemBorderColor;
        private Color _itemHoverForeColor;
        private string _waterText;
        private Color _waterColor;
        private Color _baseColor;
        private Color _borderColor;
        private Color _arrowColor;
        /// <summary>
        /// Holds only Normal or Hover as set by the mouse handlers; the Pressed look comes from the
        /// native button state read at render time.
        /// </summary>
        private ControlState _buttonState;
        /// <summary>
        /// The edit child window reported by GetComboBoxInfo; it is read in both OnHandleCreated
        /// and OnCreateControl because it can appear at either point.
        /// </summary>
        private IntPtr _editHandle;
        #endregion

        /// <summary>
        /// The color fields are set here to the same values the DefaultValue attributes name, so
        /// the designer treats fresh instances as unchanged.
        /// </summary>
        public SkinComboBox()
        {
            _baseColor = Color.FromArgb(51, 161, 224);
            _borderColor = Color.FromArgb(51, 161, 224);
            _mouseColor = Color.FromArgb(62, 151, 216);
            _dropBackColor = Color.White;
            _itemBorderColor = Color.CornflowerBlue;
            _mouseGradientColor = Color.FromArgb(51, 137, 201);
            _itemHoverForeColor = Color.White;
            _waterText = String.Empty;
            _waterColor = Color.FromArgb(127, 127, 127);
            _arrowColor = Color.FromArgb(19, 88, 128);
            // OwnerDrawFixed is what makes the control raise OnDrawItem for each list item, which
            // the override below paints.
            DrawMode = DrawMode.OwnerDrawFixed;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        }




        #region 属性

        /// <summary>
        /// DefaultValue lets the designer skip serializing the property and offer Reset when the
        /// value equals these components.
        /// </summary>
        [Category("DropDown"), Browsable(true), Description("项被选中后的高亮度颜色"), DefaultValue(typeof(Color), "62, 151, 216")]
        public Color MouseColor
        {
            get
            {
                return this._mouseColor;
            }
            set
            {
                this._mouseColor = value;
                Invalidate();
            }
        }
        [Category("DropDown"), Browsable(true), Description("项被选中后的渐变颜色"), DefaultValue(typeof(Color), "51, 137, 201")]
        public Color MouseGradientColor
        {
            get
            {
                return this._mouseGradientColor;
            }
            set
            {
                this._mouseGradientColor = value;
                Invalidate();
            }
        }

        [Category("DropDown"), Browsable(true), Description("下拉框背景色"), DefaultValue(typeof(Color), "White")]
        public Color DropBackColor
        {
            get
            {
                return this._dropBackColor;
            }
            set
            {
                this._dropBackColor = value;
                Invalidate();
            }
        }

        [Category("DropDown"), Browsable(true), Description("项被选中时的边框颜色"), DefaultValue(typeof(Color), "CornflowerBlue")]
        public Color ItemBorderColor
        {
            get
            {
                return this._itemBorderColor;
            }
            set
            {
                this._itemBorderColor = value;
                Invalidate();
            }
        }
        [Category("DropDown"), Browsable(true), Description("项被选中时的字体颜色"), DefaultValue(typeof(Color), "White")]
        public Color ItemHoverForeColor
        {
            get
            {
                return this._itemHoverForeColor;
            }
            set
            {
                this._itemHoverForeColor = value;
                Invalidate();
            }
        }

        [Category("Skin"), Description("水印文字")]
        public string WaterText
        {
            get
            {
                return this._waterText;
            }
            set
            {
                this._waterText = value;
                Invalidate();
            }
        }
        [Category("Skin"), Description("水印的颜色"), DefaultValue(typeof(Color), "127, 127, 127")]
        public Color WaterColor
        {
            get
            {
                return this._waterColor;
            }
            set
            {
                this._waterColor = value;
                Invalidate();
            }
        }

        [Category("Base"), Description("下拉按钮背景色"), DefaultValue(typeof(Color), "51, 161, 224")]
        public Color BaseColor
        {
            get
            {
                return this._baseColor;
            }
            set
            {
                // The Base-category setters skip Invalidate when the value is unchanged, unlike
                // the DropDown and Skin setters, which always repaint.
                if (value != this._baseColor)
                {
                    this._baseColor = value;
                    Invalidate();
                }
            }
        }
        [Category("Base"), Description("边框颜色"), DefaultValue(typeof(Color), "51, 161, 224")]
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                if (value != this._borderColor)
                {
                    this._borderColor = value;
                    Invalidate();
                }
            }
        }
        [Category("Base"), Description("箭头颜色"), DefaultValue(typeof(Color), "19, 88, 128")]
        public Color ArrowColor
        {
            get
            {
                return this._arrowColor;
            }
            set
            {
                if (value != this._arrowColor)
                {
                    this._arrowColor = value;
                    Invalidate();
                }
            }
        }
        #endregion


        #region Field
        internal ControlState GetControlState()
        {
            return this._buttonState;
        }
        /// <summary>
        /// Invalidates only the button rectangle and only on a real change, so repeated mouse moves
        /// inside the same zone cause no repaint.
        /// </summary>
        internal void SetControlState(ControlState value)
        {

            if (this._buttonState != value)
            {
                this._buttonState = value;
                Invalidate(GetButtonRect());
            }
        }
        internal Rectangle GetButtonRect()
        {
            return GetButtonRectangle();
        }
        internal bool IsButtonPressed()
        {
            // IsHandleCreated is checked first because GetComboBoxInfo reads Handle, which would
            // otherwise force the window to be created.
            return IsHandleCreated && IsButtonStatePressed();
        }
        internal IntPtr GetEditHandle()
        {
            return _editHandle;
        }
        /// <summary>
        /// For DropDownList there is no edit child, so the area is computed: a 120x24 control with
        /// a 17-wide button gives (3, 3, 97, 18); for editable styles it is the edit child's actual
        /// window rectangle, and Empty before a handle or edit child exists.
        /// </summary>
        internal Rectangle GetTextBounds()
        {
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                Rectangle rect = new Rectangle(3, 3, Width - GetButtonRect().Width - 6, Height - 6);
                if (RightToLeft == RightToLeft.Yes)
                {
                    rect.X += GetButtonRect().Right;
                }
                return rect;
            }
            if (IsHandleCreated && GetEditHandle() != IntPtr.Zero)
            {
                RECT rc = default(RECT);
                NativeMethods.GetWindowRect(GetEditHandle(), ref rc);
                // GetWindowRect returns screen coordinates, so the rectangle is converted into
                // this control's client coordinates for use in region math.
                return RectangleToClient(rc.Rect);
            }
            return Rectangle.Empty;
        }
        #endregion

        #region 重写父类事件


        /// <summary>
        /// Index -1 is skipped because there is no item to fetch; selected items get a vertical
        /// gradient and a border, and the others are filled with DropBackColor before the text is
        /// drawn.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index != -1)
            {
                Graphics graphics = e.Graphics;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // Inset one pixel inside the item bounds, starting at x = 1, so the one-pixel
                    // border drawn on r stays inside the item's cell.
                    Rectangle r = new Rectangle(1,
                                          e.Bounds.Y + 1,
                                          e.Bounds.Width - 2,
                                          e.Bounds.Height - 2);
                    // The gradient spans the full item bounds while only r is filled, so the color
                    // stops line up with the whole row height.
                    using (LinearGradientBrush lg = new LinearGradientBrush(e.Bounds, this.MouseColor, this._mouseGradientColor, LinearGradientMode.Vertical))
                    {
                        graphics.FillRectangle(lg, r);
                    }

                    using (Pen p = new Pen(ItemBorderColor))
                    {
                        graphics.DrawRectangle(p, r);
                    }
                }
                else
                {
                    using (SolidBrush back = new SolidBrush(DropBackColor))
                    {
                        graphics.FillRectangle(back, e.Bounds);
                    }
                }

                // GetItemText honors DisplayMember and formatting; LineAlignment centers the text
                // vertically, while horizontal alignment stays at the default near edge.
                string text = GetItemText(Items[e.Index]);
                Color c = ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    ? ItemHoverForeColor : ForeColor;

                using (StringFormat sf = new StringFormat())
                using (SolidBrush textBrush = new SolidBrush(c))
                {
                    sf.LineAlignment = StringAlignment.Center;
                    graphics.DrawString(text, Font, textBrush, (RectangleF)e.Bounds, sf);
                }
            }
        }

        /// <summary>
        /// Reads the edit child handle right after the native window exists and subclasses it for
        /// every style except DropDownList, which has no editable text.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            NativeMethods.ComboBoxInfo cbi = default(NativeMethods.ComboBoxInfo);
            cbi.cbSize = Marshal.SizeOf(cbi);
            NativeMethods.GetComboBoxInfo(Handle, ref cbi);
            _editHandle = cbi.hwndEdit;

            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                _editWindow = new EditWindow(this);
            }
        }

        /// <summary>
        /// Detaching here releases the subclass before the edit window goes away; a later handle
        /// creation builds a new EditWindow through OnHandleCreated.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (_editWindow != null)
            {
                _editWindow.Dispose();
                _editWindow = null;
            }
        }
        /// <summary>
        /// Refreshes the edit handle and attaches an EditWindow that exists but holds no handle
        /// yet.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            NativeMethods.ComboBoxInfo cbi = GetComboBoxInfo();
            _editHandle = cbi.hwndEdit;
            // Under Mono the edit box gets its window after OnHandleCreated, so the hook is attached here.
            if (_editWindow != null && _editWindow.Handle == IntPtr.Zero)
            {
                _editWindow.AssignHandle(_editHandle);
            }
        }

        /// <summary>
        /// Hover is chosen purely from whether the cursor lies in the native button rectangle;
        /// leaving that rectangle while still over the control returns the state to Normal.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point pt = e.Location;

            Rectangle rc = GetButtonRect();

            if (rc.Contains(pt))
            {
                SetControlState(ControlState.Hover);
            }
            else
            {
                SetControlState(ControlState.Normal);
            }

        }
        /// <summary>
        /// On entry the state is set only when the cursor already lies over the button; otherwise
        /// it stays as it was, normally Normal after the last leave.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Point pt = PointToClient(Cursor.Position);
            Rectangle rc = GetButtonRect();

            if (rc.Contains(pt))
            {
                SetControlState(ControlState.Hover);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetControlState(ControlState.Normal);
        }


        /// <summary>
        /// Resets to Normal even if the cursor is still over the button; the next mouse move
        /// restores Hover.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetControlState(ControlState.Normal);
        }

        /// <summary>
        /// Only WM_PAINT is intercepted; every other message goes straight to the native combo box.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                WmPaint(ref m);
                return;
            }
            base.WndProc(ref m);
        }
        #endregion


        #region paint
        /// <summary>
        /// Picks a paint path by style: Simple is left entirely to the native painter, DropDown
        /// paints inside BeginPaint/EndPaint, and DropDownList lets the native control paint first
        /// and then draws the skin on top.
        /// </summary>
        private void WmPaint(ref Message m)
        {
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                base.WndProc(ref m);
                return;
            }

            if (DropDownStyle == ComboBoxStyle.DropDown)
            {
                // If a WM_PAINT arrives while a DropDown paint is already in progress, it is
                // passed to the default handler rather than rendering again.
                if (!_bPainting)
                {
                    PAINTSTRUCT ps = default(PAINTSTRUCT);
                    _bPainting = true;
                    // BeginPaint validates the update region; without the matching EndPaint the
                    // window would keep receiving WM_PAINT. When it hands out no device context (no
                    // Windows API, as under Mono), the default handler paints and validates instead.
                    if (NativeMethods.BeginPaint(m.HWnd, ref ps) == IntPtr.Zero)
                    {
                        base.WndProc(ref m);
                    }
                    RenderComboBox(ref m);
                    NativeMethods.EndPaint(m.HWnd, ref ps);
                    _bPainting = false;
                    m.Result = Result.TRUE;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                // The native face is painted first, so the skin drawn afterwards covers the native
                // border and button while the excluded text area keeps the native item text.
                base.WndProc(ref m);
                RenderComboBox(ref m);
            }
        }

        /// <summary>
        /// Draws background, then button, then border, so the border ends up on top of both; the
        /// Graphics from the window handle covers the whole control surface.
        /// </summary>
        private void RenderComboBox(ref Message m)
        {
            Rectangle clientRectangle = new Rectangle(Point.Empty, Size);
            Rectangle buttonRectangle = GetButtonRect();
            // The native pressed flag takes priority over the tracked hover state, so the button
            // looks pressed while the list is held open by the mouse.
            ControlState state = IsButtonPressed() ? ControlState.Pressed : GetControlState();

            Graphics g = Graphics.FromHwnd(m.HWnd);
            try
            {
                RenderComboBoxBackground(g, clientRectangle, buttonRectangle);
                RenderButton(g, GetButtonRect(), state);
                RenderBorder(g, clientRectangle);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel frame in BorderColor, or in a system color when disabled.
        /// </summary>
        private void RenderBorder(Graphics g, Rectangle rect)
        {
            Color color = Enabled ? _borderColor : SystemColors.ControlDarkDark;
            Pen pen = new Pen(color);
            try
            {
                // DrawRectangle covers Width + 1 by Height + 1 pixels, so shrinking by one keeps
                // the right and bottom edges inside the control.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(pen, rect);
            }
            finally
            {
                if (pen != null)
                {
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills only the strip between the border and the content: the region is the client area
        /// inset by one pixel, minus the inset button and minus the text bounds, so neither the
        /// button nor the text gets painted over.
        /// </summary>
        private void RenderComboBoxBackground(Graphics g, Rectangle rect, Rectangle buttonRect)
        {
            Color backColor = Enabled ? BackColor : SystemColors.Control;
            SolidBrush brush = new SolidBrush(backColor);
            try
            {
                buttonRect.Inflate(-1, -1);
                rect.Inflate(-1, -1);
                Region region = new Region(rect);
                try
                {
                    // An empty text rectangle, when there is no edit handle yet, excludes nothing
                    // and the whole inner area is filled.
                    region.Exclude(buttonRect);
                    region.Exclude(GetTextBounds());
                    g.FillRegion(brush, region);
                }
                finally
                {
                    if (region != null)
                    {
                        region.Dispose();
                    }
                }
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
        }

        /// <summary>
        /// Chooses button colors from Enabled and the state, then insets the rectangle by one pixel
        /// so the outer border drawn later is not covered.
        /// </summary>
        private void RenderButton(Graphics g, Rectangle buttonRect, ControlState state)
        {
            Color baseColor;
            Color borderColor;
            Color innerBorderColor = Color.FromArgb(160, 250, 250, 250);
            Color arrowColor;

            Rectangle rect = buttonRect;

            if (Enabled)
            {
                borderColor = this._borderColor;
                arrowColor = this._arrowColor;
                // Pressed and Hover pass channel offsets to AdjustColorArgb, the pressed offsets
                // being larger in magnitude than the hover ones; Normal uses BaseColor unchanged.
                switch (state)
                {
                    case ControlState.Pressed:
                        baseColor = AdjustColor(this._baseColor, 0, -65, -47, -25);
                        break;
                    case ControlState.Hover:
                        baseColor = AdjustColor(this._baseColor, 0, -33, -22, -13);
                        break;
                    default:
                        baseColor = this._baseColor;
                        break;
                }
            }
            else
            {
                borderColor = SystemColors.ControlDarkDark;
                arrowColor = SystemColors.ControlDarkDark;
                baseColor = SystemColors.ControlDark;
            }

            rect.Inflate(-1, -1);

            this.DrawButton(g, rect, baseColor, borderColor, innerBorderColor, arrowColor, RoundStyle.None, true, false, ArrowDirection.Down, LinearGradientMode.Vertical);
        }
        /// <summary>
        /// Paints the gradient panel first, with no corner rounding and a 0.45 base position, and
        /// then fills the arrow on top of it.
        /// </summary>
        internal void DrawButton(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, Color arrowColor, RoundStyle style, bool drawBorder, bool drawGlass, ArrowDirection direction, LinearGradientMode mode)
        {


            SolidBrush sBrush = new SolidBrush(arrowColor);
            DrawRoundGradient(g, rect, baseColor, borderColor, innerBorderColor, style, 0, 0.45f, drawBorder, drawGlass, mode);
            try
            {
                DrawArrow(g, rect, direction, sBrush);
            }
            finally
            {
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
            }
        }
        /// <summary>
        /// Builds a small triangle around the rectangle's center; for Down, a rectangle at (100, 0)
        /// sized 20x20 has center (110, 10) and gives points (108, 9), (113, 9) and (110, 12).
        /// </summary>
        internal void DrawArrow(Graphics g, Rectangle rect, ArrowDirection direction, Brush brush)
        {
            Point p = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            Point[] pointsArrow = null;
            switch (direction)
            {
                case ArrowDirection.Up:
                    pointsArrow = new Point[3];
                    pointsArrow[0] = new Point(p.X - 3, p.Y + 2);
                    pointsArrow[1] = new Point(p.X + 3, p.Y + 2);
                    pointsArrow[2] = new Point(p.X, p.Y - 2);
                    break;
                case ArrowDirection.Left:
                    pointsArrow = new Point[3];
                    pointsArrow[0] = new Point(p.X + 2, p.Y - 3);
                    pointsArrow[1] = new Point(p.X + 2, p.Y + 3);
                    pointsArrow[2] = new Point(p.X - 1, p.Y);
                    break;
                case ArrowDirection.Right:
                    pointsArrow = new Point[3];
                    pointsArrow[0] = new Point(p.X - 2, p.Y - 3);
                    pointsArrow[1] = new Point(p.X - 2, p.Y + 3);
                    pointsArrow[2] = new Point(p.X + 1, p.Y);
                    break;
                default:
                    pointsArrow = new Point[3];
                    pointsArrow[0] = new Point(p.X - 2, p.Y - 1);
                    pointsArrow[1] = new Point(p.X + 3, p.Y - 1);
                    pointsArrow[2] = new Point(p.X, p.Y + 2);
                    break;
            }

            g.FillPolygon(brush, pointsArrow);
        }
        /// <summary>
        /// cbSize must be set to the structure size before the call, as GetComboBoxInfo requires;
        /// each call queries the live window, so results reflect the current layout.
        /// </summary>
        private NativeMethods.ComboBoxInfo GetComboBoxInfo()
        {
            NativeMethods.ComboBoxInfo cbi = default(NativeMethods.ComboBoxInfo);
            cbi.cbSize = Marshal.SizeOf(cbi);
            NativeMethods.GetComboBoxInfo(Handle, ref cbi);
            return cbi;
        }

        /// <summary>
        /// Reads the native button state rather than _buttonState, so it reports pressed even when
        /// no mouse event has updated the tracked state.
        /// </summary>
        private bool IsButtonStatePressed()
        {
            NativeMethods.ComboBoxInfo cbi = GetComboBoxInfo();
            return cbi.stateButton == NativeMethods.ComboBoxButtonState.STATE_SYSTEM_PRESSED;
        }

        /// <summary>
        /// The button rectangle comes from the native control, so it follows any style, size or
        /// right-to-left layout.
        /// </summary>
        private Rectangle GetButtonRectangle()
        {
            NativeMethods.ComboBoxInfo cbi = GetComboBoxInfo();
            return cbi.rcButton.Rect;
        }

        /// <summary>
        /// Thin static forwarder to SkinPainter so RenderButton can adjust colors without
        /// referencing SkinRendering directly.
        /// </summary>
        internal static Color AdjustColor(Color color, int a, int r, int g, int b)
        {
            return SkinRendering.SkinPainter.AdjustColorArgb(color, a, r, g, b);
        }

        /// <summary>
        /// Forwards every argument unchanged to SkinPainter.PaintGradientPanel; g is typed object
        /// here and passed through as is.
        /// </summary>
        internal static void DrawRoundGradient(object g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {

            SkinRendering.SkinPainter.PaintGradientPanel(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth, basePosition, drawBorder, drawGlass, mode);
        }
        #endregion


        #region EditWindow
        /// <summary>
        /// Subclasses the combo box's edit child so the watermark can be drawn after the edit
        /// control paints itself.
        /// </summary>
        private class EditWindow : NativeWindow, IDisposable
        {

            private SkinComboBox _owner;

            [DllImport("user32.DLL", EntryPoint = "GetDC")]
            private static extern IntPtr GetDC(IntPtr hWnd);

            [DllImport("user32.DLL", EntryPoint = "ReleaseDC")]
            private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);


            /// <summary>
            /// Attaches immediately to whatever edit handle the owner holds; if that is still zero,
            /// OnCreateControl attaches it later.
            /// </summary>
            public EditWindow(SkinComboBox owner)
            {
                _owner = owner;
                AssignHandle(_owner.GetEditHandle());
            }


            /// <summary>
            /// The edit control paints first through base.WndProc, then a fresh device context from
            /// GetDC is used to draw the watermark over the painted text area.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_PAINT)
                {
                    IntPtr hWnd = m.HWnd;
                    base.WndProc(ref m);
                    IntPtr windowDC = GetDC(hWnd);
                    if (windowDC != IntPtr.Zero)
                    {
                        try
                        {
                            Graphics g = Graphics.FromHdc(windowDC);
                            try
                            {
                                // The watermark appears only when the combo text is empty, the
                                // control is not focused and WaterText is non-empty, so typing or
                                // focusing hides it on the next paint.
                                if (_owner.Text.Length == 0
                                    && !_owner.Focused
                                    && !string.IsNullOrEmpty(_owner.WaterText))
                                {
                                    TextFormatFlags flags =
                                    TextFormatFlags.VerticalCenter |
                                     TextFormatFlags.EndEllipsis;
                                    if (_owner.RightToLeft == RightToLeft.Yes)
                                    {
                                        flags |= (TextFormatFlags.RightToLeft | TextFormatFlags.Right);
                                    }
                                    // The watermark always uses this fixed font rather than the
                                    // control's Font, and the font is created and disposed on
                                    // every paint.
                                    using (Font font = new Font("Tahoma", 8.5f))
                                    {
                                        // The rectangle starts at (0, 0) because GetDC gives
                                        // coordinates relative to the edit window itself; only the
                                        // size is taken from GetTextBounds.
                                        TextRenderer.DrawText
                                            (
                                            g,
                                            _owner.WaterText,
                                            font,
                                            new Rectangle(0, 0, _owner.GetTextBounds().Width, _owner.GetTextBounds().Height),
                                            _owner.WaterColor,
                                            flags
                                            );
                                    }
                                }
                            }
                            finally
                            {
                                if (g != null)
                                {
                                    g.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            // Every device context from GetDC is released here even if drawing
                            // throws, since the Graphics wrapper does not release it.
                            ReleaseDC(hWnd, windowDC);
                        }
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }


            /// <summary>
            /// ReleaseHandle detaches the subclass from the edit window; clearing the owner drops
            /// the back reference to the combo box.
            /// </summary>
            public void Dispose()
            {
                ReleaseHandle();
                _owner = null;
            }
        }
        #endregion
    }
}
