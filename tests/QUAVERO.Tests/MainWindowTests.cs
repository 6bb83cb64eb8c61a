/*
 * UI tests that log in through FrmLogin against an RfsServerFixture, open FrmMain, and exercise
 * its key list, its search box and three key dialogs. Each test checks what the dialogs show and
 * what ends up in the fixture's data. LogIn sets the static PubStatic.serverurl, which FrmMain and
 * its dialogs keep using afterwards. OpenDialog selects a row and clicks a button, then drives the
 * resulting modal dialog from a timer, because PerformClick does not return until that dialog
 * closes. Message boxes are answered by Dialogs objects, whose recorded Texts the tests compare,
 * and private controls are reached by reflection through Field.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HZH_Controls.Controls;
using Newtonsoft.Json.Linq;
using QUAVERO;
using QUAVERO.Utils;
using Xunit;

namespace QUAVERO.Tests
{
    /// <summary>
    /// The main window after logging in to the server stand-in as admin (keys K001, K002), and its three key dialogs.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Logs in through FrmLogin's inputs and button (data.bin goes to a temp folder), then shows the main window.
        /// </summary>
        private static FrmMain LogIn(RfsServerFixture server)
        {
            // The working directory is switched to a fresh temp folder only for the login. The
            // finally block restores it and deletes the folder recursively, even when the login
            // assertion fails.
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            try
            {
                using (FrmLogin login = new FrmLogin())
                {
                    // PubStatic fields are static, so this URL stays in effect after login for
                    // every dialog the main window opens; one test later repoints it.
                    PubStatic.serverurl = server.Url;
                    PubStatic.pwdCode = "0"; // the stand-in's policy asks no captcha
                    ((UCTextBoxEx)login.Controls["scbo_account"]).InputText = "admin";
                    ((UCTextBoxEx)login.Controls["stb_password"]).InputText = "123456";
                    // login.OK is asserted while the form still exists, so a refused login ends
                    // the test here instead of opening the main window.
                    LoginServerTests.Click(login.Controls["sbtn_login"]);
                    Assert.True(login.OK);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
                Directory.Delete(dir, true);
            }
            // The main window is created only after the directory has been restored. DoEvents lets
            // it process its pending messages before callers inspect the list.
            FrmMain main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// GetField returns null for a name that does not exist, so a misspelt name fails here with
        /// a NullReferenceException.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Each item's Tag is an ItemTag carrying keyid and devid, as the list test reads them.
        /// </summary>
        private static ListView Keys(FrmMain main)
        {
            return Field<ListView>(main, "listKeys");
        }

        /// <summary>
        /// Selects the key's row and clicks the main window's button; the modal dialog it opens is driven by drive from a
        /// UI timer and closed afterwards if it is still open.
        /// </summary>
        private static void OpenDialog<T>(FrmMain main, string keyname, string button, Action<T> drive) where T : Form
        {
            // First throws if no row has this text. The selected row is the key the clicked button
            // acts on.
            Keys(main).Items.Cast<ListViewItem>().First(i => i.Text == keyname).Selected = true;
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
            // that PerformClick enters; every 50 ms it looks for a visible T.
            Timer timer = new Timer { Interval = 50 };
            Form owner = null;
            Exception error = null;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                // Stopping before drive runs means drive runs once, even if it pumps messages
                // itself through nested message boxes.
                timer.Stop();
                owner = dialog.Owner;
                try
                {
                    // Throwing from a tick handler inside the modal loop would not reach the test.
                    // The exception is therefore kept and reported by Assert.Null once the click
                    // returns.
                    drive(dialog);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // A dialog that closes itself after success is left alone. Otherwise it is closed
                // here so the modal loop ends and PerformClick returns.
                if (dialog.Visible)
                {
                    dialog.Close();
                }
            };
            timer.Start();
            Field<Button>(main, button).PerformClick();
            timer.Dispose();
            // Checking error first reports a failure inside drive before the owner check can mask
            // it.
            Assert.Null(error);
            Assert.Same(main, owner);
        }

        [Fact]
        public void ListShowsKeysAndSearchNarrowsByNameOrLocation()
        {
            using (RfsServerFixture server = new RfsServerFixture())
            using (FrmMain main = LogIn(server))
            {
                // Each row is rendered as name|location|keyid|devid from its text, its sub-item 1
                // and its ItemTag. Calling rows again re-reads the list, so the result reflects
                // the current filter.
                Func<string[]> rows = () => Keys(main).Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + ((ItemTag)i.Tag).keyid + "|" + ((ItemTag)i.Tag).devid).ToArray();
                Assert.Equal(new[] { "工商银行UKey|一楼财务室|K001|DEV-0001", "建设银行UKey|二楼机房|K002|DEV-0002" }, rows());

                RichTextTransparent search = Field<RichTextTransparent>(main, "txtSearch");
                // Focus comes first because focusing removes the search box's hint, so the
                // appended text does not join the hint.
                main.ActiveControl = search;
                search.AppendText("建设");
                Assert.Equal(new[] { "建设银行UKey|二楼机房|K002|DEV-0002" }, rows());
                search.Text = "一楼";
                Assert.Equal(new[] { "工商银行UKey|一楼财务室|K001|DEV-0001" }, rows());
                // An empty search brings both rows back.
                search.Text = "";
                Assert.Equal(2, rows().Length);
            }
        }

        [Fact]
        public void KeyPassSetsAndClearsSlotsAndStaysOpenOnFailure()
        {
            using (RfsServerFixture server = new RfsServerFixture())
            using (FrmMain main = LogIn(server))
            using (Dialogs ok = new Dialogs("OK"))
            {
                bool[] clearShown = null;
                string p1AfterNo = null;
                bool openAfterFailure = false;
                OpenDialog<FrmModifyKeyPass>(main, "工商银行UKey", "btnKeyPass", dialog =>
                {
                    // K001 holds only the first password.
                    clearShown = new[] { dialog.btnClr1.Visible, dialog.btnClr2.Visible, dialog.btnClr3.Visible, dialog.btnClr4.Visible };
                    // Answering No must leave p1 on the server untouched, which the next line
                    // reads back.
                    using (new Dialogs("No"))
                    {
                        LoginServerTests.Click(dialog.btnClr1);
                    }
                    p1AfterNo = (string)server.Data()["keys"][0]["p1"];
                    using (new Dialogs("Yes"))
                    {
                        LoginServerTests.Click(dialog.btnClr1);
                    }
                    // All four slots are empty at this point, so Modify is refused and the dialog
                    // must stay open.
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                    openAfterFailure = dialog.Visible;
                    Field<UCTextBoxEx>(dialog, "pass2").InputText = "222222";
                    // A quote and a backslash check that the password reaches the server and comes
                    // back unchanged.
                    Field<UCTextBoxEx>(dialog, "pass3").InputText = "3\"3\\3";
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                });
                // Only btnClr1 is visible, because only p1 holds a value.
                Assert.Equal(new[] { true, false, false, false }, clearShown);
                Assert.Equal("111111", p1AfterNo);
                Assert.True(openAfterFailure);
                // A question box stays open for a tick or two, so it may be recorded more than once.
                Assert.Equal(new[] { "确定要清除第一组密码？", "清除预置密码成功", "修改预置密码出错：请至少输入一组预置密码", "修改预置密码成功" }, ok.Texts.Distinct());
                JToken key = server.Data()["keys"][0];
                // p1 is empty after the Yes answer, and p4 was never set.
                Assert.Equal(new[] { "", "222222", "3\"3\\3", "" }, new[] { (string)key["p1"], (string)key["p2"], (string)key["p3"], (string)key["p4"] });
                // After the final success no password dialog remains, whether it closed itself or
                // OpenDialog closed it.
                Assert.Empty(Application.OpenForms.OfType<FrmModifyKeyPass>());
            }
        }

        [Fact]
        public void DateShowsOldDateAndStoresNewOne()
        {
            using (RfsServerFixture server = new RfsServerFixture())
            using (FrmMain main = LogIn(server))
            using (Dialogs ok = new Dialogs("OK"))
            {
                // Assigned inside drive; it stays at its default only if the dialog never opened.
                DateTime old = default(DateTime);
                OpenDialog<FrmModifyDate>(main, "建设银行UKey", "btnDate", dialog =>
                {
                    old = dialog.oDate.CurrentTime;
                    // The time of day is dropped, because the server stores only the date, which
                    // is read back below as 2027-01-15.
                    dialog.nDate.CurrentTime = new DateTime(2027, 1, 15, 9, 30, 0);
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                });
                // oDate shows the key's stored end date at midnight.
                Assert.Equal(new DateTime(2026, 6, 30), old);
                Assert.Equal(new[] { "修改到期日期成功" }, ok.Texts);
                Assert.Equal("2027-01-15", (string)server.Data()["keys"][1]["enddate"]);
            }
        }

        [Fact]
        public void BankAccountIsStoredAndARefusalShowsTheServersMessage()
        {
            using (RfsServerFixture server = new RfsServerFixture())
            using (FrmMain main = LogIn(server))
            using (Dialogs ok = new Dialogs("OK"))
            {
                string label = null;
                OpenDialog<FrmModifyString>(main, "工商银行UKey", "btnBankAccount", dialog =>
                {
                    label = dialog.modify_label.Text;
                    // The first click, with the edit box empty, is refused. The second click,
                    // after a number is entered, succeeds in the same dialog.
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                    dialog.modify_edit.InputText = "6222020200007654321";
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                });
                Assert.Equal("银行账号", label);
                Assert.Equal(new[] { "修改银行账号出错：银行账号不能为空", "修改银行账号成功" }, ok.Texts);
                Assert.Equal("6222020200007654321", (string)server.Data()["keys"][0]["bankaccount"]);
            }
        }

        [Fact]
        public void KeyTheAccountMayNoLongerUseIsRefused()
        {
            // The server's data changes after login: admin loses K002 (a second stand-in over the changed data).
            using (RfsServerFixture server = new RfsServerFixture())
            using (RfsServerFixture changed = new RfsServerFixture(data => data["accounts"][0]["keyids"] = new JArray("K001")))
            using (FrmMain main = LogIn(server))
            using (Dialogs ok = new Dialogs("OK"))
            {
                // Repointing the static URL after login sends the dialog's request to the second
                // fixture, where admin holds only K001, while the list still shows K002.
                PubStatic.serverurl = changed.Url;
                bool open = false;
                OpenDialog<FrmModifyDate>(main, "建设银行UKey", "btnDate", dialog =>
                {
                    LoginServerTests.Click(Field<Control>(dialog, "BtnModify"));
                    // Read right after the refusal: a refused change leaves the dialog open.
                    open = dialog.Visible;
                });
                Assert.True(open);
                Assert.Equal(new[] { "修改到期日期出错：该用户无权操作此UKey" }, ok.Texts);
                // The refused change leaves K002's end date as it was.
                Assert.Equal("2026-06-30", (string)changed.Data()["keys"][1]["enddate"]);
            }
        }
    }
}
