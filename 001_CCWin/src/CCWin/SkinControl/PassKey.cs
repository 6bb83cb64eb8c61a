using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Key盘
    /// </summary>
    public partial class PassKey : Form
    {
        private TextBox txtKey;
        private int mX;
        private int mY;
        private IContainer components;
        private SkinButton skinButton1;
        private SkinButton btnCaps;
        private SkinButton skinButton2;
        private SkinButton btnShift;
        private SkinButton skinButton3;
        private ToolTip toolTip;
        private SkinButton skinButton4;
        private SkinButton skinButton5;
        private SkinButton skinButton6;
        private SkinButton skinButton7;
        private SkinButton skinButton8;
        private SkinButton skinButton9;
        private SkinButton skinButton10;
        private SkinButton skinButton11;
        private SkinButton skinButton12;
        private SkinButton skinButton13;
        private SkinButton skinButton14;
        private SkinButton skinButton15;
        private SkinButton skinButton16;
        private SkinButton skinButton17;
        private SkinButton skinButton18;
        private SkinButton skinButton19;
        private SkinButton skinButton20;
        private SkinButton skinButton21;
        private SkinButton skinButton22;
        private SkinButton skinButton23;
        private SkinButton skinButton24;
        private SkinButton skinButton25;
        private SkinButton skinButton26;
        private SkinButton skinButton27;
        private SkinButton skinButton28;
        private SkinButton skinButton29;
        private SkinButton skinButton30;
        private SkinButton skinButton31;
        private SkinButton skinButton32;
        private SkinButton skinButton33;
        private SkinButton skinButton34;
        private SkinButton skinButton35;
        private SkinButton skinButton36;
        private SkinButton skinButton37;
        private SkinButton skinButton38;
        private SkinButton skinButton39;
        private SkinButton skinButton40;
        private SkinButton skinButton41;
        private SkinButton skinButton42;
        private SkinButton skinButton43;
        private SkinButton skinButton44;
        private SkinButton skinButton45;
        private SkinButton skinButton46;
        private SkinButton skinButton47;
        private SkinButton skinButton48;
        private SkinButton skinButton49;

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="txt"></param>
        public PassKey(int x, int y, TextBox txt)
        {
            InitializeComponent();

            mX = x;
            mY = y;

            txtKey = txt;

            SetStyles();
        }

        private void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);//加载双缓冲,防止闪烁   DoubleBuffer和OptimizedDoubleBuffer都是双缓冲的意思。
            UpdateStyles();
        }

        /// <summary>
        /// 重绘边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            CGraphicsCenter.DrawFormBorder(this, 4);
            base.OnPaint(e);
        }

        #region 事件

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            txtKey.AppendText(((SkinButton)sender).Text);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtKey.Text.Length > 0)
            {
                txtKey.Text = txtKey.Text.Substring(0, txtKey.Text.Length - 1);
            }
        }
        #endregion

        #region 关闭时动画
        //关闭时的透明动画
        private void PassKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            CCWin.Win32.NativeMethods.AnimateWindow(Handle, 0, AW.SW_HIDE | AW.AW_BLEND);
        }

        private void PassKey_Load(object sender, EventArgs e)
        {
            Location = new Point(mX, mY);
            CCWin.Win32.NativeMethods.AnimateWindow(Handle, 0, AW.AW_SLIDE | AW.AW_BLEND);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btncaps_Click(object sender, EventArgs e)
        {
            upper = !upper;
            caps = !caps;

            foreach (SkinButton sbtn in this.Controls)
            {
                if (sbtn.Tag.ToString() == ResourceStrings.ResourceStrings.GetString(27152))
                {
                    if (upper)
                        sbtn.Text = sbtn.Text.ToUpper();
                    else
                        sbtn.Text = sbtn.Text.ToLower();
                }
            }

            switch (caps)
            {
                case true:
                    lw_caps = btnCaps.NormlBack;
                    capsMouseBack = btnCaps.MouseBack;
                    btnCaps.NormlBack = btnCaps.DownBack;
                    btnCaps.MouseBack = btnCaps.DownBack;
                    break;
                case false:
                    btnCaps.NormlBack = lw_caps;
                    btnCaps.MouseBack = capsMouseBack;
                    break;
            }
        }
 
        bool upper = false;
        bool caps = false;
        bool SHIFT = false;
        Image lw_caps = null;
        Image capsMouseBack = null;
        Image lw_sh = null;
        Image shiftMouseBack = null;
        private void btnShift_Click(object sender, EventArgs e)
        {
            upper = !upper;
            SHIFT = !SHIFT;

            foreach (SkinButton sbtn in this.Controls)
            {
                if (sbtn.Tag.ToString() == ResourceStrings.ResourceStrings.GetString(27158))
                {
                    if (upper)
                        sbtn.Text = sbtn.Text.ToUpper();
                    else
                        sbtn.Text = sbtn.Text.ToLower();
                }
            }

            foreach (SkinButton sbtn in this.Controls)
            {
                if (sbtn.Tag.ToString().Substring(0, 1) == ResourceStrings.ResourceStrings.GetString(27164))
                {
                    if (SHIFT)
                        sbtn.Text = sbtn.Tag.ToString().Substring(1, 1);
                    else
                        sbtn.Text = sbtn.Tag.ToString().Substring(2);
                }
            }

            if (SHIFT)
            {
                lw_sh = btnShift.NormlBack;
                shiftMouseBack = btnShift.MouseBack;
                btnShift.NormlBack = btnShift.DownBack;
                btnShift.MouseBack = btnShift.DownBack;
            }
            else
            {
                btnShift.NormlBack = lw_sh;
                btnShift.MouseBack = shiftMouseBack;
            }
        }
    }
}
