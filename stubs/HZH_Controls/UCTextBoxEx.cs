// Stand-in for the HZH_Controls library (not served by NuGet), written from QUAVERO's calls only:
// a bordered text box that shows a prompt while empty.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCTextBoxEx : UCControlBase
    {
        private readonly TextBox txtInput = new TextBox();

        private readonly Label lblPrompt = new Label();

        public UCTextBoxEx()
        {
            txtInput.BorderStyle = BorderStyle.None;
            lblPrompt.BackColor = txtInput.BackColor;
            lblPrompt.AutoSize = false;
            lblPrompt.TextAlign = ContentAlignment.MiddleLeft;
            lblPrompt.ForeColor = Color.Gray;
            lblPrompt.Click += delegate { txtInput.Focus(); };
            txtInput.TextChanged += delegate { ShowPrompt(); };
            txtInput.GotFocus += delegate { Invalidate(); };
            txtInput.LostFocus += delegate { Invalidate(); };
            Controls.Add(lblPrompt);
            Controls.Add(txtInput);
        }

        /// <summary>
        /// Never null: the inner TextBox turns null into "".
        /// </summary>
        public string InputText
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        public string PromptText
        {
            get { return lblPrompt.Text; }
            set
            {
                lblPrompt.Text = value;
                ShowPrompt();
            }
        }

        public Color PromptColor
        {
            get { return lblPrompt.ForeColor; }
            set { lblPrompt.ForeColor = value; }
        }

        public Font PromptFont
        {
            get { return lblPrompt.Font; }
            set { lblPrompt.Font = value; }
        }

        public char PasswordChar
        {
            get { return txtInput.PasswordChar; }
            set { txtInput.PasswordChar = value; }
        }

        public TextInputType InputType { get; set; }

        public string RegexPattern { get; set; }

        public int DecLength { get; set; }

        public decimal MaxValue { get; set; }

        public decimal MinValue { get; set; }

        public bool IsFocusColor { get; set; }

        public Color FocusBorderColor { get; set; }

        public bool IsShowClearBtn { get; set; }

        public bool IsShowSearchBtn { get; set; }

        public bool IsShowKeyboard { get; set; }

        public KeyBoardType KeyBoardType { get; set; }

        protected override Color BorderColor => IsFocusColor && txtInput.Focused ? FocusBorderColor : RectColor;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            txtInput.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int left = Padding.Left + (IsRadius ? ConerRadius / 2 : 0);
            int width = Math.Max(1, Width - left * 2);
            txtInput.SetBounds(left, (Height - txtInput.Height) / 2, width, txtInput.Height);
            lblPrompt.Bounds = txtInput.Bounds;
        }

        private void ShowPrompt()
        {
            lblPrompt.Visible = txtInput.Text.Length == 0 && !string.IsNullOrEmpty(lblPrompt.Text);
        }
    }
}
