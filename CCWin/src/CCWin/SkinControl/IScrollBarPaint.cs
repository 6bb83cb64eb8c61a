/*
 * Defines how a scroll bar's track, end arrows and thumb are painted, each through its own
 * callback. Every callback gets an arguments object holding the Graphics to draw on, the part's
 * rectangle and orientation, and, for arrows and thumb, the hover or press state and whether the
 * bar is enabled. The properties are set only by the constructors, so a painter cannot change what
 * it was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 绘制滚动条各部分（轨道、两端箭头、滑块）的接口。
    /// </summary>
    public interface IScrollBarPaint
    {
        void OnPaintScrollBarTrack(PaintScrollBarTrackEventArgs e);

        void OnPaintScrollBarArrow(PaintScrollBarArrowEventArgs e);

        void OnPaintScrollBarThumb(PaintScrollBarThumbEventArgs e);
    }

    /// <summary>
    /// The track rectangle is the area the thumb moves along. The Graphics belongs to the paint
    /// call and is not disposed by this object.
    /// </summary>
    public class PaintScrollBarTrackEventArgs : EventArgs
    {
        public PaintScrollBarTrackEventArgs(Graphics graphics, Rectangle trackRectangle, Orientation orientation)
        {
            Graphics = graphics;
            TrackRectangle = trackRectangle;
            Orientation = orientation;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle TrackRectangle { get; private set; }

        public Orientation Orientation { get; private set; }
    }

    /// <summary>
    /// ArrowDirection tells which end arrow to draw. Enabled lets the painter grey the arrow out
    /// independently of ControlState.
    /// </summary>
    public class PaintScrollBarArrowEventArgs : EventArgs
    {
        public PaintScrollBarArrowEventArgs(Graphics graphics, Rectangle arrowRectangle, ControlState controlState, ArrowDirection arrowDirection, Orientation orientation, bool enabled)
        {
            Graphics = graphics;
            ArrowRectangle = arrowRectangle;
            ControlState = controlState;
            ArrowDirection = arrowDirection;
            Orientation = orientation;
            Enabled = enabled;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle ArrowRectangle { get; private set; }

        public ControlState ControlState { get; private set; }

        public ArrowDirection ArrowDirection { get; private set; }

        public Orientation Orientation { get; private set; }

        public bool Enabled { get; private set; }
    }

    /// <summary>
    /// ThumbRectangle is the thumb's current position and size, worked out by whoever raises the
    /// paint.
    /// </summary>
    public class PaintScrollBarThumbEventArgs : EventArgs
    {
        public PaintScrollBarThumbEventArgs(Graphics graphics, Rectangle thumbRectangle, ControlState controlState, Orientation orientation, bool enabled)
        {
            Graphics = graphics;
            ThumbRectangle = thumbRectangle;
            ControlState = controlState;
            Orientation = orientation;
            Enabled = enabled;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle ThumbRectangle { get; private set; }

        public ControlState ControlState { get; private set; }

        public Orientation Orientation { get; private set; }

        public bool Enabled { get; private set; }
    }
}
