/*
 * Holds the state of one custom caption button: its size, position, owner, three state images and
 * a Click event. The owning form raises that event through OnClick. The button draws nothing
 * itself.
 */
using System;
using System.Drawing;
using CCWin.SkinClass;

namespace CCWin
{
    /// <summary>
    /// 窗体标题栏上的自定义系统按钮。TalteNiaMain 把它排在关闭、最大化、最小化按钮的左边，
    /// 按状态画 NormlBack、MouseBack、DownBack，单击时引发 Click。
    /// </summary>
    public class CmSysButton
    {
        /// <summary>
        /// 按钮所属的窗体。
        /// </summary>
        public TalteNiaMain OwnerForm { get; set; }

        /// <summary>
        /// 按钮大小。
        /// </summary>
        public Size Size { get; set; } = new Size(28, 20);

        /// <summary>
        /// 按钮在窗体上的位置，由所属窗体排列标题栏时设置。
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// Rebuilt from Location and Size on every read; for example, Location (300, 4) with the
        /// default 28×20 size gives a rectangle ending at (328, 24).
        /// </summary>
        public Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        /// <summary>
        /// 按钮的鼠标状态。
        /// </summary>
        public ControlState BoxState { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        /// <summary>
        /// 单击按钮时发生。
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// Internal, so only this assembly and CCWin.Tests can raise Click; with no subscribers it
        /// does nothing.
        /// </summary>
        internal void OnClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
