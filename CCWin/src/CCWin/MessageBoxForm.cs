/*
 * Shows a skinned modal message box. The caller passes a MessageBoxArgs to ShowMessageBoxDialog,
 * which stores it and then runs setup steps in a fixed order before showing the dialog.
 * ShowDialogPrivate chooses an owner, creates the buttons, places the icon, measures the text from
 * the icon position, and then sizes the form and places the buttons. The steps share the fields
 * _message, _rectIcon, _rectMessage and _buttons, and each step reads what the earlier ones
 * filled. The Paint handler draws the gradient background, icon and text into the stored
 * rectangles, and a button click sets DialogResult from that button and closes the form.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using Handles;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
namespace CCWin
{
    public class MessageBoxForm : TalteNiaMain
    {
        /// <summary>
        /// Set only by ShowMessageBoxDialog. Layout, paint and key handling all read it through
        /// Message, so it must be set before the form is shown.
        /// </summary>
        private MessageBoxArgs _message;// 消息盒子
        /// <summary>
        /// Computed by CalcMessageRect and then shifted by CalcControlSizeAndLocation. The paint
        /// handler draws the text into its final position.
        /// </summary>
        private Rectangle _rectMessage;//文本
        /// <summary>
        /// Has zero size at the icon position when there is no icon, so later arithmetic on its Y
        /// and Bottom still gives usable values.
        /// </summary>
        private Rectangle _rectIcon;// 图标
        /// <summary>
        /// Filled by LayoutMessageBox. Every branch there creates at least one button, so index 0
        /// is used as the height of the button row.
        /// </summary>
        private Button[] _buttons;//按钮
        protected MessageBoxArgs Message//自定义消息盒子
        {
            get
            {
                return _message;
            }
        }
        protected Rectangle MessageRect//文本
        {
            get { return _rectMessage; }
        }
        protected Rectangle IconRect// 图标
        {
            get { return _rectIcon; }
        }
        /// <summary>
        /// The skin, fixed images and paint handler are set here, before any message exists.
        /// Everything that depends on the message happens later, in ShowDialogPrivate.
        /// </summary>
        public MessageBoxForm()
        {
            SetSkin();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        //属性设置与参数返回
        public DialogResult ShowMessageBoxDialog(MessageBoxArgs message)
        {
            // The message must be stored before ShowDialogPrivate runs, because every layout step
            // reads it. The return value is the DialogResult left by the clicked button or by
            // closing the form.
            _message = message;
            return ShowDialogPrivate();
        }
        
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A typed character with code 3 is marked handled. The caption, a blank line and the
            // text are then placed on the clipboard, and the second argument keeps that data after
            // the application exits. KeyPreview, set in SetSkin, lets the form see this key even
            // while a button has focus.
            if (e.KeyChar == 3)
            {
                e.Handled = true;
                Clipboard.SetDataObject(Message.Caption + Environment.NewLine + Environment.NewLine + Message.Text, true);
            }
            base.OnKeyPress(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // When the form becomes visible without holding focus, it is activated so that
            // keyboard input goes to the dialog.
            if (Visible && !ContainsFocus)
            {
                Activate();
            }
        }
        private void MessageBoxForm_Paint(object sender, PaintEventArgs e)
        {
            // Drawing order matters: the background is painted first so that the icon and text
            // appear on top of it.
            Graphics g = e.Graphics;
            //画背景
            DrawAlphaPart(this, g);
            //画图标
            if (Message.Icon != null)
                g.DrawIcon(Message.Icon, _rectIcon);
            //画文本
            if (!string.IsNullOrEmpty(Message.Text))
            {
                // These flags match the ones CalcMessageRect measured with, so the drawn text
                // wraps at the same points the rectangle was sized for. Text that overflows the
                // clamped height ends with an ellipsis.
                const TextFormatFlags flags = TextFormatFlags.EndEllipsis
                                              | TextFormatFlags.ExternalLeading
                                              | TextFormatFlags.HidePrefix
                                              | TextFormatFlags.WordBreak;
                TextRenderer.DrawText(g, Message.Text, this.Font, _rectMessage, this.ForeColor, flags);
            }
        }
      
        public void DrawAlphaPart(Form form, Graphics g)
        {
            // Defines a vertical white blend: fully transparent at the top, alpha 225 at 38% of
            // the height, and alpha 240 at the bottom of the upper area.
            Color[] colors = new Color[] { Color.FromArgb(0, Color.White), Color.FromArgb(225, Color.White), Color.FromArgb(240, Color.White) };
            float[] pos = new float[3] { 0f, 0.38f, 1f };
            // hr is the height of the bottom strip kept for the buttons. For example, a form 158
            // high gets a gradient over 0..123 and a separator line at y = 123.
            int hr = 35;//图片高度裁去的高度
            RectangleF rectf = new RectangleF(0, 0, (float)form.Width, (float)form.Height - hr);


            ColorBlend blend = new ColorBlend(3)
            {
                Colors = colors,
                Positions = pos
            };
            // The start and end colours passed here are replaced by InterpolationColors, so only
            // the three-stop blend decides the colours.
            LinearGradientBrush brush = new LinearGradientBrush(rectf, Color.White, Color.Black, LinearGradientMode.Vertical);
            try
            {
                brush.InterpolationColors = blend;
                g.FillRectangle(brush, rectf);
            }
            finally
            {
                if (brush != null) brush.Dispose();
            }

            Pen pen = new Pen(Color.FromArgb(255, Color.White), 0.1f);
            try
            {
                // Draws a thin white line between the gradient area and the bottom strip.
                g.DrawLine(pen, new Point(0, form.Height - hr), new Point(form.Width, form.Height - hr));
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }

            var bottomBrush = new SolidBrush(Color.FromArgb(205, Color.White));
            try
            {
                // The bottom strip starts one pixel below the separator line and uses white at
                // alpha 205.
                g.FillRectangle(bottomBrush, new Rectangle(0, form.Height - hr + 1, form.Width, form.Height - hr + 1));
            }
            finally
            {
                if (bottomBrush != null) bottomBrush.Dispose();
            }
        }



        /// <summary>
        /// Virtual so that a subclass can change how the dialog is shown. By default it calls modal
        /// ShowDialog with the chosen owner, which may be null.
        /// </summary>
        protected virtual DialogResult DoShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        private DialogResult ShowDialogPrivate()
        {
            // The caption is set before layout because CalcControlSizeAndLocation measures
            // this.Text to make the form wide enough for the title.
            Text = Message.Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            // The explicit owner is used first. If there is none, the currently active form is
            // used, but only when it belongs to the calling thread, which is what InvokeRequired
            // being false means.
            IWin32Window owner = Message.Owner;
            if (owner == null)
            {
                Form activeForm = Form.ActiveForm;
                if (activeForm != null && !activeForm.InvokeRequired)
                {
                    owner = activeForm;
                }
            }
            if (owner != null)
            {
                Control control = owner as Control;
                if (control != null)
                {
                    if (control.Visible)
                    {
                        Form form = control.FindForm();
                        // An owner form is dropped if it is hidden, minimized, or lies entirely
                        // left of or above the screen origin (Right or Bottom at or below 0). This
                        // keeps the dialog from centring on a window the user cannot see.
                        if (form != null && (!form.Visible
                                             || form.WindowState == FormWindowState.Minimized
                                             || form.Right <= 0
                                             || form.Bottom <= 0))
                        {
                            owner = null;
                        }
                    }
                    else
                    {
                        owner = null;
                    }
                }
            }
            // With an owner, the dialog centres on that owner and gets no taskbar entry. Without
            // one, it centres on the screen and gets its own taskbar button.
            if (owner != null)
            {
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                ShowInTaskbar = true;
                StartPosition = FormStartPosition.CenterScreen;
            }
            // These four calls must run in this order. CalcMessageRect reads _buttons[0].Height
            // and _rectIcon, and the sizing step needs all three results.
            LayoutMessageBox();
            CalcMessageIconRect();//计算图标
            CalcMessageRect();//计算文本 
            CalcControlSizeAndLocation();//计算控制参数
            Form ownerForm = owner as Form;
            if (ownerForm != null && ownerForm.TopMost)
            {
                TopMost = true;
            }
            return DoShowDialog(owner);
        }

        private void LayoutMessageBox()//信息布局
        {
            Button[] buttons;
            #region 按钮值设置
            // Each case creates its buttons in left-to-right display order, with captions taken
            // from SharedHandles slots cast to string. Each case also sets CancelButton, so Escape
            // returns Cancel, No or Ignore as the last button's result.
            switch (Message.Buttons)
            {
                case MessageBoxButtons.OKCancel:
                    buttons = new Button[2];
                    buttons[0] = CreateButton((string)SharedHandles.ObjectSlot4, DialogResult.OK);
                    buttons[1] = CreateButton((string)SharedHandles.ObjectSlot1, DialogResult.Cancel);
                    CancelButton = buttons[1];
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttons = new Button[3];
                    buttons[0] = CreateButton((string)SharedHandles.ObjectSlot6, DialogResult.Yes);
                    buttons[1] = CreateButton((string)SharedHandles.ObjectSlot3, DialogResult.No);
                    buttons[2] = CreateButton((string)SharedHandles.ObjectSlot1, DialogResult.Cancel);
                    CancelButton = buttons[2];
                    break;
                case MessageBoxButtons.YesNo:
                    buttons = new Button[2];
                    buttons[0] = CreateButton((string)SharedHandles.ObjectSlot6, DialogResult.Yes);
                    buttons[1] = CreateButton((string)SharedHandles.ObjectSlot3, DialogResult.No);
                    CancelButton = buttons[1];
                    break;
                case MessageBoxButtons.RetryCancel:
                    buttons = new Button[2];
                    buttons[0] = CreateButton((string)SharedHandles.ObjectSlot5, DialogResult.Retry);
                    buttons[1] = CreateButton((string)SharedHandles.ObjectSlot1, DialogResult.Cancel);
                    CancelButton = buttons[1];
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                    buttons = new Button[3];
                    buttons[0] = CreateButton((string)SharedHandles.ObjectSlot7, DialogResult.Abort);
                    buttons[1] = CreateButton((string)SharedHandles.ObjectSlot5, DialogResult.Retry);
                    buttons[2] = CreateButton((string)SharedHandles.ObjectSlot2, DialogResult.Ignore);
                    CancelButton = buttons[2];
                    break;
                default:
                    // Any other value, including MessageBoxButtons.OK, produces one OK button that
                    // is also the CancelButton, so Escape returns OK.
                    buttons = new Button[]
                    {
                        CreateButton((string)SharedHandles.ObjectSlot4, DialogResult.OK)
                    };
                    CancelButton = buttons[0];
                    break;
            }
            #endregion
            #region 按钮默认值设置
            // If Button2 or Button3 names a button beyond the number created, AcceptButton is left
            // unset.
            switch (Message.DefaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    AcceptButton = buttons[0];
                    break;
                case MessageBoxDefaultButton.Button2:
                    if (buttons.Length > 1)
                    {
                        AcceptButton = buttons[1];
                    }
                    break;
                case MessageBoxDefaultButton.Button3:
                    if (buttons.Length > 2)
                    {
                        AcceptButton = buttons[2];
                    }
                    break;
            }
            #endregion
            // Stored so that the sizing step and CalcMessageRect can read the button sizes.
            _buttons = buttons;
        }
        private SkinButton CreateButton(string text, DialogResult res)
        {
            // Each button has a fixed size of 60x26 and is added to Controls here; its position is
            // set later in CalcControlSizeAndLocation.
            var btn = new SkinButton();
            btn.UseVisualStyleBackColor = false;
            btn.ForeColorSuit = true;//不设置这个为墨绿色
            btn.InheritColor = true;//自动选择颜色
            btn.Text = text;
            btn.DialogResult = res;
            btn.Size = new Size(60, 26);
            btn.RoundStyle = RoundStyle.All;
            btn.Click += new EventHandler(this.btn_Click);
            Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 返回按钮参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)

        {
            // The result comes from the DialogResult given to the clicked button in CreateButton.
            DialogResult = (sender as Button).DialogResult;
            Close();
        }
        /// <summary>
        /// 计算文本
        /// </summary>
        private void CalcMessageRect()
        {
            // The top of the text lines up with the top of the icon. Its x position is 12 px right
            // of the icon, or 12 px inside the left padding when there is no icon.
            int y = _rectIcon.Y;
            int x = (Message.Icon != null) ? _rectIcon.Right + 12 : BorderPadding.Left + 12;
            Rectangle screen = SystemInformation.WorkingArea;
            // The width limit is the maximum size from the base class, or two thirds of the
            // working area when that is unset. For a 1920-wide area this gives 1280, before
            // padding, 12 and x are subtracted.
            Size maxSize = MaximumSizeFromMaximinClientSize();
            Size resSize = maxSize;
            if (resSize.Width <= 0)
            {
                resSize.Width = screen.Width / 3 * 2;
            }
            resSize.Width = resSize.Width - (BorderPadding.Horizontal + 12 + x);
            // Measuring with unlimited height lets word wrapping alone decide the text height; the
            // height is clamped afterwards.
            resSize.Height = int.MaxValue;
            // The width is clamped to 10 so that a large icon or a small maximum size cannot
            // produce a zero or negative width for measuring.
            if (resSize.Width < 10)
            {
                resSize.Width = 10;
            }
            TextFormatFlags flags = TextFormatFlags.EndEllipsis |
                                   TextFormatFlags.ExternalLeading |
                                   TextFormatFlags.HidePrefix |
                                   TextFormatFlags.WordBreak;
            Size size = TextRenderer.MeasureText(Message.Text, this.Font, resSize, flags);
            int maxHeight = maxSize.Height;
            if (maxHeight <= 0)
            {
                maxHeight = screen.Height;
            }
            // The available height is the maximum height, or the screen height, minus padding,
            // caption, top offset, a 12 px margin and the button height. It is clamped to at least
            // 10, and the measured text height is cut down to it.
            maxHeight -= BorderPadding.Horizontal + CaptionHeight + y + 12 + _buttons[0].Height;
            if (maxHeight < 10)
            {
                maxHeight = 10;
            }
            int height = size.Height;
            if (height > maxHeight)
            {
                height = maxHeight;
            }
            _rectMessage = new Rectangle(x, y, size.Width, height);
        }
        /// <summary>
        /// 计算图标
        /// </summary>
        private void CalcMessageIconRect()
        {
            // The icon sits 12 px inside the left padding and 12 px below the caption.
            int x = BorderPadding.Left + 12;
            int y = BorderPadding.Top + CaptionHeight + 12;
            if (Message.Icon != null)
            {
                _rectIcon = new Rectangle(x, y, Message.Icon.Width, Message.Icon.Height);
            }
            else
            {
                _rectIcon = new Rectangle(x, y, 0, 0);
            }
        }

        /// <summary>
        ///主页计算点大小
        /// </summary>
        private void CalcControlSizeAndLocation()
        {
            //变量
            int maxBtnWidth = 0;
            // maxBtnWidth is the width of the whole button row: the button widths plus a 12 px gap
            // between buttons. For example, three 60 px buttons give 60 + 12 + 60 + 12 + 60 = 204.
            foreach (SkinButton button in _buttons)
            {
                if (maxBtnWidth != 0)
                {
                    maxBtnWidth += 12;
                }
                maxBtnWidth += button.Width;
            }

            #region 自动调节大小
            // The button row starts 12 px below whichever is lower, the bottom of the text or the
            // bottom of the icon.
            int top = _rectMessage.Bottom + 12;
            if (Message.Icon != null && _rectIcon.Bottom + 12 > top)
            {
                top = _rectIcon.Bottom + 12;
            }
            Size minSize = MinimumSizeFromMiniminClientSize();
            // The width grows to the largest of several values: the minimum size (or the system
            // minimum window width), the text's right edge plus 12, the button row plus 24, and
            // the caption plus title-bar buttons, capped at two thirds of the working area.
            int width = minSize.Width;
            if (width == 0)
            {
                width = SystemInformation.MinimumWindowSize.Width;
            }
            if (width < _rectMessage.Right + 12)
            {
                width = _rectMessage.Right + 12;
            }
            if (width < maxBtnWidth + 12 + 12)
            {
                width = maxBtnWidth + 12 + 12;
            }
            Rectangle screen = SystemInformation.WorkingArea;
            int maxWidth = screen.Width / 3 * 2;
            Size captionSize = TextRenderer.MeasureText(this.Text, CaptionFont, new Size(maxWidth, CaptionHeight), TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            int captionWidth = Math.Min(maxWidth, captionSize.Width + AllButtonWidth(false));
            if (width < captionWidth)
            {
                width = captionWidth;
            }
            this.Width = width + BorderPadding.Right;
            // The height is the button row top plus the button height, the bottom padding and 3.
            // If that is below the minimum, the form is made taller and top is recomputed so the
            // buttons stay at the bottom.
            this.Height = top + _buttons[0].Height + BorderPadding.Bottom + 3;
            if (this.Height < minSize.Height)
            {
                this.Height = minSize.Height;
                top = this.Height - _buttons[0].Height - BorderPadding.Bottom - 3;
            }
            #endregion

            #region 设置按钮位置
            // Centres the button row within DisplayRectangle, offset by the left padding. Each
            // button then sits 2 px below top, with 12 px between buttons.
            int x = BorderPadding.Left + (DisplayRectangle.Width - maxBtnWidth) / 2;
            for (int i = 0; i < _buttons.Length; i++)
            {
                _buttons[i].Location = new Point(x, top + 2);
                x += _buttons[i].Width + 12;
            }
            #endregion

            #region 设置文本位置
            // Without an icon, the text is moved right by half of the spare width. For example, a
            // width of 300 and a text right edge of 200 give an offset of (300 - 212) / 2 = 44.
            // With an icon, text shorter than the icon is centred vertically against it.
            if (Message.Icon == null)
            {
                _rectMessage.Offset((width - (_rectMessage.Right + 12)) / 2, 0);//偏移
            }
            else if (_rectMessage.Height < _rectIcon.Height)
            {
                _rectMessage.Offset(0, (_rectIcon.Height - _rectMessage.Height) / 2);//偏移
            }
            #endregion
        }

        /// <summary>
        /// 皮肤设置
        /// </summary>
        private void SetSkin()
        {
            // Images are loaded from this type's resources, using keys returned by
            // ResourceStrings.GetString.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxForm));
            // The property changes below are batched. ResumeLayout(false) ends the batch without
            // forcing an immediate layout pass.
            this.SuspendLayout();//停止计算主窗口布局
            this.Back = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1526));
            this.BackColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.BackLayout = false;//外层背景图片两侧拉伸范围内是否违背拉伸展开
            this.BorderPalace = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1550));
            this.CanResize = false;//是否可以修改大小 
            this.ClientSize = new System.Drawing.Size(250, 158);
            this.CloseBoxSize = new System.Drawing.Size(39, 20);
            this.CloseDownBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1590));
            this.CloseMouseBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1632));
            this.CloseNormlBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1676));
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);//按钮偏差
            this.DropBack = false;
            this.InheritBack = true;//添加皮肤
            // KeyPreview makes OnKeyPress run for keys typed while a child button has focus.
            this.KeyPreview = true;
            this.MaxDownBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1720));
            this.MaxMouseBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1758));
            this.MaxNormlBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1798));
            this.MaxSize = new System.Drawing.Size(28, 20);
            this.MiniDownBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1838));
            this.MiniMouseBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1878));
            this.MiniNormlBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1920));
            this.MiniSize = new System.Drawing.Size(28, 20);
            this.Name = ResourceStrings.ResourceStrings.GetString(1962);
            this.RestoreDownBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(1994));
            this.RestoreMouseBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(2040));
            this.RestoreNormlBack = (System.Drawing.Image)resources.GetObject(ResourceStrings.ResourceStrings.GetString(2088));
            this.ShowBorder = false;//是否显示边框
            this.ShowDrawIcon = false;//是否显示图标
            this.TitleSuitColor = true;//标题栏文字显示随背景颜色
            this.TopMost = true;
            // The paint handler is subscribed once, from the constructor. It reads Message, so
            // painting depends on a message having been set.
            this.Paint += new PaintEventHandler(this.MessageBoxForm_Paint);//绘制文本和背景图片
            this.ResumeLayout(false);
        }
    }
}
