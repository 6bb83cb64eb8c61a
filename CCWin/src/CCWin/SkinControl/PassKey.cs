/*
 * Shows a borderless, topmost on-screen keyboard that types into a TextBox given by the caller.
 * InitializeComponent builds the close and function keys, then 20 symbol keys and 26 letter keys,
 * all through InitializeKey. Every character key appends its current Text to txtKey, so Caps and
 * Shift only have to rewrite key captions, choosing keys by their Tag. The shared upper flag is
 * flipped by both Caps and Shift. The form places itself at the given point on Load, animates when
 * it opens and closes, and closes when it loses activation.
 */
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
        /// <summary>
        /// Every typed character and every deletion goes to this box.
        /// </summary>
        private TextBox txtKey;
        /// <summary>
        /// mX and mY are stored by the constructor and read only in PassKey_Load.
        /// </summary>
        private int mX;
        private int mY;
        private IContainer components;
        private SkinButton btnClose;
        private SkinButton btnCaps;
        private SkinButton btnDel;
        private SkinButton btnShift;
        private SkinButton btnEnter;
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
            // Builds the controls first, so the keys exist before the fields below are set.
            InitializeComponent();

            mX = x;
            mY = y;

            txtKey = txt;

            SetStyles();
        }

        private void SetStyles()
        {
            // These flags have no effect until UpdateStyles is called on the next line.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);//加载双缓冲,防止闪烁   DoubleBuffer和OptimizedDoubleBuffer都是双缓冲的意思。
            UpdateStyles();
        }

        /// <summary>
        /// 重绘边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the border before base.OnPaint, so Paint handlers draw on top of it.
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
            // Appends the key's caption as shown at click time, so the current Caps and Shift
            // state is already applied. For example, a shifted "7" key appends "&".
            txtKey.AppendText(((SkinButton)sender).Text);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // An empty box is left unchanged. Otherwise "abc" becomes "ab".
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
            // Runs during FormClosing, so the fade out finishes before the window closes.
            CCWin.Win32.NativeMethods.AnimateWindow(Handle, 0, AW.AW_HIDE | AW.AW_BLEND);
        }

        private void PassKey_Load(object sender, EventArgs e)
        {
            // The position is set on Load, just before the window is shown, rather than in the
            // constructor.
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
            // upper is shared with Shift, so pressing Caps and then Shift returns the letter keys
            // to lower case.
            upper = !upper;
            caps = !caps;

            // The cast assumes every child is a SkinButton, which is true of every control
            // InitializeComponent adds. Matching by Tag picks out the 26 letter keys.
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
                    // The current images are saved before DownBack replaces them, and the false
                    // branch restores them. The key stays drawn as pressed while Caps is on.
                    capsNormlBack = btnCaps.NormlBack;
                    capsMouseBack = btnCaps.MouseBack;
                    btnCaps.NormlBack = btnCaps.DownBack;
                    btnCaps.MouseBack = btnCaps.DownBack;
                    break;
                case false:
                    btnCaps.NormlBack = capsNormlBack;
                    btnCaps.MouseBack = capsMouseBack;
                    break;
            }
        }
 
        bool upper = false;
        bool caps = false;
        bool shift = false;
        Image capsNormlBack = null;
        Image capsMouseBack = null;
        Image shiftNormlBack = null;
        Image shiftMouseBack = null;
        private void btnShift_Click(object sender, EventArgs e)
        {
            upper = !upper;
            shift = !shift;

            foreach (SkinButton sbtn in this.Controls)
            {
                // This tag is compared with a different resource string from the one the letter
                // keys carry.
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
                // Only a one-character marker can equal Substring(0, 1). So for a tag made of the
                // marker plus "!1", Shift shows "!" from Substring(1, 1), and releasing Shift
                // shows "1" from Substring(2).
                if (sbtn.Tag.ToString().Substring(0, 1) == ResourceStrings.ResourceStrings.GetString(27164))
                {
                    if (shift)
                        sbtn.Text = sbtn.Tag.ToString().Substring(1, 1);
                    else
                        sbtn.Text = sbtn.Tag.ToString().Substring(2);
                }
            }

            if (shift)
            {
                // Saves and restores the Shift key's images in the same way as Caps, through its
                // own pair of fields.
                shiftNormlBack = btnShift.NormlBack;
                shiftMouseBack = btnShift.MouseBack;
                btnShift.NormlBack = btnShift.DownBack;
                btnShift.MouseBack = btnShift.DownBack;
            }
            else
            {
                btnShift.NormlBack = shiftNormlBack;
                btnShift.MouseBack = shiftMouseBack;
            }
        }

        /// <summary>
        /// 键盘的布局：右上角的关闭键，右列的删除、Caps、Shift、确定，左边是数字、符号和字母键。
        /// 字母键的 Tag 是 Caps 比较的类别；数字和符号键的 Tag 是符号类别的标记加上档字符加本字符，Shift 据此换字。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetTypeFromHandle(typeof(PassKey).TypeHandle));
            this.btnClose = new SkinButton();
            this.btnCaps = new SkinButton();
            this.btnDel = new SkinButton();
            this.btnShift = new SkinButton();
            this.btnEnter = new SkinButton();
            this.toolTip = new ToolTip(this.components);
            SkinButton[] keys =
            {
                this.skinButton4 = new SkinButton(), this.skinButton5 = new SkinButton(), this.skinButton6 = new SkinButton(), this.skinButton7 = new SkinButton(),
                this.skinButton8 = new SkinButton(), this.skinButton9 = new SkinButton(), this.skinButton10 = new SkinButton(), this.skinButton11 = new SkinButton(),
                this.skinButton12 = new SkinButton(), this.skinButton13 = new SkinButton(), this.skinButton14 = new SkinButton(), this.skinButton15 = new SkinButton(),
                this.skinButton16 = new SkinButton(), this.skinButton17 = new SkinButton(), this.skinButton18 = new SkinButton(), this.skinButton19 = new SkinButton(),
                this.skinButton20 = new SkinButton(), this.skinButton21 = new SkinButton(), this.skinButton22 = new SkinButton(), this.skinButton23 = new SkinButton(),
                this.skinButton24 = new SkinButton(), this.skinButton25 = new SkinButton(), this.skinButton26 = new SkinButton(), this.skinButton27 = new SkinButton(),
                this.skinButton28 = new SkinButton(), this.skinButton29 = new SkinButton(), this.skinButton30 = new SkinButton(), this.skinButton31 = new SkinButton(),
                this.skinButton32 = new SkinButton(), this.skinButton33 = new SkinButton(), this.skinButton34 = new SkinButton(), this.skinButton35 = new SkinButton(),
                this.skinButton36 = new SkinButton(), this.skinButton37 = new SkinButton(), this.skinButton38 = new SkinButton(), this.skinButton39 = new SkinButton(),
                this.skinButton40 = new SkinButton(), this.skinButton41 = new SkinButton(), this.skinButton42 = new SkinButton(), this.skinButton43 = new SkinButton(),
                this.skinButton44 = new SkinButton(), this.skinButton45 = new SkinButton(), this.skinButton46 = new SkinButton(), this.skinButton47 = new SkinButton(),
                this.skinButton48 = new SkinButton(), this.skinButton49 = new SkinButton()
            };
            SuspendControlLayout(this);
            // 
            // btnClose：关闭
            // 
            SetControlBackColor(this.btnClose, GetTransparentColor());
            SetControlBackgroundImage(this.btnClose, GetPrimaryResource());
            SetControlBackgroundImageLayout(this.btnClose, ImageLayout.Stretch);
            SetButtonControlState(this.btnClose, CCWin.SkinClass.ControlState.Normal);
            SetDownBackImage(this.btnClose, GetSecondaryResource());
            SetButtonDrawType(this.btnClose, CCWin.SkinClass.DrawStyle.Img);
            SetControlLocation(this.btnClose, new Point(320, 3));
            SetControlMargin(this.btnClose, new Padding(0));
            SetMouseBackImage(this.btnClose, GetSecondaryResource());
            SetControlName(this.btnClose, "skinButton1");
            SetControlSize(this.btnClose, new Size(20, 20));
            SetControlTabIndex(this.btnClose, 0);
            SetControlTag(this.btnClose, "关闭");
            SetControlText(this.btnClose, "×");
            SetControlToolTip(this.toolTip, this.btnClose, "关闭");
            SetUseVisualStyleBackColor(this.btnClose, false);
            AddControlClickHandler(this.btnClose, new EventHandler(this.btnClose_Click));
            // 
            // 功能键
            // 
            InitializeKey(this.btnCaps, "btnCaps", new Rectangle(286, 54, 54, 26), 1, "大写", "Caps", "大写锁定", this.btncaps_Click);
            InitializeKey(this.btnDel, "skinButton2", new Rectangle(286, 26, 54, 26), 2, "删除", "删除", "删除最后一个字符", this.btnDel_Click);
            InitializeKey(this.btnShift, "btnShift", new Rectangle(286, 82, 54, 26), 3, "上档", "Shift", "上档键", this.btnShift_Click);
            InitializeKey(this.btnEnter, "skinButton3", new Rectangle(286, 110, 54, 54), 4, "确定", "确定", "确定", this.btnEnter_Click);
            // 
            // 数字和符号键（两行），字母键（三行）
            // 
            string[] symbols = { "!1", "@2", "#3", "$4", "%5", "^6", "&7", "*8", "(9", ")0", "_-", "+=", "{[", "}]", "|\\", ":;", "\"'", "<,", ">.", "?/" };
            for (int i = 0; i < symbols.Length; i++)
            {
                InitializeKey(keys[i], "skinButton" + (i + 4), new Rectangle(6 + i % 10 * 28, 26 + i / 10 * 28, 26, 26), i + 5,
                    ResourceStrings.ResourceStrings.GetString(27164) + symbols[i], symbols[i].Substring(1), null, this.btn_Click);
            }
            string letters = "qwertyuiopasdfghjklzxcvbnm";
            for (int i = 0; i < letters.Length; i++)
            {
                int row = i < 10 ? 0 : i < 19 ? 1 : 2;
                int column = i - (row == 0 ? 0 : row == 1 ? 10 : 19);
                InitializeKey(keys[symbols.Length + i], "skinButton" + (symbols.Length + i + 4), new Rectangle(6 + column * 28, 82 + row * 28, 26, 26), symbols.Length + i + 5,
                    ResourceStrings.ResourceStrings.GetString(27152), letters.Substring(i, 1), null, this.btn_Click);
            }
            // 
            // PassKey
            // 
            SetAutoScaleMode(this, AutoScaleMode.None);
            SetControlBackColor(this, GetWhiteColor());
            SetControlBackgroundImage(this, GetResourceObject(resources, "$this.BackgroundImage"));
            SetFormClientSize(this, new Size(346, 170));
            SetFormControlBox(this, false);
            AddControlToCollection(GetChildControls(this), this.btnClose);
            AddControlToCollection(GetChildControls(this), this.btnCaps);
            AddControlToCollection(GetChildControls(this), this.btnDel);
            AddControlToCollection(GetChildControls(this), this.btnShift);
            AddControlToCollection(GetChildControls(this), this.btnEnter);
            foreach (SkinButton key in keys)
            {
                AddControlToCollection(GetChildControls(this), key);
            }
            SetFormBorderStyle(this, FormBorderStyle.None);
            SetFormMargin(this, new Padding(0));
            SetFormMaximizeBox(this, false);
            SetFormMinimizeBox(this, false);
            AssignControlName(this, "PassKey");
            SetFormShowIcon(this, false);
            SetFormShowInTaskbar(this, false);
            SetFormTopMost(this, true);
            AddFormDeactivateHandler(this, new EventHandler(this.btnClose_Click));
            AddFormClosingHandler(this, new FormClosingEventHandler(this.PassKey_FormClosing));
            AddFormLoadHandler(this, new EventHandler(this.PassKey_Load));
            ResumeControlLayout(this, false);
        }

        /// <summary>
        /// 设置一个圆角的九宫格图像键；toolTipText 为 null 时不设提示。
        /// </summary>
        private void InitializeKey(SkinButton key, string name, Rectangle bounds, int tabIndex, string tag, string text, string toolTipText, EventHandler click)
        {
            SetControlBackColor(key, GetTransparentColor());
            SetBackRectangle(key, new Rectangle(4, 4, 4, 4));
            SetButtonControlState(key, CCWin.SkinClass.ControlState.Normal);
            // Each key gets three state images: DownBack here, MouseBack below and NormlBack
            // below.
            SetDownBackImage(key, GetTertiaryResource());
            SetButtonDrawType(key, CCWin.SkinClass.DrawStyle.Img);
            // A new Font is created for each key. With 50 calls, that is 50 Font instances.
            SetControlFont(key, new Font("微软雅黑", 9F));
            SetControlLocation(key, bounds.Location);
            SetControlMargin(key, new Padding(0));
            SetMouseBackImage(key, GetQuaternaryResource());
            SetControlName(key, name);
            SetNormalBackImage(key, GetPrimaryResource());
            SetButtonPalace(key, true);
            SetButtonRadius(key, 4);
            SetButtonRoundStyle(key, CCWin.SkinClass.RoundStyle.All);
            SetControlSize(key, bounds.Size);
            SetControlTabIndex(key, tabIndex);
            // The Caps and Shift handlers depend on the tag format described above, so changing a
            // tag changes which keys they rewrite.
            SetControlTag(key, tag);
            SetControlText(key, text);
            // Symbol and letter keys pass null here, so only the four function keys get a tooltip.
            if (toolTipText != null)
            {
                SetControlToolTip(this.toolTip, key, toolTipText);
            }
            // With mnemonics off, a caption such as "&" is drawn as is, instead of being taken as
            // an underline prefix.
            SetUseMnemonic(key, false);
            SetUseVisualStyleBackColor(key, false);
            // Every call adds a new subscription, so calling this twice on the same key would make
            // each click type twice.
            AddControlClickHandler(key, click);
        }
    }
}
