/*
 * Turns a RichTextBox into a search box that shows a grey placeholder hint while empty and draws a
 * one-pixel grey line along its bottom edge. The hint is stored in base.Text with a GrayText
 * foreground. The enter and focus handlers replace it with empty ControlText text, and the leave
 * and lost-focus handlers put it back when nothing was typed. After the base window procedure
 * handles paint and edit-colour messages, the line is drawn onto the window DC.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUAVERO
{
    /// <summary>
    /// 透明提示
    /// </summary>
    public class RichTextTransparent : RichTextBox
    {
        /// <summary>
        /// Hint detection compares base.Text against this same value, so one constant both sets and
        /// recognizes the hint.
        /// </summary>
        const string texttip = "请输入UKey名称或位置模糊查询";
        //重绘
        public const int WM_PAINT = 0xF;
        //控件颜色
        public const int WM_CTLCOLOREDIT = 0x0133;

        /// <summary>
        /// Used only to test whether msftedit.dll can be loaded before switching the window class.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "GetWindowDC")]
        public static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "ReleaseDC")]
        public static extern System.IntPtr ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams retval = base.CreateParams;
                // When the DLL loads, the control uses the RICHEDIT50W class it provides, plus the
                // transparent extended style; otherwise the base settings are kept unchanged.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    retval.ExStyle |= 0x0020;//WS_EX_TRANSPARENT
                    retval.ClassName = "RICHEDIT50W";
                }
                return retval;

            }
        }

        public override string Text { 
            get { 
                // Callers never see the grey hint, so a box showing only the hint reads as empty. The
                // colour check lets Mono's Text setter, which compares against this getter, clear it.
                if(base.Text == texttip && this.ForeColor == SystemColors.GrayText)
                { 
                    return string.Empty;
                }
                return base.Text;
            }
            set {
               base.Text = value;
            }
        
        }
        public RichTextTransparent()
        {
            this.ForeColor = SystemColors.GrayText;
            // OnCreateControl repeats these two assignments once the window handle exists.
            base.Text = texttip;
            // Together these flags route all drawing through WM_PAINT into an off-screen buffer,
            // reducing flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.ForeColor = SystemColors.GrayText;
            base.Text = RichTextTransparent.texttip;
        }
        protected override void WndProc(ref Message m)
        {
            // Base processing runs first so the bottom line is drawn after the control's own
            // painting and is not painted over.
            base.WndProc(ref m);
            IntPtr areaHandle;

            switch (m.Msg)
            {
                case WM_PAINT:
                case WM_CTLCOLOREDIT:
                    // GetWindowDC covers the whole window, so drawing coordinates start at the
                    // window's top-left corner.
                    areaHandle = GetWindowDC(this.Handle);
                    if (areaHandle.ToInt32() != 0)
                    {
                        using (Graphics g = Graphics.FromHdc(areaHandle))
                        {
                            DrowButtonLines(g);

                            g.Dispose();
                        }
                    }
                    m.Result = IntPtr.Zero;
                    ReleaseDC(m.HWnd, areaHandle);
                    break;
            }
        }

        //当光标进入
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Enter and GotFocus both fire on focus; whichever runs second finds empty text and
            // does nothing.
            if (base.Text == RichTextTransparent.texttip)
            {
                this.ForeColor = SystemColors.ControlText;
                base.Text = string.Empty;
            }
        }

        //当光标离开 
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Only a box left completely empty gets the hint back, so typed text is kept.
            if (base.Text == string.Empty)
            {
                this.ForeColor = SystemColors.GrayText;
                base.Text = RichTextTransparent.texttip;
            }
        }

        //获得焦点
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (base.Text == RichTextTransparent.texttip)
            {
                this.ForeColor = SystemColors.ControlText;
                base.Text = string.Empty;
            }
        }
        //失去焦点
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (base.Text == string.Empty)
            {
                this.ForeColor = SystemColors.GrayText;
                base.Text = RichTextTransparent.texttip;
            }
        }

        private void DrowButtonLines(Graphics g)
        {
            //画边线
            Pen p = new Pen(SystemColors.GrayText, 1);
            // For a Height of 24 the line lies on row 23, the last pixel row, and spans the full
            // width.
            g.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            p.Dispose();
        }
    }
}
