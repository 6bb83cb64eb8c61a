// Stand-in for the HZH_Controls library (not served by NuGet), written from QUAVERO's calls only:
// a UCBtnExt that also draws an image.
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCBtnImg : UCBtnExt
    {
        public Image Image { get; set; }

        public object ImageFontIcons { get; set; }

        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null)
            {
                using (StringFormat format = Format(ImageAlign))
                {
                    // Near, Center and Far are 0, 1 and 2: none, half or all of the free space before the image.
                    int x = (int)format.Alignment * (Width - Image.Width) / 2;
                    int y = (int)format.LineAlignment * (Height - Image.Height) / 2;
                    e.Graphics.DrawImage(Image, x, y, Image.Width, Image.Height);
                }
            }
        }
    }
}
