/*
 * A window titled 截图 that shows the given bitmap as its background, with its client area sized to
 * the bitmap and centred on the screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 显示截图结果的窗口。
    /// </summary>
    public class FrmOut : Form
    {
        public FrmOut(Bitmap bmp)
        {
            Text = "截图";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = bmp.Size;
            BackgroundImage = bmp;
        }
    }
}
