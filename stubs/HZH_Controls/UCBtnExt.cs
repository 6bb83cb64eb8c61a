// Stand-in for the HZH_Controls library (not served by NuGet), written from QUAVERO's calls only:
// a rounded button that draws its text and raises BtnClick when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCBtnExt : UCControlBase
    {
        private bool hover;

        /// <summary>
        /// Where BtnText is drawn; UCBtnImg lets its caller set it.
        /// </summary>
        protected ContentAlignment textAlign = ContentAlignment.MiddleCenter;

        public event EventHandler BtnClick;

        public string BtnText { get; set; } = "";

        public Font BtnFont { get; set; } = new Font("微软雅黑", 12F);

        public Color BtnForeColor { get; set; } = Color.White;

        public Color BtnBackColor { get; set; }

        public bool EnabledMouseEffect { get; set; }

        public bool IsShowTips { get; set; }

        public string TipsText { get; set; }

        public Color TipsColor { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            BtnClick?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (hover && EnabledMouseEffect)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = Outline())
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(40, Color.White)))
                {
                    e.Graphics.FillPath(brush, path);
                }
            }
            using (SolidBrush brush = new SolidBrush(BtnForeColor))
            using (StringFormat format = Format(textAlign))
            {
                e.Graphics.DrawString(BtnText, BtnFont, brush, ClientRectangle, format);
            }
        }

        /// <summary>
        /// Near, Center and Far in each direction, from a ContentAlignment.
        /// </summary>
        protected static StringFormat Format(ContentAlignment align)
        {
            int a = (int)align;
            StringFormat format = new StringFormat();
            format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            format.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            return format;
        }
    }
}
