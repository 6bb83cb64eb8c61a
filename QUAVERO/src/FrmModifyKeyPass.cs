/*
 * Handles a dialog that either submits four preset passwords for one key or clears one of them on
 * the server. Both paths build a JSON string by concatenation from the PubStatic session values
 * and the key fields in itemTag. That string goes through Base64Util.Base64Encode and URL encoding
 * into a "param=" form body, which is POSTed to PubStatic.serverurl. The reply's "status" is then
 * checked, where "0" means success, and its "msg" is shown to the user.
 */
using System;
using System.Windows.Forms;
using QUAVERO.Utils;
using System.Web;

namespace QUAVERO
{
    /// <summary>
    /// 设置预置密码
    /// </summary>
    public partial class FrmModifyKeyPass : Form
    {
        /// <summary>
        /// Supplies keyid, keyname and devid to both requests; nothing here assigns it, so the
        /// caller must set it before any button is used, or the null access throws inside the try
        /// and is reported as an error.
        /// </summary>
        public ItemTag itemTag;
        public FrmModifyKeyPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnModify_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Only the four typed passwords are escaped with JavaScriptStringEncode, so a
                // quote or backslash in them keeps the JSON valid; the other values are inserted
                // as they are. Each password is trimmed, so a field holding only spaces is sent as
                // an empty string.
                string param = "{\"userid\":\"" + PubStatic.userid + "\",\"ukeyid\":\"" + itemTag.keyid + "\",\"ukeyname\":\"" + itemTag.keyname + "\",\"devid\":\"" + itemTag.devid + "\",\"cpusn\":\"" + PubStatic.cpusn + "\",\"rfsusername\":\"" + PubStatic.rfsusername + "\",\"p1\":\"" + HttpUtility.JavaScriptStringEncode(pass1.InputText.Trim()) + "\",\"p2\":\"" + HttpUtility.JavaScriptStringEncode(pass2.InputText.Trim()) + "\",\"p3\":\"" + HttpUtility.JavaScriptStringEncode(pass3.InputText.Trim()) + "\",\"p4\":\"" + HttpUtility.JavaScriptStringEncode(pass4.InputText.Trim()) + "\"}";
                // URL encoding comes after Base64 because Base64 output can contain '+', '/' and
                // '=', which would be misread in a form body.
                string promessage = "param=" + HttpUtility.UrlEncode(Base64Util.Base64Encode(param));
                var retjsonvv = JsonNewtonsoft.DeserializeJsonToDict(HttpPost.Post(PubStatic.serverurl + "/api/rfsoper/modifyKeyPass", promessage));
                // A reply without "status" or "msg" throws KeyNotFoundException and is handled by
                // the catch below. The form closes only on status "0"; on any other status it
                // stays open with the entered values, so the user can retry.
                if (retjsonvv["status"].ToString().Trim().Equals("0"))
                {
                    MessageBox.Show(retjsonvv["msg"].ToString());
                    this.Close();
                }
                else
                {
                    LogUtility.Log("修改预置密码出错：" + retjsonvv["msg"], LogType.Error);
                    MessageBox.Show("修改预置密码出错：" + retjsonvv["msg"]);
                }
            }
            catch (Exception ex)
            {
                LogUtility.Log("修改预置密码出错：" + ex.Message.ToString(), LogType.Error);
                MessageBox.Show("修改预置密码出错：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 清除指定口令组密码
        /// </summary>
        private void clearKeyPass(int index)
        {
            try
            {
                // index is the slot number 1 to 4 chosen by the clear handlers and is sent as a
                // JSON string, e.g. "index":"3".
                string param = "{\"userid\":\"" + PubStatic.userid + "\",\"ukeyid\":\"" + itemTag.keyid + "\",\"ukeyname\":\"" + itemTag.keyname + "\",\"devid\":\"" + itemTag.devid + "\",\"cpusn\":\"" + PubStatic.cpusn + "\",\"rfsusername\":\"" + PubStatic.rfsusername + "\",\"index\":\"" + index.ToString() + "\"}";
                string promessage = "param=" + HttpUtility.UrlEncode(Base64Util.Base64Encode(param));
                var retjsonvv = JsonNewtonsoft.DeserializeJsonToDict(HttpPost.Post(PubStatic.serverurl + "/api/rfsoper/clearKeyPass", promessage));
                if (retjsonvv["status"].ToString().Trim().Equals("0"))
                {
                    MessageBox.Show(retjsonvv["msg"].ToString());
                    // After a successful clear, the matching button is hidden so that slot cannot
                    // be cleared again while this dialog is open; an index outside 1 to 4 hides
                    // nothing.
                    if (index == 1)
                    {
                        this.btnClr1.Hide();
                    }
                    else if (index == 2)
                    {
                        this.btnClr2.Hide();
                    }
                    else if (index == 3)
                    {
                        this.btnClr3.Hide();
                    }
                    else if (index == 4)
                    {
                        this.btnClr4.Hide();
                    }

                }
                else
                {
                    LogUtility.Log("清除预置密码出错：" + retjsonvv["msg"], LogType.Error);
                    MessageBox.Show("清除预置密码出错：" + retjsonvv["msg"]);
                }
            }
            catch (Exception ex)
            {
                LogUtility.Log("清除预置密码出错：" + ex.Message.ToString(), LogType.Error);
                MessageBox.Show("清除预置密码出错：" + ex.Message.ToString());
            }
        }

        private void btnClr1_BtnClick(object sender, EventArgs e)
        {
            // Each clear handler asks for Yes/No confirmation first, and answering No sends no
            // request.
            if (MessageBox.Show("确定要清除第一组密码？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                clearKeyPass(1);
            }
        }

        private void btnClr2_BtnClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除第二组密码？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                clearKeyPass(2);
            }
        }

        private void btnClr3_BtnClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除第三组密码？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                clearKeyPass(3);
            }
        }

        private void btnClr4_BtnClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除第四组密码？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                clearKeyPass(4);
            }
        }

    }
}
