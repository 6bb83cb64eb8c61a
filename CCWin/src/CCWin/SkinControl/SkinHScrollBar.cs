/*
 * Skins a horizontal scroll bar by drawing its track, arrows and thumb from seven configurable
 * colors. Painting is reached through the three explicit IScrollBarPaint methods at the end of the
 * file. Each forwards to a protected virtual method, so subclasses can replace any part of the
 * drawing. Changing a color property triggers a repaint. A MouseStateTracker is created for the
 * control each time its handle is created, except in design mode, and is released when the control
 * is disposed.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using CCWin.Imaging;
using CCWin.SkinClass;
using System;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    [ToolboxBitmap(typeof(HScrollBar))]
    public partial class SkinHScrollBar : HScrollBar, IScrollBarPaint
    {
        /// <summary>
        /// Null until the handle exists, and never created in design mode. It is replaced whenever
        /// the handle is created again.
        /// </summary>
        private MouseStateTracker _mouseStateTracker;
        /// <summary>
        /// Base is the idle fill for the arrows and thumb, and its gray form colors the track.
        /// BackHover and BackPressed take its place in those states.
        /// </summary>
        private Color _base;
        private Color _backNormal;
        private Color _backHover;
        private Color _backPressed;
        private Color _border;
        private Color _innerBorder;
        private Color _fore;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkinHScrollBar()
        {
            _base = Color.FromArgb(171, 230, 247);
            _backNormal = Color.FromArgb(235, 249, 253);
            _backHover = Color.FromArgb(121, 216, 243);
            _backPressed = Color.FromArgb(70, 202, 239);
            _border = Color.FromArgb(89, 210, 249);
            // Alpha 200 of 255 makes the inner border partly transparent over the fill beneath it.
            _innerBorder = Color.FromArgb(200, 250, 250, 250);
            _fore = Color.FromArgb(48, 135, 192);
            // InitializeStyles sets the paint styles; the colors are assigned first so they are in
            // place before it runs.
            InitializeStyles(this);
        }

        public Color Base
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._base;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Comparing first means assigning the current color again causes no repaint.
                // Invalidate only queues one, so several changes in a row are drawn together.
                if (this._base != value)
                {
                    this._base = value;
                    this.Invalidate();
                }
            }
        }

        public Color BackNormal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._backNormal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._backNormal != value)
                {
                    this._backNormal = value;
                    this.Invalidate();
                }
            }
        }

        public Color BackHover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._backHover;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._backHover != value)
                {
                    this._backHover = value;
                    this.Invalidate();
                }
            }
        }

        public Color BackPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._backPressed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._backPressed != value)
                {
                    this._backPressed = value;
                    this.Invalidate();
                }
            }
        }

        public Color Border
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._border;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._border != value)
                {
                    this._border = value;
                    this.Invalidate();
                }
            }
        }

        public Color InnerBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._innerBorder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._innerBorder != value)
                {
                    this._innerBorder = value;
                    this.Invalidate();
                }
            }
        }

        public Color Fore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._fore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._fore != value)
                {
                    this._fore = value;
                    this.Invalidate();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call runs first, so the handle exists before the tracker is attached to the
            // control.
            base.OnHandleCreated(e);
            // A handle can be created more than once for the same control. Disposing the previous
            // tracker keeps two trackers from watching one control at once.
            if (this._mouseStateTracker != null)
            {
                this._mouseStateTracker.Dispose();
            }
            if (!this.DesignMode)
            {
                this._mouseStateTracker = new MouseStateTracker(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The tracker is released only on an explicit dispose. Clearing the field makes a
            // later call skip it instead of disposing it twice.
            if (disposing && this._mouseStateTracker != null)
            {
                this._mouseStateTracker.Dispose();
                this._mouseStateTracker = null;
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPaintScrollBarTrack(PaintScrollBarTrackEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Rectangle trackRectangle = e.TrackRectangle;
            // The track ignores the enabled state and the mouse state. It always uses the gray
            // form of Base with white, so it looks the same in every case.
            Color baseColor = GetGrayColor(this.Base);
            ControlPaintEx.DrawScrollBarTrack(graphics, trackRectangle, baseColor, Color.White, e.Orientation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPaintScrollBarArrow(PaintScrollBarArrowEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Rectangle arrowRectangle = e.ArrowRectangle;
            ControlState controlState = e.ControlState;
            ArrowDirection arrowDirection = e.ArrowDirection;
            bool enabled = e.Enabled;
            Color backNormal = this.BackNormal;
            Color baseColor = this.Base;
            Color border = this.Border;
            Color innerBorder = this.InnerBorder;
            Color fore = this.Fore;
            // Set only for the pressed state and passed through to the drawing routine, which
            // decides what it changes.
            bool changeColor = false;

            // When enabled, hover and pressed swap in their own fill, and any other state keeps
            // Base. When disabled, the mouse state is ignored. The back, base, border and fore
            // colors are all converted to gray, while the inner border keeps its color.
            if (enabled)
            {
                switch (controlState)
                {
                    case ControlState.Hover:
                        baseColor = this.BackHover;
                        break;

                    case ControlState.Pressed:
                        baseColor = this.BackPressed;
                        changeColor = true;
                        break;
                }
            }
            else
            {
                backNormal = GetGrayColor(backNormal);
                baseColor = GetGrayColor(this.Base);
                border = GetGrayColor(border);
                fore = GetGrayColor(fore);
            }

            // The AntiAliasGraphics object lives in a using block, so whatever it applies to the
            // graphics is limited to this single draw call.
            using (new AntiAliasGraphics(graphics))
            {
                ControlPaintEx.DrawScrollBarArraw(graphics, arrowRectangle, baseColor, backNormal, border, innerBorder, fore, e.Orientation, arrowDirection, changeColor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPaintScrollBarThumb(PaintScrollBarThumbEventArgs e)
        {
            // A disabled scroll bar draws no thumb at all. Only the gray track and gray arrows
            // remain visible.
            if (!e.Enabled)
            {
                return;
            }

            Graphics graphics = e.Graphics;
            Rectangle thumbRectangle = e.ThumbRectangle;
            ControlState controlState = e.ControlState;
            Color backNormal = this.BackNormal;
            Color baseColor = this.Base;
            Color border = this.Border;
            Color innerBorder = this.InnerBorder;
            bool changeColor = false;

            switch (controlState)
            {
                case ControlState.Hover:
                    baseColor = this.BackHover;
                    break;

                case ControlState.Pressed:
                    baseColor = this.BackPressed;
                    changeColor = true;
                    break;

                // Any state other than hover or pressed falls back to Base, matching the starting
                // value set above.
                default:
                    baseColor = this.Base;
                    break;
            }

            using (new AntiAliasGraphics(graphics))
            {
                // Unlike the arrow, no fore color is passed, because the thumb has no glyph drawn
                // on it.
                ControlPaintEx.DrawScrollBarThumb(graphics, thumbRectangle, baseColor, backNormal, border, innerBorder, e.Orientation, changeColor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color GetGrayColor(Color color)
        {
            // The color is wrapped in an RGB value, converted by RgbToGray, and read back as a
            // Color. This gives the disabled look used by the track and the arrows.
            return ColorConverterEx.RgbToGray(new RGB(color)).Color;
        }

        /// <summary>
        /// Painting arrives through the interface. These explicit forwards keep the interface
        /// methods off the public surface while still dispatching to the overridable protected
        /// versions.
        /// </summary>
        void IScrollBarPaint.OnPaintScrollBarArrow(PaintScrollBarArrowEventArgs e)
        {
            this.OnPaintScrollBarArrow(e);
        }

        void IScrollBarPaint.OnPaintScrollBarThumb(PaintScrollBarThumbEventArgs e)
        {
            this.OnPaintScrollBarThumb(e);
        }

        void IScrollBarPaint.OnPaintScrollBarTrack(PaintScrollBarTrackEventArgs e)
        {
            this.OnPaintScrollBarTrack(e);
        }
    }
}
