namespace QUAVERO
{
    partial class FrmModifyKeyPass
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private HZH_Controls.Controls.UCTextBoxEx pass1;
        private HZH_Controls.Controls.UCTextBoxEx pass2;
        private HZH_Controls.Controls.UCTextBoxEx pass4;
        private HZH_Controls.Controls.UCTextBoxEx pass3;     
        private HZH_Controls.Controls.UCBtnExt BtnModify;
        public HZH_Controls.Controls.UCBtnImg btnClr1;
        public HZH_Controls.Controls.UCBtnImg btnClr3;
        public HZH_Controls.Controls.UCBtnImg btnClr4;
        public HZH_Controls.Controls.UCBtnImg btnClr2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyKeyPass));
            this.pass1 = new HZH_Controls.Controls.UCTextBoxEx();
            this.pass2 = new HZH_Controls.Controls.UCTextBoxEx();
            this.pass4 = new HZH_Controls.Controls.UCTextBoxEx();
            this.pass3 = new HZH_Controls.Controls.UCTextBoxEx();
            this.BtnModify = new HZH_Controls.Controls.UCBtnExt();
            this.btnClr1 = new HZH_Controls.Controls.UCBtnImg();
            this.btnClr3 = new HZH_Controls.Controls.UCBtnImg();
            this.btnClr4 = new HZH_Controls.Controls.UCBtnImg();
            this.btnClr2 = new HZH_Controls.Controls.UCBtnImg();
            this.SuspendLayout();
            // 
            // pass1
            // 
            this.pass1.BackColor = System.Drawing.Color.Transparent;
            this.pass1.ConerRadius = 5;
            this.pass1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pass1.DecLength = 2;
            this.pass1.FillColor = System.Drawing.Color.Empty;
            this.pass1.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.pass1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass1.InputText = "";
            this.pass1.InputType = HZH_Controls.TextInputType.Password;
            this.pass1.IsFocusColor = true;
            this.pass1.IsRadius = true;
            this.pass1.IsShowClearBtn = true;
            this.pass1.IsShowKeyboard = false;
            this.pass1.IsShowRect = true;
            this.pass1.IsShowSearchBtn = false;
            this.pass1.KeyBoardType = HZH_Controls.Controls.KeyBoardType.Null;
            this.pass1.Location = new System.Drawing.Point(34, 34);
            this.pass1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pass1.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.pass1.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.pass1.Name = "pass1";
            this.pass1.Padding = new System.Windows.Forms.Padding(5);
            this.pass1.PasswordChar = '●';
            this.pass1.PromptColor = System.Drawing.Color.Gray;
            this.pass1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass1.PromptText = "预置密码一，不修改请置空";
            this.pass1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pass1.RectWidth = 1;
            this.pass1.RegexPattern = "";
            this.pass1.Size = new System.Drawing.Size(250, 42);
            this.pass1.TabIndex = 0;
            // 
            // pass2
            // 
            this.pass2.BackColor = System.Drawing.Color.Transparent;
            this.pass2.ConerRadius = 5;
            this.pass2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pass2.DecLength = 2;
            this.pass2.FillColor = System.Drawing.Color.Empty;
            this.pass2.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.pass2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass2.InputText = "";
            this.pass2.InputType = HZH_Controls.TextInputType.Password;
            this.pass2.IsFocusColor = true;
            this.pass2.IsRadius = true;
            this.pass2.IsShowClearBtn = true;
            this.pass2.IsShowKeyboard = false;
            this.pass2.IsShowRect = true;
            this.pass2.IsShowSearchBtn = false;
            this.pass2.KeyBoardType = HZH_Controls.Controls.KeyBoardType.Null;
            this.pass2.Location = new System.Drawing.Point(353, 34);
            this.pass2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pass2.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.pass2.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.pass2.Name = "pass2";
            this.pass2.Padding = new System.Windows.Forms.Padding(5);
            this.pass2.PasswordChar = '●';
            this.pass2.PromptColor = System.Drawing.Color.Gray;
            this.pass2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass2.PromptText = "预置密码二，不修改请置空";
            this.pass2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pass2.RectWidth = 1;
            this.pass2.RegexPattern = "";
            this.pass2.Size = new System.Drawing.Size(250, 42);
            this.pass2.TabIndex = 1;
            // 
            // pass4
            // 
            this.pass4.BackColor = System.Drawing.Color.Transparent;
            this.pass4.ConerRadius = 5;
            this.pass4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pass4.DecLength = 2;
            this.pass4.FillColor = System.Drawing.Color.Empty;
            this.pass4.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.pass4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass4.InputText = "";
            this.pass4.InputType = HZH_Controls.TextInputType.Password;
            this.pass4.IsFocusColor = true;
            this.pass4.IsRadius = true;
            this.pass4.IsShowClearBtn = true;
            this.pass4.IsShowKeyboard = false;
            this.pass4.IsShowRect = true;
            this.pass4.IsShowSearchBtn = false;
            this.pass4.KeyBoardType = HZH_Controls.Controls.KeyBoardType.Null;
            this.pass4.Location = new System.Drawing.Point(353, 108);
            this.pass4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pass4.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.pass4.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.pass4.Name = "pass4";
            this.pass4.Padding = new System.Windows.Forms.Padding(5);
            this.pass4.PasswordChar = '●';
            this.pass4.PromptColor = System.Drawing.Color.Gray;
            this.pass4.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass4.PromptText = "预置密码四，不修改请置空";
            this.pass4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pass4.RectWidth = 1;
            this.pass4.RegexPattern = "";
            this.pass4.Size = new System.Drawing.Size(250, 42);
            this.pass4.TabIndex = 3;
            // 
            // pass3
            // 
            this.pass3.BackColor = System.Drawing.Color.Transparent;
            this.pass3.ConerRadius = 5;
            this.pass3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pass3.DecLength = 2;
            this.pass3.FillColor = System.Drawing.Color.Empty;
            this.pass3.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.pass3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass3.InputText = "";
            this.pass3.InputType = HZH_Controls.TextInputType.Password;
            this.pass3.IsFocusColor = true;
            this.pass3.IsRadius = true;
            this.pass3.IsShowClearBtn = true;
            this.pass3.IsShowKeyboard = false;
            this.pass3.IsShowRect = true;
            this.pass3.IsShowSearchBtn = false;
            this.pass3.KeyBoardType = HZH_Controls.Controls.KeyBoardType.Null;
            this.pass3.Location = new System.Drawing.Point(34, 108);
            this.pass3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pass3.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.pass3.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.pass3.Name = "pass3";
            this.pass3.Padding = new System.Windows.Forms.Padding(5);
            this.pass3.PasswordChar = '●';
            this.pass3.PromptColor = System.Drawing.Color.Gray;
            this.pass3.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pass3.PromptText = "预置密码三，不修改请置空";
            this.pass3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pass3.RectWidth = 1;
            this.pass3.RegexPattern = "";
            this.pass3.Size = new System.Drawing.Size(250, 42);
            this.pass3.TabIndex = 2;
            // 
            // BtnModify
            // 
            this.BtnModify.BackColor = System.Drawing.Color.White;
            this.BtnModify.BtnBackColor = System.Drawing.Color.White;
            this.BtnModify.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnModify.BtnForeColor = System.Drawing.Color.White;
            this.BtnModify.BtnText = "修改预置密码";
            this.BtnModify.ConerRadius = 10;
            this.BtnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnModify.EnabledMouseEffect = true;
            this.BtnModify.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.BtnModify.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnModify.IsRadius = true;
            this.BtnModify.IsShowRect = true;
            this.BtnModify.IsShowTips = false;
            this.BtnModify.Location = new System.Drawing.Point(165, 203);
            this.BtnModify.Margin = new System.Windows.Forms.Padding(0);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnModify.RectWidth = 1;
            this.BtnModify.Size = new System.Drawing.Size(281, 60);
            this.BtnModify.TabIndex = 4;
            this.BtnModify.TabStop = false;
            this.BtnModify.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnModify.TipsText = "";
            this.BtnModify.BtnClick += new System.EventHandler(this.BtnModify_BtnClick);
            // 
            // btnClr1
            // 
            this.btnClr1.BackColor = System.Drawing.Color.Transparent;
            this.btnClr1.BtnBackColor = System.Drawing.Color.White;
            this.btnClr1.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnClr1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr1.BtnText = "";
            this.btnClr1.ConerRadius = 10;
            this.btnClr1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClr1.EnabledMouseEffect = true;
            this.btnClr1.FillColor = System.Drawing.SystemColors.Window;
            this.btnClr1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClr1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr1.Image = ((System.Drawing.Image)(resources.GetObject("btnClr1.Image")));
            this.btnClr1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr1.ImageFontIcons = resources.GetObject("btnClr1.ImageFontIcons");
            this.btnClr1.IsRadius = true;
            this.btnClr1.IsShowRect = true;
            this.btnClr1.IsShowTips = false;
            this.btnClr1.Location = new System.Drawing.Point(290, 41);
            this.btnClr1.Margin = new System.Windows.Forms.Padding(0);
            this.btnClr1.Name = "btnClr1";
            this.btnClr1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.btnClr1.RectWidth = 1;
            this.btnClr1.Size = new System.Drawing.Size(35, 30);
            this.btnClr1.TabIndex = 5;
            this.btnClr1.TabStop = false;
            this.btnClr1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClr1.TipsText = "";
            this.btnClr1.BtnClick += new System.EventHandler(this.btnClr1_BtnClick);
            // 
            // btnClr3
            // 
            this.btnClr3.BackColor = System.Drawing.Color.White;
            this.btnClr3.BtnBackColor = System.Drawing.Color.White;
            this.btnClr3.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnClr3.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr3.BtnText = "";
            this.btnClr3.ConerRadius = 10;
            this.btnClr3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClr3.EnabledMouseEffect = true;
            this.btnClr3.FillColor = System.Drawing.SystemColors.Window;
            this.btnClr3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClr3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr3.Image = ((System.Drawing.Image)(resources.GetObject("btnClr3.Image")));
            this.btnClr3.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr3.ImageFontIcons = resources.GetObject("btnClr3.ImageFontIcons");
            this.btnClr3.IsRadius = true;
            this.btnClr3.IsShowRect = true;
            this.btnClr3.IsShowTips = false;
            this.btnClr3.Location = new System.Drawing.Point(290, 113);
            this.btnClr3.Margin = new System.Windows.Forms.Padding(0);
            this.btnClr3.Name = "btnClr3";
            this.btnClr3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.btnClr3.RectWidth = 1;
            this.btnClr3.Size = new System.Drawing.Size(35, 30);
            this.btnClr3.TabIndex = 6;
            this.btnClr3.TabStop = false;
            this.btnClr3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr3.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClr3.TipsText = "";
            this.btnClr3.BtnClick += new System.EventHandler(this.btnClr3_BtnClick);
            // 
            // btnClr4
            // 
            this.btnClr4.BackColor = System.Drawing.Color.White;
            this.btnClr4.BtnBackColor = System.Drawing.Color.White;
            this.btnClr4.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnClr4.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr4.BtnText = "";
            this.btnClr4.ConerRadius = 10;
            this.btnClr4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClr4.EnabledMouseEffect = true;
            this.btnClr4.FillColor = System.Drawing.SystemColors.Window;
            this.btnClr4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClr4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr4.Image = ((System.Drawing.Image)(resources.GetObject("btnClr4.Image")));
            this.btnClr4.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr4.ImageFontIcons = resources.GetObject("btnClr4.ImageFontIcons");
            this.btnClr4.IsRadius = true;
            this.btnClr4.IsShowRect = true;
            this.btnClr4.IsShowTips = false;
            this.btnClr4.Location = new System.Drawing.Point(610, 113);
            this.btnClr4.Margin = new System.Windows.Forms.Padding(0);
            this.btnClr4.Name = "btnClr4";
            this.btnClr4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.btnClr4.RectWidth = 1;
            this.btnClr4.Size = new System.Drawing.Size(35, 30);
            this.btnClr4.TabIndex = 8;
            this.btnClr4.TabStop = false;
            this.btnClr4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr4.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClr4.TipsText = "";
            this.btnClr4.BtnClick += new System.EventHandler(this.btnClr4_BtnClick);
            // 
            // btnClr2
            // 
            this.btnClr2.BackColor = System.Drawing.Color.White;
            this.btnClr2.BtnBackColor = System.Drawing.Color.White;
            this.btnClr2.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnClr2.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr2.BtnText = "";
            this.btnClr2.ConerRadius = 10;
            this.btnClr2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClr2.EnabledMouseEffect = true;
            this.btnClr2.FillColor = System.Drawing.SystemColors.Window;
            this.btnClr2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClr2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnClr2.Image = ((System.Drawing.Image)(resources.GetObject("btnClr2.Image")));
            this.btnClr2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr2.ImageFontIcons = resources.GetObject("btnClr2.ImageFontIcons");
            this.btnClr2.IsRadius = true;
            this.btnClr2.IsShowRect = true;
            this.btnClr2.IsShowTips = false;
            this.btnClr2.Location = new System.Drawing.Point(610, 41);
            this.btnClr2.Margin = new System.Windows.Forms.Padding(0);
            this.btnClr2.Name = "btnClr2";
            this.btnClr2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.btnClr2.RectWidth = 1;
            this.btnClr2.Size = new System.Drawing.Size(35, 30);
            this.btnClr2.TabIndex = 7;
            this.btnClr2.TabStop = false;
            this.btnClr2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClr2.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClr2.TipsText = "";
            this.btnClr2.BtnClick += new System.EventHandler(this.btnClr2_BtnClick);
            // 
            // FrmModifyKeyPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(673, 305);
            this.Controls.Add(this.btnClr4);
            this.Controls.Add(this.btnClr2);
            this.Controls.Add(this.btnClr3);
            this.Controls.Add(this.btnClr1);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.pass4);
            this.Controls.Add(this.pass3);
            this.Controls.Add(this.pass2);
            this.Controls.Add(this.pass1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyKeyPass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改预置密码";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
