using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 接收截图结果的富文本框（FrmCapture 完成时把截图粘贴进来）。
    /// </summary>
    public class RtfRichTextBox : RichTextBox
    {
    }
}
