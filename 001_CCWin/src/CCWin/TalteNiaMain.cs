using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// 带皮肤的主窗体基类。
    /// </summary>
    public class TalteNiaMain : Form
    {
    }
}
