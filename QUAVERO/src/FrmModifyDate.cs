/*
 * Shows a key's current expiry date in a disabled picker and sends a new date chosen in a second
 * picker to the server's modifyKeyDate endpoint. The click handler builds a JSON string by hand,
 * Base64-encodes it, and posts it as the form field "param". The reply's "status" decides the
 * outcome: "0" shows the server message and closes the dialog, and anything else is logged and
 * shown as an error. itemTag has to be set before the button is clicked.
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
    public class FrmModifyDate : Form
    {
        /// <summary>
        /// Supplies keyid, keyname and devid for the request; if it is null, the click throws, and
        /// the catch block reports the error.
        /// </summary>
        public ItemTag itemTag;

        private IContainer components = null;

        private Label label1;

        private Label label2;

        private HZH_Controls.Controls.UCBtnExt BtnModify;

        public UCDatePickerExt2 nDate;

        public UCDatePickerExt2 oDate;

        public FrmModifyDate()
        {
            InitializeComponent();
        }

        private void BtnModify_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Only the date part is sent, although nDate also offers a time: a choice of
                // 2024-05-01 13:12 is sent as "2024-05-01".
                string jsondata = "{\"userid\":\"" + JsonText(Utils.PubStatic.userid)
                                + "\",\"ukeyid\":\"" + JsonText(itemTag.keyid) + "\",\"ukeyname\":\"" + JsonText(itemTag.keyname)
                                + "\",\"devid\":\"" + JsonText(itemTag.devid)
                                + "\",\"cpusn\":\"" + JsonText(Utils.PubStatic.cpusn)
                                + "\",\"rfsusername\":\"" + JsonText(Utils.PubStatic.rfsusername)
                                + "\",\"ndate\":\"" + nDate.CurrentTime.ToString("yyyy-MM-dd")
                                + "\"}";
                string postStr = "param=" + HttpUtility.UrlEncode(Utils.Base64Util.Base64Encode(jsondata));

                // A reply without a "status" key throws KeyNotFoundException, which the catch
                // below turns into an error message.
                Dictionary<string, object> dict = Utils.JsonNewtonsoft.DeserializeJsonToDict(Utils.HttpPost.Post(Utils.PubStatic.serverurl + "/api/rfsoper/modifyKeyDate", postStr));
                if (dict["status"].ToString().Trim().Equals("0"))
                {
                    MessageBox.Show(dict["msg"].ToString());
                    Close();
                }
                else
                {
                    Utils.LogUtility.Log("修改到期日期出错：" + dict["msg"]?.ToString(), Utils.LogType.Error);
                    MessageBox.Show("修改到期日期出错：" + dict["msg"]?.ToString());
                }
            }
            catch (Exception ce)
            {
                Utils.LogUtility.Log("修改到期日期出错：" + ce.Message.ToString(), Utils.LogType.Error);
                MessageBox.Show("修改到期日期出错：" + ce.Message.ToString());
            }
        }

        /// <summary>
        /// Escapes quotes, backslashes and control characters so a value cannot end the JSON string
        /// early; a null value becomes an empty string.
        /// </summary>
        private static string JsonText(object value)
        {
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// oDate is disabled, so it only displays a date; nDate is the editable picker.
        /// </summary>
        private void InitializeComponent()
        {
            oDate = new HZH_Controls.Controls.UCDatePickerExt2();
            nDate = new HZH_Controls.Controls.UCDatePickerExt2();
            label1 = new Label();
            label2 = new Label();
            BtnModify = new HZH_Controls.Controls.UCBtnExt();
            SuspendLayout();

            oDate.BackColor = Color.Transparent;
            oDate.ConerRadius = 5;
            oDate.CurrentTime = new DateTime(2023, 4, 8, 13, 12, 42, 0);
            oDate.Enabled = false;
            oDate.FillColor = Color.White;
            oDate.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            oDate.IsRadius = true;
            oDate.IsShowRect = true;
            oDate.Location = new Point(138, 42);
            oDate.Margin = new Padding(4, 5, 4, 5);
            oDate.Name = "oDate";
            oDate.RectColor = Color.FromArgb(220, 220, 220);
            oDate.RectWidth = 1;
            oDate.SelectColor = Color.FromArgb(255, 77, 59);
            oDate.Size = new Size(219, 39);
            oDate.TabIndex = 0;
            oDate.TimeFontSize = 20;
            oDate.TimeType = HZH_Controls.Controls.DateTimePickerType.Date;

            nDate.BackColor = Color.Transparent;
            nDate.ConerRadius = 5;
            nDate.CurrentTime = new DateTime(2023, 4, 8, 13, 12, 42, 0);
            nDate.FillColor = Color.White;
            nDate.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            nDate.IsRadius = true;
            nDate.IsShowRect = true;
            nDate.Location = new Point(138, 102);
            nDate.Margin = new Padding(4, 5, 4, 5);
            nDate.Name = "nDate";
            nDate.RectColor = Color.FromArgb(220, 220, 220);
            nDate.RectWidth = 1;
            nDate.SelectColor = Color.FromArgb(255, 77, 59);
            nDate.Size = new Size(219, 39);
            nDate.TabIndex = 1;
            nDate.TimeFontSize = 20;
            nDate.TimeType = HZH_Controls.Controls.DateTimePickerType.DateTime;

            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(38, 51);
            label1.Name = "label1";
            label1.Size = new Size(79, 20);
            label1.TabIndex = 2;
            label1.Text = "原到期日期";

            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.Location = new Point(38, 114);
            label2.Name = "label2";
            label2.Size = new Size(79, 20);
            label2.TabIndex = 3;
            label2.Text = "新到期日期";

            BtnModify.BackColor = Color.Transparent;
            BtnModify.BtnBackColor = Color.White;
            BtnModify.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnModify.BtnForeColor = Color.White;
            BtnModify.BtnText = "修改日期";
            BtnModify.ConerRadius = 10;
            BtnModify.Cursor = Cursors.Hand;
            BtnModify.EnabledMouseEffect = true;
            BtnModify.FillColor = Color.FromArgb(255, 77, 59);
            BtnModify.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnModify.IsRadius = true;
            BtnModify.IsShowRect = true;
            BtnModify.IsShowTips = false;
            BtnModify.Location = new Point(77, 171);
            BtnModify.Margin = new Padding(0);
            BtnModify.Name = "BtnModify";
            BtnModify.RectColor = Color.FromArgb(255, 77, 58);
            BtnModify.RectWidth = 1;
            BtnModify.Size = new Size(239, 48);
            BtnModify.TabIndex = 4;
            BtnModify.TabStop = false;
            BtnModify.TipsColor = Color.FromArgb(232, 30, 99);
            BtnModify.TipsText = "";
            BtnModify.BtnClick += new EventHandler(BtnModify_BtnClick);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(404, 249);
            Controls.Add(BtnModify);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(nDate);
            Controls.Add(oDate);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmModifyDate";
            StartPosition = FormStartPosition.CenterParent;
            Text = "修改到期日期";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
