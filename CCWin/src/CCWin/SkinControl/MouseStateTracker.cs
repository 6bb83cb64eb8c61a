using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 跟踪鼠标在滚动条两端箭头和滑块上的状态（正常、悬浮、按下），
    /// 并在滚动条绘制时通过 IScrollBarPaint 画出轨道、箭头和滑块。
    /// </summary>
    public class MouseStateTracker : IDisposable
    {
        private ScrollBar _owner;

        internal ControlState FirstArrowState;
        internal ControlState LastArrowState;
        internal ControlState ThumbState;

        public MouseStateTracker(Control control)
        {
            _owner = (ScrollBar)control;
            _owner.MouseMove += OnMouseMove;
            _owner.MouseDown += OnMouseDown;
            _owner.MouseUp += OnMouseUp;
            _owner.MouseLeave += OnMouseLeave;
            _owner.ValueChanged += OnValueChanged;
            _owner.Paint += OnPaint;
        }

        private Orientation Orientation
        {
            get { return _owner is HScrollBar ? Orientation.Horizontal : Orientation.Vertical; }
        }

        /// <summary>
        /// 按滚动条的大小和取值算出两端箭头、轨道和滑块的矩形。
        /// </summary>
        internal void GetRectangles(out Rectangle firstArrow, out Rectangle lastArrow, out Rectangle track, out Rectangle thumb)
        {
            bool horizontal = Orientation == Orientation.Horizontal;
            int length = horizontal ? _owner.Width : _owner.Height;
            int arrow = Math.Min(horizontal ? SystemInformation.HorizontalScrollBarArrowWidth : SystemInformation.VerticalScrollBarArrowHeight, length / 2);
            int trackLength = length - arrow * 2;
            int range = _owner.Maximum - _owner.Minimum + 1;
            int page = Math.Min(_owner.LargeChange, range);
            int thumbLength = Math.Min(trackLength, Math.Max(8, trackLength * page / Math.Max(1, range)));
            int scrollRange = range - page;
            int thumbPos = arrow + (scrollRange <= 0 ? 0 : (trackLength - thumbLength) * (_owner.Value - _owner.Minimum) / scrollRange);
            firstArrow = Part(0, arrow);
            lastArrow = Part(length - arrow, arrow);
            track = Part(arrow, trackLength);
            thumb = Part(thumbPos, thumbLength);
        }

        private Rectangle Part(int position, int length)
        {
            return Orientation == Orientation.Horizontal
                ? new Rectangle(position, 0, length, _owner.Height)
                : new Rectangle(0, position, _owner.Width, length);
        }

        /// <summary>
        /// 鼠标所在的部分取 state，其余部分恢复正常；状态有变化时重绘。
        /// </summary>
        private void SetStates(Point point, ControlState state)
        {
            Rectangle firstArrow, lastArrow, track, thumb;
            GetRectangles(out firstArrow, out lastArrow, out track, out thumb);
            ControlState first = firstArrow.Contains(point) ? state : ControlState.Normal;
            ControlState last = lastArrow.Contains(point) ? state : ControlState.Normal;
            ControlState thumbState = thumb.Contains(point) ? state : ControlState.Normal;
            if (first != FirstArrowState || last != LastArrowState || thumbState != ThumbState)
            {
                FirstArrowState = first;
                LastArrowState = last;
                ThumbState = thumbState;
                _owner.Invalidate();
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // While the thumb is dragged it stays pressed wherever the mouse goes.
            if (e.Button == MouseButtons.Left && ThumbState == ControlState.Pressed)
            {
                return;
            }
            SetStates(e.Location, e.Button == MouseButtons.Left ? ControlState.Pressed : ControlState.Hover);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetStates(e.Location, ControlState.Pressed);
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            ThumbState = ControlState.Normal;
            SetStates(e.Location, ControlState.Hover);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ThumbState != ControlState.Pressed)
            {
                SetStates(new Point(-1, -1), ControlState.Normal);
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            _owner.Invalidate();
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            IScrollBarPaint painter = _owner as IScrollBarPaint;
            if (painter == null)
            {
                return;
            }
            Rectangle firstArrow, lastArrow, track, thumb;
            GetRectangles(out firstArrow, out lastArrow, out track, out thumb);
            bool horizontal = Orientation == Orientation.Horizontal;
            painter.OnPaintScrollBarTrack(new PaintScrollBarTrackEventArgs(e.Graphics, track, Orientation));
            painter.OnPaintScrollBarArrow(new PaintScrollBarArrowEventArgs(e.Graphics, firstArrow, FirstArrowState, horizontal ? ArrowDirection.Left : ArrowDirection.Up, Orientation, _owner.Enabled));
            painter.OnPaintScrollBarArrow(new PaintScrollBarArrowEventArgs(e.Graphics, lastArrow, LastArrowState, horizontal ? ArrowDirection.Right : ArrowDirection.Down, Orientation, _owner.Enabled));
            painter.OnPaintScrollBarThumb(new PaintScrollBarThumbEventArgs(e.Graphics, thumb, ThumbState, Orientation, _owner.Enabled));
        }

        public void Dispose()
        {
            if (_owner != null)
            {
                _owner.MouseMove -= OnMouseMove;
                _owner.MouseDown -= OnMouseDown;
                _owner.MouseUp -= OnMouseUp;
                _owner.MouseLeave -= OnMouseLeave;
                _owner.ValueChanged -= OnValueChanged;
                _owner.Paint -= OnPaint;
                _owner = null;
            }
        }
    }
}
