namespace QUAVERO
{
	partial class FrmLogin
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
			this.panel_init = new System.Windows.Forms.Panel();
			this.txtWeburl = new HZH_Controls.Controls.UCTextBoxEx();
			this.btnInit = new HZH_Controls.Controls.UCBtnExt();
			this.label1 = new System.Windows.Forms.Label();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.stb_password = new HZH_Controls.Controls.UCTextBoxEx();
			this.code = new HZH_Controls.Controls.UCTextBoxEx();
			this.RemeberPassword = new HZH_Controls.Controls.UCCheckBox();
			this.sbtn_login = new HZH_Controls.Controls.UCBtnExt();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.scbo_account = new HZH_Controls.Controls.UCTextBoxEx();
			this.SetUrl = new System.Windows.Forms.LinkLabel();
			this.panel_init.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_init
			// 
			this.panel_init.BackColor = System.Drawing.Color.Transparent;
			this.panel_init.Controls.Add(this.txtWeburl);
			this.panel_init.Controls.Add(this.btnInit);
			this.panel_init.Controls.Add(this.label1);
			this.panel_init.Location = new System.Drawing.Point(10, 181);
			this.panel_init.Name = "panel_init";
			this.panel_init.Size = new System.Drawing.Size(480, 580);
			this.panel_init.TabIndex = 10;
			this.panel_init.Visible = false;
			// 
			// txtWeburl
			// 
			this.txtWeburl.BackColor = System.Drawing.Color.Transparent;
			this.txtWeburl.ConerRadius = 5;
			this.txtWeburl.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtWeburl.DecLength = 2;
			this.txtWeburl.FillColor = System.Drawing.Color.Empty;
			this.txtWeburl.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
			this.txtWeburl.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtWeburl.InputText = "";
			this.txtWeburl.InputType = HZH_Controls.TextInputType.NotControl;
			this.txtWeburl.IsFocusColor = true;
			this.txtWeburl.IsRadius = true;
			this.txtWeburl.IsShowClearBtn = true;
			this.txtWeburl.IsShowKeyboard = false;
			this.txtWeburl.IsShowRect = true;
			this.txtWeburl.IsShowSearchBtn = false;
			this.txtWeburl.KeyBoardType = HZH_Controls.Controls.KeyBoardType.UCKeyBorderAll_EN;
			this.txtWeburl.Location = new System.Drawing.Point(66, 30);
			this.txtWeburl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtWeburl.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.txtWeburl.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.txtWeburl.Name = "txtWeburl";
			this.txtWeburl.Padding = new System.Windows.Forms.Padding(5);
			this.txtWeburl.PasswordChar = '\0';
			this.txtWeburl.PromptColor = System.Drawing.Color.Gray;
			this.txtWeburl.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtWeburl.PromptText = "示例：http://127.0.0.1:8080/rfsccp";
			this.txtWeburl.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.txtWeburl.RectWidth = 1;
			this.txtWeburl.RegexPattern = "";
			this.txtWeburl.Size = new System.Drawing.Size(357, 42);
			this.txtWeburl.TabIndex = 7;
			// 
			// btnInit
			// 
			this.btnInit.BackColor = System.Drawing.Color.White;
			this.btnInit.BtnBackColor = System.Drawing.Color.White;
			this.btnInit.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnInit.BtnForeColor = System.Drawing.Color.White;
			this.btnInit.BtnText = "设 置";
			this.btnInit.ConerRadius = 10;
			this.btnInit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnInit.EnabledMouseEffect = true;
			this.btnInit.FillColor = System.Drawing.Color.CornflowerBlue;
			this.btnInit.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnInit.IsRadius = true;
			this.btnInit.IsShowRect = true;
			this.btnInit.IsShowTips = false;
			this.btnInit.Location = new System.Drawing.Point(104, 178);
			this.btnInit.Margin = new System.Windows.Forms.Padding(0);
			this.btnInit.Name = "btnInit";
			this.btnInit.RectColor = System.Drawing.Color.CornflowerBlue;
			this.btnInit.RectWidth = 1;
			this.btnInit.Size = new System.Drawing.Size(270, 55);
			this.btnInit.TabIndex = 8;
			this.btnInit.TabStop = false;
			this.btnInit.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
			this.btnInit.TipsText = "tipstext";
			this.btnInit.BtnClick += new System.EventHandler(this.btnInit_BtnClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(101, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "设置服务平台URL地址";
			// 
			// picBox
			// 
			this.picBox.Location = new System.Drawing.Point(286, 375);
			this.picBox.Name = "picBox";
			this.picBox.Size = new System.Drawing.Size(70, 26);
			this.picBox.TabIndex = 17;
			this.picBox.TabStop = false;
			this.picBox.Visible = false;
			this.picBox.Click += new System.EventHandler(this.picBox_Click);
			// 
			// stb_password
			// 
			this.stb_password.BackColor = System.Drawing.Color.Transparent;
			this.stb_password.ConerRadius = 5;
			this.stb_password.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.stb_password.DecLength = 2;
			this.stb_password.FillColor = System.Drawing.Color.Empty;
			this.stb_password.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
			this.stb_password.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.stb_password.InputText = "";
			this.stb_password.InputType = HZH_Controls.TextInputType.NotControl;
			this.stb_password.IsFocusColor = true;
			this.stb_password.IsRadius = true;
			this.stb_password.IsShowClearBtn = true;
			this.stb_password.IsShowKeyboard = false;
			this.stb_password.IsShowRect = true;
			this.stb_password.IsShowSearchBtn = false;
			this.stb_password.KeyBoardType = HZH_Controls.Controls.KeyBoardType.UCKeyBorderAll_EN;
			this.stb_password.Location = new System.Drawing.Point(142, 316);
			this.stb_password.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.stb_password.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.stb_password.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.stb_password.Name = "stb_password";
			this.stb_password.Padding = new System.Windows.Forms.Padding(5);
			this.stb_password.PasswordChar = '●';
			this.stb_password.PromptColor = System.Drawing.Color.Gray;
			this.stb_password.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.stb_password.PromptText = "请输入密码";
			this.stb_password.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.stb_password.RectWidth = 1;
			this.stb_password.RegexPattern = "";
			this.stb_password.Size = new System.Drawing.Size(214, 42);
			this.stb_password.TabIndex = 2;
			// 
			// code
			// 
			this.code.BackColor = System.Drawing.Color.Transparent;
			this.code.ConerRadius = 5;
			this.code.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.code.DecLength = 2;
			this.code.FillColor = System.Drawing.Color.Empty;
			this.code.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
			this.code.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.code.InputText = "";
			this.code.InputType = HZH_Controls.TextInputType.NotControl;
			this.code.IsFocusColor = true;
			this.code.IsRadius = true;
			this.code.IsShowClearBtn = true;
			this.code.IsShowKeyboard = false;
			this.code.IsShowRect = true;
			this.code.IsShowSearchBtn = false;
			this.code.KeyBoardType = HZH_Controls.Controls.KeyBoardType.UCKeyBorderAll_EN;
			this.code.Location = new System.Drawing.Point(144, 370);
			this.code.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.code.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.code.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.code.Name = "code";
			this.code.Padding = new System.Windows.Forms.Padding(5);
			this.code.PasswordChar = '\0';
			this.code.PromptColor = System.Drawing.Color.Gray;
			this.code.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.code.PromptText = "";
			this.code.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.code.RectWidth = 1;
			this.code.RegexPattern = "";
			this.code.Size = new System.Drawing.Size(131, 34);
			this.code.TabIndex = 3;
			this.code.Visible = false;
			// 
			// RemeberPassword
			// 
			this.RemeberPassword.BackColor = System.Drawing.Color.Transparent;
			this.RemeberPassword.Checked = false;
			this.RemeberPassword.Location = new System.Drawing.Point(142, 418);
			this.RemeberPassword.Name = "RemeberPassword";
			this.RemeberPassword.Padding = new System.Windows.Forms.Padding(1);
			this.RemeberPassword.Size = new System.Drawing.Size(233, 30);
			this.RemeberPassword.TabIndex = 4;
			this.RemeberPassword.TextValue = "记住密码";
			// 
			// sbtn_login
			// 
			this.sbtn_login.BackColor = System.Drawing.Color.White;
			this.sbtn_login.BtnBackColor = System.Drawing.Color.White;
			this.sbtn_login.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.sbtn_login.BtnForeColor = System.Drawing.Color.White;
			this.sbtn_login.BtnText = "登录";
			this.sbtn_login.ConerRadius = 10;
			this.sbtn_login.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sbtn_login.EnabledMouseEffect = true;
			this.sbtn_login.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
			this.sbtn_login.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.sbtn_login.IsRadius = true;
			this.sbtn_login.IsShowRect = true;
			this.sbtn_login.IsShowTips = false;
			this.sbtn_login.Location = new System.Drawing.Point(122, 466);
			this.sbtn_login.Margin = new System.Windows.Forms.Padding(0);
			this.sbtn_login.Name = "sbtn_login";
			this.sbtn_login.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
			this.sbtn_login.RectWidth = 1;
			this.sbtn_login.Size = new System.Drawing.Size(270, 55);
			this.sbtn_login.TabIndex = 5;
			this.sbtn_login.TabStop = false;
			this.sbtn_login.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
			this.sbtn_login.TipsText = "tipstext";
			this.sbtn_login.BtnClick += new System.EventHandler(this.btnLogin_BtnClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.ErrorImage = global::QUAVERO.Properties.Resources.logotr;
			this.pictureBox1.Image = global::QUAVERO.Properties.Resources.logotr;
			this.pictureBox1.InitialImage = global::QUAVERO.Properties.Resources.logo_new1副本;
			this.pictureBox1.Location = new System.Drawing.Point(93, 57);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(326, 81);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 28;
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(165, 141);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(170, 31);
			this.label3.TabIndex = 29;
			this.label3.Text = "欢迎使用UKEY";
			// 
			// scbo_account
			// 
			this.scbo_account.BackColor = System.Drawing.Color.Transparent;
			this.scbo_account.ConerRadius = 5;
			this.scbo_account.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.scbo_account.DecLength = 2;
			this.scbo_account.FillColor = System.Drawing.Color.Empty;
			this.scbo_account.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
			this.scbo_account.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.scbo_account.InputText = "";
			this.scbo_account.InputType = HZH_Controls.TextInputType.NotControl;
			this.scbo_account.IsFocusColor = true;
			this.scbo_account.IsRadius = true;
			this.scbo_account.IsShowClearBtn = true;
			this.scbo_account.IsShowKeyboard = false;
			this.scbo_account.IsShowRect = true;
			this.scbo_account.IsShowSearchBtn = false;
			this.scbo_account.KeyBoardType = HZH_Controls.Controls.KeyBoardType.UCKeyBorderAll_EN;
			this.scbo_account.Location = new System.Drawing.Point(142, 252);
			this.scbo_account.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.scbo_account.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.scbo_account.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
			this.scbo_account.Name = "scbo_account";
			this.scbo_account.Padding = new System.Windows.Forms.Padding(5);
			this.scbo_account.PasswordChar = '\0';
			this.scbo_account.PromptColor = System.Drawing.Color.Gray;
			this.scbo_account.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.scbo_account.PromptText = "请输入用户";
			this.scbo_account.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.scbo_account.RectWidth = 1;
			this.scbo_account.RegexPattern = "";
			this.scbo_account.Size = new System.Drawing.Size(214, 42);
			this.scbo_account.TabIndex = 1;
			// 
			// SetUrl
			// 
			this.SetUrl.ActiveLinkColor = System.Drawing.Color.DimGray;
			this.SetUrl.AutoSize = true;
			this.SetUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.SetUrl.LinkColor = System.Drawing.Color.DarkGray;
			this.SetUrl.Location = new System.Drawing.Point(184, 544);
			this.SetUrl.Name = "SetUrl";
			this.SetUrl.Size = new System.Drawing.Size(122, 21);
			this.SetUrl.TabIndex = 6;
			this.SetUrl.TabStop = true;
			this.SetUrl.Text = "设置服务器地址";
			this.SetUrl.VisitedLinkColor = System.Drawing.Color.DarkGray;
			this.SetUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SetUrl_LinkClicked);
			// 
			// FrmLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(535, 656);
			this.Controls.Add(this.panel_init);
			this.Controls.Add(this.SetUrl);
			this.Controls.Add(this.scbo_account);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.sbtn_login);
			this.Controls.Add(this.RemeberPassword);
			this.Controls.Add(this.code);
			this.Controls.Add(this.stb_password);
			this.Controls.Add(this.picBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户端登录";
			this.Load += new System.EventHandler(this.FrmLogin_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmLogin_KeyPress);
			this.panel_init.ResumeLayout(false);
			this.panel_init.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel_init;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox picBox;
		private HZH_Controls.Controls.UCTextBoxEx stb_password;
		private HZH_Controls.Controls.UCTextBoxEx code;
		private HZH_Controls.Controls.UCCheckBox RemeberPassword;
		private HZH_Controls.Controls.UCBtnExt sbtn_login;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label3;
		private HZH_Controls.Controls.UCTextBoxEx scbo_account;
		private System.Windows.Forms.LinkLabel SetUrl;
		private HZH_Controls.Controls.UCBtnExt btnInit;
		private HZH_Controls.Controls.UCTextBoxEx txtWeburl;
	}
}
