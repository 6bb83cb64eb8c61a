using System.Drawing;
using System.Windows.Forms;

namespace TextInputDialogs
{
    /// <summary>
    /// 编辑一段文字（如 HTML 源码）的对话框：确定返回 DialogResult.OK，取消不改动。
    /// </summary>
    internal class TextEditDialog : Form
    {
        private readonly TextBox textBox;

        public TextEditDialog()
        {
            textBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsReturn = true, AcceptsTab = true, Dock = DockStyle.Fill };
            Button okButton = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(416, 8), Size = new Size(75, 23), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button cancelButton = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(497, 8), Size = new Size(75, 23), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 39 };
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            Controls.Add(textBox);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(580, 400);
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string HTMLSource
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public string Content
        {
            get { return HTMLSource; }
            set { HTMLSource = value; }
        }

        public bool IsReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public void SetTitle(string title)
        {
            Text = title;
        }
    }
}
