/*
 * Puts a skinned message box behind a MessageBox-style call. Show packs its arguments into
 * MessageBoxArgs, mapping the standard icon enum to a system icon. It passes them to a new
 * MessageBoxForm, which is disposed once the dialog returns its result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// 消息框的参数，交给 MessageBoxForm.ShowMessageBoxDialog。
    /// </summary>
    public class MessageBoxArgs
    {
        /// <summary>所有者窗口；为 null 时用当前活动窗体。</summary>
        public IWin32Window Owner { get; set; }

        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxButtons Buttons { get; set; }

        /// <summary>显示在文本左边的图标，可以为 null。</summary>
        public Icon Icon { get; set; }

        public MessageBoxDefaultButton DefaultButton { get; set; }
    }

    /// <summary>
    /// 带皮肤的消息框，用法同 MessageBox.Show。
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Owner and DefaultButton keep their default values, so this overload always passes a
            // null owner and Button1.
            MessageBoxArgs args = new MessageBoxArgs { Text = text, Caption = caption, Buttons = buttons, Icon = GetIcon(icon) };
            using (MessageBoxForm form = new MessageBoxForm())
            {
                return form.ShowMessageBoxDialog(args);
            }
        }

        /// <summary>
        /// MessageBoxIcon has aliases that share values: Hand and Stop equal Error, Asterisk equals
        /// Information, and Exclamation equals Warning, so they hit the same cases. None falls
        /// through to null, which means no icon.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
