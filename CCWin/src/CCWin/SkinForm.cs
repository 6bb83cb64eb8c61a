using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.Win32;

namespace CCWin
{
    /// <summary>
    /// SkinMain 的绘图层：一个无边框窗体，以 SkinBack 的图像（BackgroundImage）为外形和内容，
    /// 位置和大小跟着 SkinMain。SkinMain 归它所有，所以总在它上面，关闭 SkinMain 时也关闭这一层。
    /// </summary>
    public class SkinForm : Form
    {
        private readonly SkinMain main;

        public SkinForm(SkinMain main)
        {
            this.main = main;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = main.SkinShowInTaskbar;
            Text = main.Text;
            Icon = main.Icon;
            TopMost = main.TopMost;
            Bounds = main.Bounds;
            BackgroundImageLayout = ImageLayout.None;
            BackgroundImage = main.TrankBack();
            // SkinMain 的底色透明，图像从这一层透出来。
            main.TransparencyKey = main.BackColor;
            main.Owner = this;
            main.LocationChanged += new EventHandler(Main_LocationChanged);
        }

        private void Main_LocationChanged(object sender, EventArgs e)
        {
            Location = main.Location;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // 系统拖动的是这一层（SkinMain.OnMouseDown），SkinMain 跟过来。
            main.Location = Location;
            base.OnLocationChanged(e);
        }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            // 图像全透明的部分不属于这一层。
            SkinTools.CreateControlRegion(this, (Bitmap)BackgroundImage, 1);
            base.OnBackgroundImageChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 透明色处的点击落到这一层，同 SkinMain 一样交给系统拖动。
            if (e.Button == MouseButtons.Left && main.SkinMobile)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, 274, 61457, 0);
            }
            base.OnMouseDown(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // 所有关系不一定决定叠放次序（没有窗口管理器时），显示完后把 SkinMain 提到上面。
            BeginInvoke(new MethodInvoker(main.BringToFront));
        }
    }
}
