using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 窗体绘图的帮助方法。
    /// </summary>
    public static class CGraphicsCenter
    {
        /// <summary>
        /// 把窗体的边框裁成半径为 radius 的圆角。
        /// </summary>
        public static void DrawFormBorder(Form form, int radius)
        {
            SkinTools.CreateRegion(form, radius);
        }
    }
}
