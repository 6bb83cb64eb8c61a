/*
 * Writes a data.bin in a fresh temporary working folder, shaped the way a remembered login leaves
 * it. It then shows FrmLogin and checks that loading fills in the last account, decrypts the
 * stored password into the password field and ticks the remember box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using HZH_Controls.Controls;
using Newtonsoft.Json;
using QUAVERO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAVERO.Tests
{
    public class FrmLoginTests
    {
        [Fact]
        public void LoadFillsAccountAndRememberedPasswordFromDataBin()
        {
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The form reads data.bin from the current directory, so the test works in a new,
            // empty one.
            Directory.SetCurrentDirectory(dir);
            try
            {
                // What an earlier login with 记住密码 ticked wrote: each account, and the last one under "********".
                // The password is kept protected for the current user.
                string password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes("pw123"), null, DataProtectionScope.CurrentUser));
                UserInfo last = new UserInfo { Username = "zhang", Password = password };
                var users = new Dictionary<string, UserInfo>
                {
                    { "li", new UserInfo { Username = "li", Password = "" } },
                    { "zhang", last },
                    { "********", last }
                };
                // The data is serialized as one JSON object, keyed by account name plus the
                // "********" entry.
                File.WriteAllText("data.bin", JsonConvert.SerializeObject(users));

                using (FrmLogin form = new FrmLogin())
                {
                    form.Show();
                    // Lets the load handlers run before the fields are read.
                    Application.DoEvents();
                    Assert.Equal("zhang", ((UCTextBoxEx)form.Controls["scbo_account"]).InputText);
                    Assert.Equal("pw123", ((UCTextBoxEx)form.Controls["stb_password"]).InputText);
                    Assert.True(((UCCheckBox)form.Controls["RemeberPassword"]).Checked);
                }
            }
            finally
            {
                // The directory is restored before deleting the folder, since the current
                // directory cannot be removed.
                Directory.SetCurrentDirectory(old);
                Directory.Delete(dir, true);
            }
        }
    }
}
