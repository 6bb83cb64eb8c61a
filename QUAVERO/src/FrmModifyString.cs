/*
 * A reusable dialog that changes one string field of a key on the server. modifytype chooses both
 * the JSON property name and the last segment of the API path, so one form serves several kinds of
 * change. The caller also sets the label, the prompt and the caption through the public controls
 * and Text. Error messages start with the current caption, so they name whichever change failed.
 * Success ("status" equal to "0") shows the server message and closes the dialog.
 */
using HZH_Controls.Controls;
using HZH_Controls.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace QUAVERO
{
    public class FrmModifyString : Form
    {

        public ItemTag itemTag;

        /// <summary>
        /// Must be non-empty for the button to do anything; a null or empty value makes the click
        /// return without a request.
        /// </summary>
        public String modifytype;

        private IContainer components = null;

        private HZH_Controls.Controls.UCBtnExt BtnModify;

        public Label modify_label;

        public UCTextBoxEx modify_edit;

        public FrmModifyString()
        {
            InitializeComponent();
        }

        private void BtnModify_BtnClick(object sender, EventArgs e)
        {
            if (modifytype == null || modifytype.Length <= 0)
            {
                return;
            }

            try
            {
                string jsondata = "{\"userid\":\"" + JsonText(Utils.PubStatic.userid)
                                + "\",\"ukeyid\":\"" + JsonText(itemTag.keyid) + "\",\"ukeyname\":\"" + JsonText(itemTag.keyname)
                                + "\",\"devid\":\"" + JsonText(itemTag.devid)
                                + "\",\"cpusn\":\"" + JsonText(Utils.PubStatic.cpusn)
                                + "\",\"rfsusername\":\"" + JsonText(Utils.PubStatic.rfsusername)
                                + "\",\"" + JsonText(modifytype) + "\":\"" + JsonText(modify_edit.InputText.ToString().Trim())
                                + "\"}";
                string postStr = "param=" + HttpUtility.UrlEncode(Utils.Base64Util.Base64Encode(jsondata));

                // The same modifytype is appended to the URL as is, with no escaping, unlike the
                // JSON key above.
                Dictionary<string, object> dict = Utils.JsonNewtonsoft.DeserializeJsonToDict(Utils.HttpPost.Post(Utils.PubStatic.serverurl + "/api/rfsoper/" + modifytype, postStr));
                if (dict["status"].ToString().Trim().Equals("0"))
                {
                    MessageBox.Show(dict["msg"].ToString());
                    Close();
                }
                else
                {
                    // Text is the dialog caption, so the message names the operation the caller
                    // set up.
                    Utils.LogUtility.Log(Text + "出错：" + dict["msg"]?.ToString(), Utils.LogType.Error);
                    MessageBox.Show(Text + "出错：" + dict["msg"]?.ToString());
                }
            }
            catch (Exception ce)
            {
                Utils.LogUtility.Log(Text + "出错：" + ce.Message.ToString(), Utils.LogType.Error);
                MessageBox.Show(Text + "出错：" + ce.Message.ToString());
            }
        }

        /// <summary>
        /// Escapes quotes, backslashes and control characters for use inside a JSON string; null
        /// becomes an empty string.
        /// </summary>
        private static string JsonText(object value)
        {
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            BtnModify = new HZH_Controls.Controls.UCBtnExt();
            modify_label = new Label();
            modify_edit = new UCTextBoxEx();
            SuspendLayout();

            BtnModify.BackColor = Color.White;
            BtnModify.BtnBackColor = Color.White;
            BtnModify.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnModify.BtnForeColor = Color.White;
            BtnModify.BtnText = "修改";
            BtnModify.ConerRadius = 10;
            BtnModify.Cursor = Cursors.Hand;
            BtnModify.EnabledMouseEffect = true;
            BtnModify.FillColor = Color.FromArgb(255, 77, 59);
            BtnModify.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnModify.IsRadius = true;
            BtnModify.IsShowRect = true;
            BtnModify.IsShowTips = false;
            BtnModify.Location = new Point(139, 144);
            BtnModify.Margin = new Padding(0);
            BtnModify.Name = "BtnModify";
            BtnModify.RectColor = Color.FromArgb(255, 77, 58);
            BtnModify.RectWidth = 1;
            BtnModify.Size = new Size(239, 48);
            BtnModify.TabIndex = 9;
            BtnModify.TabStop = false;
            BtnModify.TipsColor = Color.FromArgb(232, 30, 99);
            BtnModify.TipsText = "";
            BtnModify.BtnClick += new EventHandler(BtnModify_BtnClick);

            modify_label.AutoSize = true;
            modify_label.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            modify_label.Location = new Point(39, 66);
            modify_label.Name = "modify_label";
            modify_label.Size = new Size(65, 20);
            modify_label.TabIndex = 7;
            modify_label.Text = "银行账号";

            modify_edit.BackColor = Color.Transparent;
            modify_edit.ConerRadius = 5;
            modify_edit.Cursor = Cursors.IBeam;
            modify_edit.DecLength = 2;
            modify_edit.FillColor = Color.Empty;
            modify_edit.FocusBorderColor = Color.FromArgb(255, 77, 59);
            modify_edit.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            modify_edit.InputText = "";
            modify_edit.InputType = HZH_Controls.TextInputType.NotControl;
            modify_edit.IsFocusColor = true;
            modify_edit.IsRadius = true;
            modify_edit.IsShowClearBtn = true;
            modify_edit.IsShowKeyboard = false;
            modify_edit.IsShowRect = true;
            modify_edit.IsShowSearchBtn = false;
            modify_edit.KeyBoardType = HZH_Controls.Controls.KeyBoardType.UCKeyBorderAll_Num;
            modify_edit.Location = new Point(111, 52);
            modify_edit.Margin = new Padding(4, 5, 4, 5);
            modify_edit.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            modify_edit.MinValue = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            modify_edit.Name = "modify_edit";
            modify_edit.Padding = new Padding(5);
            modify_edit.PasswordChar = '\0';
            modify_edit.PromptColor = Color.Gray;
            modify_edit.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            modify_edit.PromptText = "请输入用户";
            modify_edit.RectColor = Color.FromArgb(220, 220, 220);
            modify_edit.RectWidth = 1;
            modify_edit.RegexPattern = "";
            modify_edit.Size = new Size(363, 50);
            modify_edit.TabIndex = 10;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(519, 231);
            Controls.Add(modify_edit);
            Controls.Add(BtnModify);
            Controls.Add(modify_label);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmModifyString";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "修改字符串";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
