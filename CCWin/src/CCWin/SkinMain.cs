/*
 * A borderless window whose outline is cut from a background picture, paired with a separate layer
 * window (SkinForm) that gets its own copy of that picture. TrankBack builds every copy: it keys
 * out SkinTrankColor and stretches the picture to the form's size, and both the region code and
 * the layer consume its result. The layer is created the first time the form becomes visible. From
 * then on, changes to the picture, the key colour or the size recut the region and refresh the
 * layer, and visibility changes are mirrored to it. At runtime the form paints no picture itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.Win32;

namespace CCWin
{
    public partial class SkinMain : Form
    {
        /// <summary>
        /// The companion layer stays null until the form first becomes visible; OnSizeChanged and
        /// OnMouseDown then use it without a null check.
        /// </summary>
        public SkinForm skin;
        private Image _skinBack;
        private Color _skinTrankColor;
        private bool _skinShowInTaskbar;
        private bool _skinMobile;
        /// <summary>
        /// Set once, on the first visible change, and never cleared. Until then, picture and colour
        /// changes only store the value and repaint.
        /// </summary>
        private bool _isShown;
        private IContainer components;

        /// <summary>
        /// Defaults are assigned before InitializeComponent. SetStyles runs after it, so its
        /// AutoScaleMode of None replaces the Font scaling the setup code sets.
        /// </summary>
        public SkinMain()
        {
            _skinTrankColor = Color.Transparent;
            _skinShowInTaskbar = true;
            _skinMobile = true;
            InitializeComponent();
            SetStyles();
            HideFromTaskbar();
        }

        private void HideFromTaskbar()
        {
            ShowInTaskbar = false;
        }

        private void SetStyles()
        {
            // Double buffering with all painting done in WM_PAINT keeps the repaints after each
            // picture or colour change from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            AutoScaleMode = AutoScaleMode.None;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            set
            {
                // Whatever is assigned, the base border style becomes None, because the outline
                // comes from the picture region rather than a frame.
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }

        [Category("Skin")]
        [Description("该窗体的背景图像")]
        public Image SkinBack
        {
            get
            {
                return _skinBack;
            }
            set
            {
                // Reassigning the same Image reference does nothing, so the region is not recut
                // and the layer gets no new copy.
                if (_skinBack == value)
                {
                    return;
                }
                _skinBack = value;
                // In the designer or before the first show, only the field changes. Clearing the
                // picture to null leaves the current region in place.
                if (value != null && _isShown && !DesignMode)
                {
                    using (Bitmap back = TrankBack())
                    {
                        SkinTools.CreateControlRegion(this, back, 255);
                    }
                }
                Invalidate();
                if (skin != null)
                {
                    // The layer's previous copy is no longer drawn anywhere.
                    Image old = skin.BackgroundImage;
                    // The layer gets its own scaled copy. The assigned Image stays with the caller
                    // and is never disposed here.
                    skin.BackgroundImage = TrankBack();
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
        }

        [Category("Skin")]
        [DefaultValue(typeof(Color), "Color.Transparent")]
        [Description("背景需要透明的颜色")]
        public Color SkinTrankColor
        {
            get
            {
                return _skinTrankColor;
            }
            set
            {
                if (_skinTrankColor != value)
                {
                    _skinTrankColor = value;
                    // Once shown, the window's outline is recut for the new key colour, as SkinBack does.
                    if (_isShown)
                    {
                        using (Bitmap back = TrankBack())
                        {
                            SkinTools.CreateControlRegion(this, back, 255);
                        }
                    }
                    Invalidate();
                    if (skin != null)
                    {
                        Image old = skin.BackgroundImage;
                        skin.BackgroundImage = TrankBack();
                        if (old != null)
                        {
                            old.Dispose();
                        }
                    }
                }
            }
        }

        [Description("绘图层是否出现在Windows任务栏中。")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Skin")]
        public bool SkinShowInTaskbar
        {
            get
            {
                return _skinShowInTaskbar;
            }
            set
            {
                if (_skinShowInTaskbar != value)
                {
                    _skinShowInTaskbar = value;
                }
            }
        }

        [Description("窗体是否可以移动")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Skin")]
        public bool SkinMobile
        {
            get
            {
                return _skinMobile;
            }
            set
            {
                if (_skinMobile != value)
                {
                    _skinMobile = value;
                }
            }
        }

        /// <summary>
        /// Returns a new Bitmap that the caller must dispose or hand over, as the layer setters do.
        /// Example: a 400x300 picture on a 284x262 form comes back as 284x262, stretched without
        /// keeping its aspect ratio. Color.Transparent means no pixels are keyed out.
        /// </summary>
        public Bitmap TrankBack()
        {
            // Without a picture there is nothing to copy; CreateControlRegion and the layer take null.
            if (SkinBack == null)
            {
                return null;
            }
            // The intermediate copy lets MakeTransparent change pixels without touching SkinBack.
            // It is disposed once the resized copy has been made.
            using (Bitmap bitmap = new Bitmap(SkinBack))
            {
                if (SkinTrankColor != Color.Transparent)
                {
                    bitmap.MakeTransparent(SkinTrankColor);
                }
                return new Bitmap(bitmap, Size);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // At runtime the picture shows through the region and the layer, so the form draws it
            // only in the designer.
            if (SkinBack != null && DesignMode)
            {
                using (Bitmap back = TrankBack())
                {
                    graphics.DrawImage(back, 0, 0);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing this form first closes its owner, then runs the usual closing handlers.
            Owner.Close();
            base.OnClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                if (skin != null)
                {
                    // After the first time, showing or hiding the form shows or hides the layer
                    // with it.
                    skin.Visible = Visible;
                }
                else
                {
                    // The first time the form becomes visible, the region is cut from the picture
                    // (if SkinBack is set) and the layer is created.
                    using (Bitmap back = TrankBack())
                    {
                        SkinTools.CreateControlRegion(this, back, 255);
                    }
                    _isShown = true;
                    skin = new SkinForm(this);
                    skin.Show();
                }
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Without a picture, a size change neither recuts the region nor resizes the layer.
            if (SkinBack != null && _isShown)
            {
                using (Bitmap back = TrankBack())
                {
                    SkinTools.CreateControlRegion(this, back, 255);
                }
                skin.Size = Size;
            }
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && SkinMobile)
            {
                // Mouse capture is released, then the message is sent synchronously to the layer's
                // window rather than to this form.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(skin.Handle, 274, 61457, 0);
                // MouseUp handlers are raised here, before the MouseDown handlers for the same
                // press.
                base.OnMouseUp(e);
            }
            base.OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The border style assigned here goes through the property above, and the AutoScaleMode
        /// set here is later overridden by SetStyles.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(284, 262);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Name = global::ResourceStrings.ResourceStrings.GetString(94);
            ShowInTaskbar = false;
            Text = global::ResourceStrings.ResourceStrings.GetString(114);
            ResumeLayout(false);
        }
    }
}
