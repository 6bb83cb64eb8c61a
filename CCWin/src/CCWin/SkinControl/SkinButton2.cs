using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 截图工具栏的按钮：一张图标，可选的文字，可以作为选中/未选中的开关。
    /// </summary>
    public class SkinButton2 : Control
    {
        private Image image;
        private bool isSelected;
        // A click toggles the selected state, and selecting it clears the other such buttons
        // beside it.
        private bool isSelectButton;
        // Once selected it stays selected when clicked again (one of a group that always has one).
        private bool isSingleSelectedButton;
        private bool isMouseOver;
        private bool isMouseDown;

        public SkinButton2()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 是否选中。
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 设置图标。
        /// </summary>
        public void SetImage(Image img)
        {
            image = img;
            Invalidate();
        }

        /// <summary>
        /// 设置是否为开关按钮。
        /// </summary>
        public void SetIsSelectButton(bool value)
        {
            isSelectButton = value;
        }

        /// <summary>
        /// 设置选中后再次单击是否保持选中。
        /// </summary>
        public void SetIsSingleSelectedButton(bool value)
        {
            isSingleSelectedButton = value;
        }

        protected override void OnClick(EventArgs e)
        {
            if (isSelectButton)
            {
                IsSelected = !isSelected || isSingleSelectedButton;
                if (isSelected && Parent != null)
                {
                    foreach (Control control in Parent.Controls)
                    {
                        SkinButton2 button = control as SkinButton2;
                        if (button != null && button != this && button.isSelectButton)
                        {
                            button.IsSelected = false;
                        }
                    }
                }
            }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            isMouseDown = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            // Pressed or selected buttons look sunk in, hovered ones get a light frame.
            if (isSelected || isMouseDown)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, 225, 245)))
                {
                    g.FillRectangle(brush, rect);
                }
                g.DrawRectangle(Pens.SteelBlue, rect);
            }
            else if (isMouseOver)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, 242, 252)))
                {
                    g.FillRectangle(brush, rect);
                }
                g.DrawRectangle(Pens.LightSteelBlue, rect);
            }
            int left = 0;
            if (image != null)
            {
                // Centred when there is no text, otherwise at the left with the text after it.
                left = string.IsNullOrEmpty(Text) ? (Width - image.Width) / 2 : 3;
                g.DrawImage(image, left, (Height - image.Height) / 2, image.Width, image.Height);
                left += image.Width;
            }
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, new Rectangle(left, 0, Width - left, Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }
    }
}
