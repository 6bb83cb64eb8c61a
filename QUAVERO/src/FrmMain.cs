using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace QUAVERO
{
    /// <summary>
    /// 主窗口：登录用户的UKey列表
    /// </summary>
    public class FrmMain : Form
    {
        private IContainer components = null;

        private RichTextTransparent txtSearch;

        private ListView listKeys;

        private Button btnKeyPass;

        private Button btnDate;

        private Button btnBankAccount;

        public FrmMain()
        {
            InitializeComponent();
            LoadKeys();
        }

        /// <summary>
        /// 按名称或位置模糊查询；提示显示时 Text 为空，列出全部
        /// </summary>
        private void LoadKeys()
        {
            string text = txtSearch.Text.Trim();
            listKeys.BeginUpdate();
            listKeys.Items.Clear();
            foreach (Dictionary<string, object> key in Program.listusb)
            {
                string keyname = Convert.ToString(key["keyname"]);
                string location = Convert.ToString(key["location"]);
                if (keyname.Contains(text) || location.Contains(text))
                {
                    ListViewItem item = new ListViewItem(new string[] { keyname, location });
                    item.Tag = new ItemTag { keyid = Convert.ToString(key["keyid"]), keyname = keyname, devid = Convert.ToString(key["devid"]) };
                    listKeys.Items.Add(item);
                }
            }
            listKeys.EndUpdate();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            LoadKeys();
        }

        /// <summary>
        /// 选中行的UKey，未选中时为 null
        /// </summary>
        private ItemTag SelectedKey()
        {
            return listKeys.SelectedItems.Count > 0 ? (ItemTag)listKeys.SelectedItems[0].Tag : null;
        }

        /// <summary>
        /// 登录返回的该UKey信息
        /// </summary>
        private static Dictionary<string, object> KeyInfo(ItemTag itemTag)
        {
            return Program.listusb.Find(k => Convert.ToString(k["keyid"]) == itemTag.keyid);
        }

        private void btnKeyPass_Click(object sender, EventArgs e)
        {
            ItemTag itemTag = SelectedKey();
            if (itemTag == null)
            {
                return;
            }
            Dictionary<string, object> key = KeyInfo(itemTag);
            using (FrmModifyKeyPass frm = new FrmModifyKeyPass())
            {
                frm.itemTag = itemTag;
                // 只有已设置密码的口令组可以清除
                frm.btnClr1.Visible = Convert.ToString(key["p1set"]) == "1";
                frm.btnClr2.Visible = Convert.ToString(key["p2set"]) == "1";
                frm.btnClr3.Visible = Convert.ToString(key["p3set"]) == "1";
                frm.btnClr4.Visible = Convert.ToString(key["p4set"]) == "1";
                frm.ShowDialog(this);
            }
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            ItemTag itemTag = SelectedKey();
            if (itemTag == null)
            {
                return;
            }
            using (FrmModifyDate frm = new FrmModifyDate())
            {
                frm.itemTag = itemTag;
                frm.oDate.CurrentTime = DateTime.ParseExact(Convert.ToString(KeyInfo(itemTag)["enddate"]), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                frm.ShowDialog(this);
            }
        }

        private void btnBankAccount_Click(object sender, EventArgs e)
        {
            ItemTag itemTag = SelectedKey();
            if (itemTag == null)
            {
                return;
            }
            using (FrmModifyString frm = new FrmModifyString())
            {
                frm.itemTag = itemTag;
                frm.modifytype = "bankaccount";
                frm.Text = "修改银行账号";
                frm.modify_label.Text = "银行账号";
                frm.modify_edit.PromptText = "请输入银行账号";
                frm.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtSearch = new RichTextTransparent();
            listKeys = new ListView();
            btnKeyPass = new Button();
            btnDate = new Button();
            btnBankAccount = new Button();
            SuspendLayout();

            txtSearch.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtSearch.Location = new Point(12, 12);
            txtSearch.Multiline = false;
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(456, 24);
            txtSearch.TabIndex = 1;
            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);

            listKeys.Columns.Add("UKey名称", 220);
            listKeys.Columns.Add("位置", 220);
            listKeys.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            listKeys.FullRowSelect = true;
            listKeys.HideSelection = false;
            listKeys.Location = new Point(12, 46);
            listKeys.MultiSelect = false;
            listKeys.Name = "listKeys";
            listKeys.Size = new Size(456, 250);
            listKeys.TabIndex = 0;
            listKeys.View = View.Details;

            btnKeyPass.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnKeyPass.Location = new Point(12, 310);
            btnKeyPass.Name = "btnKeyPass";
            btnKeyPass.Size = new Size(144, 34);
            btnKeyPass.TabIndex = 2;
            btnKeyPass.Text = "设置预置密码";
            btnKeyPass.Click += new EventHandler(btnKeyPass_Click);

            btnDate.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDate.Location = new Point(168, 310);
            btnDate.Name = "btnDate";
            btnDate.Size = new Size(144, 34);
            btnDate.TabIndex = 3;
            btnDate.Text = "修改到期日期";
            btnDate.Click += new EventHandler(btnDate_Click);

            btnBankAccount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnBankAccount.Location = new Point(324, 310);
            btnBankAccount.Name = "btnBankAccount";
            btnBankAccount.Size = new Size(144, 34);
            btnBankAccount.TabIndex = 4;
            btnBankAccount.Text = "修改银行账号";
            btnBankAccount.Click += new EventHandler(btnBankAccount_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(480, 356);
            Controls.Add(btnBankAccount);
            Controls.Add(btnDate);
            Controls.Add(btnKeyPass);
            Controls.Add(listKeys);
            Controls.Add(txtSearch);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "UKey管理";
            ResumeLayout(false);
        }
    }
}
