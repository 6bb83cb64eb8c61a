// TEMPORARY: replaced by issue 7's MessageBoxEx at merge
using System.Windows.Forms;

namespace CCWin
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
