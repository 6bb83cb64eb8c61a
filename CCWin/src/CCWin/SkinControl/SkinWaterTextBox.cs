using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 带水印的文本框：文本为空且没有焦点时显示水印文字。
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class SkinWaterTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string _waterText = string.Empty;
        private Color _waterColor = Color.FromArgb(127, 127, 127);

        [Category("Skin"), Description("水印文字")]
        public string WaterText
        {
            get { return _waterText; }
            set
            {
                _waterText = value;
                Invalidate();
            }
        }

        [Category("Skin"), Description("水印的颜色"), DefaultValue(typeof(Color), "127, 127, 127")]
        public Color WaterColor
        {
            get { return _waterColor; }
            set
            {
                _waterColor = value;
                Invalidate();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                WmPaintWater();
            }
        }

        private void WmPaintWater()
        {
            if (Text.Length != 0 || Focused || string.IsNullOrEmpty(_waterText))
            {
                return;
            }
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            if (RightToLeft == RightToLeft.Yes)
            {
                flags |= TextFormatFlags.RightToLeft | TextFormatFlags.Right;
            }
            using (Graphics g = CreateGraphics())
            {
                TextRenderer.DrawText(g, _waterText, Font, ClientRectangle, _waterColor, BackColor, flags);
            }
        }
    }
}
