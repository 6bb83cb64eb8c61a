/*
 * Runs FrmLogin against a local HTTP server from RfsServerFixture. Session starts the server,
 * points SERVERURL at it and moves into an empty folder, then puts the config and folder back when
 * disposed. Each test starts a form with Session.Start and drives it by setting field text and
 * raising Click through reflection. Outcomes are judged from form state, the texts Dialogs
 * collected, the config, files in the folder and the server's Output log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HZH_Controls.Controls;
using Newtonsoft.Json.Linq;
using QUAVERO;
using QUAVERO.Utils;
using Xunit;

namespace QUAVERO.Tests
{
    /// <summary>
    /// Tests of the login window against the server stand-in, each from a new FrmLogin as the program starts it.
    /// </summary>
    public class LoginServerTests
    {
        /// <summary>
        /// A server stand-in, the config's SERVERURL pointing at it (as 设 置 saves it) and an empty current folder
        /// (data.bin, the logo); all put back afterwards.
        /// </summary>
        private sealed class Session : IDisposable
        {
            public readonly RfsServerFixture Server;
            public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            /// <summary>
            /// Field initialisers run before the constructor body, so these hold the values from
            /// before the session changed anything.
            /// </summary>
            private readonly string oldDir = Directory.GetCurrentDirectory();
            private readonly string oldUrl = CONFIG.GetAppConfig("SERVERURL");
            private readonly string oldInit = CONFIG.GetAppConfig("INITRFS");

            public Session(Action<JObject> edit = null)
            {
                // The server starts first because its Url is what goes into SERVERURL.
                Server = new RfsServerFixture(edit);
                CONFIG.UpdateAppConfig("SERVERURL", Server.Url);
                Directory.CreateDirectory(Dir);
                // data.bin and logo.png are written to the current directory, so each session gets
                // its own.
                Directory.SetCurrentDirectory(Dir);
            }

            /// <summary>
            /// A shown FrmLogin once its own GetPwdStrong is through (it enables the login button last).
            /// </summary>
            public FrmLogin Start()
            {
                FrmLogin form = new FrmLogin();
                UCBtnExt login = Get<UCBtnExt>(form, "sbtn_login");
                login.Enabled = false;
                form.Show();
                Pump(() => login.Enabled);
                return form;
            }

            public void Dispose()
            {
                // The directory is switched back before it is deleted, since the current directory
                // cannot be removed. The server is disposed last.
                CONFIG.UpdateAppConfig("SERVERURL", oldUrl);
                CONFIG.UpdateAppConfig("INITRFS", oldInit);
                Directory.SetCurrentDirectory(oldDir);
                Directory.Delete(Dir, true);
                Server.Dispose();
            }
        }

        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test after 10 seconds instead of hanging.
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static T Get<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls, and Single fails unless exactly one control has the
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A mouse click as the control hears it.</summary>
        internal static void Click(Control control)
        {
            // OnClick is protected on Control, so reflection raises Click the way a real click
            // would, without a mouse.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void LogIn(FrmLogin form, string account, string password)
        {
            Get<UCTextBoxEx>(form, "scbo_account").InputText = account;
            Get<UCTextBoxEx>(form, "stb_password").InputText = password;
            Click(Get<UCBtnExt>(form, "sbtn_login"));
        }

        [Fact]
        public void ServerAddressIsSavedAndUsedOnTheNextStart()
        {
            using (Session session = new Session())
            using (Dialogs dialogs = new Dialogs())
            {
                // With INITRFS false and no URL, the form opens on panel_init so the server
                // address can be entered.
                CONFIG.UpdateAppConfig("INITRFS", "false");
                CONFIG.UpdateAppConfig("SERVERURL", "");
                using (FrmLogin form = new FrmLogin())
                {
                    form.Show();
                    Panel panel = Get<Panel>(form, "panel_init");
                    UCBtnExt set = Get<UCBtnExt>(panel, "btnInit");
                    Rectangle button = set.Bounds;
                    // The button's bounds are relative to the panel, so offsetting them by the
                    // panel's location checks that the button lies within the form.
                    button.Offset(panel.Location);
                    Assert.True(panel.Visible);
                    Assert.True(form.ClientRectangle.Contains(button));

                    Click(set);
                    Assert.Equal(new[] { "服务端地址不能为空" }, dialogs.Texts);

                    UCBtnExt login = Get<UCBtnExt>(form, "sbtn_login");
                    login.Enabled = false;
                    // The trailing slash is removed: the saved SERVERURL equals Url without it.
                    Get<UCTextBoxEx>(panel, "txtWeburl").InputText = session.Server.Url + "/";
                    Click(set);
                    Assert.False(panel.Visible);
                    // The form then carries on with its normal start, which enables login at the
                    // end.
                    Pump(() => login.Enabled);
                }
                Assert.Equal(session.Server.Url, CONFIG.GetAppConfig("SERVERURL"));
                Assert.Equal("true", CONFIG.GetAppConfig("INITRFS"));
                // Cleared so the next start can only learn the address from the saved config.
                PubStatic.serverurl = null;
                using (FrmLogin form = session.Start())
                {
                    Assert.Equal(session.Server.Url, PubStatic.serverurl);
                    Assert.False(Get<Panel>(form, "panel_init").Visible);
                }
            }
        }

        [Fact]
        public void RightAccountClosesWithItsKeys()
        {
            using (Session session = new Session())
            using (FrmLogin form = session.Start())
            {
                LogIn(form, "admin", "123456");
                Assert.True(form.OK);
                Assert.True(form.IsDisposed);
                // Program is internal to QUAVERO.
                Type program = typeof(FrmLogin).Assembly.GetType("QUAVERO.Program");
                foreach (string list in new[] { "listusb", "listikey" })
                {
                    // Both are public static lists on Program that the successful login fills,
                    // with K001 first and K002 second.
                    var keys = (List<Dictionary<string, object>>)program.GetField(list).GetValue(null);
                    Assert.Equal(new[] { "K001", "K002" }, keys.Select(k => (string)k["keyid"]));
                }
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessageAndEmptyFieldsSendNothing()
        {
            using (Session session = new Session())
            using (Dialogs dialogs = new Dialogs())
            using (FrmLogin form = session.Start())
            {
                LogIn(form, "admin", "654321");
                // The blank-account and blank-password attempts are refused in the form, so each
                // shows its message without sending a request.
                LogIn(form, "", "123456");
                LogIn(form, "admin", "");
                Assert.Equal(new[] { "登录失败：密码错误", "账号不能为空", "密码不能为空" }, dialogs.Texts);
                Assert.False(form.OK);
                Pump(() => session.Server.Output.Contains("/api/rfslogin"));
                // Waiting a little longer gives any second request time to appear in the log
                // before it is counted.
                System.Threading.Thread.Sleep(200);
                Assert.Single(Regex.Matches(session.Server.Output, "POST /api/rfslogin"));
            }
        }

        [Fact]
        public void CaptchaMustMatchTheDrawnCode()
        {
            // Setting policy.code to "1" in the server's data makes the form show the code box and
            // picture.
            using (Session session = new Session(data => data["policy"]["code"] = "1"))
            using (Dialogs dialogs = new Dialogs())
            using (FrmLogin form = session.Start())
            {
                PictureBox picture = Get<PictureBox>(form, "picBox");
                UCTextBoxEx code = Get<UCTextBoxEx>(form, "code");
                // Reads the newest code the server logged for the current PubStatic.cid. It
                // returns null until one has been logged.
                Func<string> drawn = () => Regex.Matches(session.Server.Output, "  code " + PubStatic.cid + " (\\w+)").Cast<Match>().LastOrDefault()?.Groups[1].Value;
                Pump(() => picture.Image?.Width == 70 && drawn() != null);
                Assert.True(code.Visible);

                code.InputText = "0000";
                LogIn(form, "admin", "123456");
                Assert.Equal(new[] { "验证码输入错误" }, dialogs.Texts);

                Image first = picture.Image;
                Click(picture);
                // Clicking the picture fetches a new image, so the log then holds a second code
                // line.
                Pump(() => picture.Image != first && picture.Image?.Width == 70 && Regex.Matches(session.Server.Output, "  code ").Count == 2);

                // Typing the code the server logged lets the same login through.
                code.InputText = drawn();
                LogIn(form, "admin", "123456");
                Assert.True(form.OK);
            }
        }

        [Fact]
        public void RememberPasswordKeepsItForTheNextStartOnlyWhenTicked()
        {
            using (Session session = new Session())
            {
                using (FrmLogin form = session.Start())
                {
                    Get<UCCheckBox>(form, "RemeberPassword").Checked = true;
                    LogIn(form, "admin", "123456");
                }
                // The remembered password is not stored as plain text.
                Assert.DoesNotContain("123456", File.ReadAllText(Path.Combine(session.Dir, "data.bin")));
                using (FrmLogin form = session.Start())
                {
                    Assert.Equal("admin", Get<UCTextBoxEx>(form, "scbo_account").InputText);
                    Assert.Equal("123456", Get<UCTextBoxEx>(form, "stb_password").InputText);
                    // Unticking the box and logging in again drops the password but keeps the
                    // account for the next start.
                    Get<UCCheckBox>(form, "RemeberPassword").Checked = false;
                    LogIn(form, "admin", "123456");
                }
                using (FrmLogin form = session.Start())
                {
                    Assert.Equal("admin", Get<UCTextBoxEx>(form, "scbo_account").InputText);
                    Assert.Equal("", Get<UCTextBoxEx>(form, "stb_password").InputText);
                }
            }
        }

        [Fact]
        public void ServerLogoIsSavedAndShown()
        {
            using (Session session = new Session())
            using (FrmLogin form = session.Start())
            {
                string path = Path.Combine(session.Dir, "logo.png");
                PictureBox logo = Get<PictureBox>(form, "pictureBox1");
                // Waits until the logo has been saved into the session folder and loaded from
                // there.
                Pump(() => logo.ImageLocation == path);
                using (Image saved = Image.FromFile(path))
                {
                    Assert.Equal(saved.Size, logo.Image.Size);
                }
            }
        }

        [Fact]
        public void EnterInThePasswordBoxLogsIn()
        {
            using (Session session = new Session())
            using (FrmLogin form = session.Start())
            {
                Get<UCTextBoxEx>(form, "scbo_account").InputText = "admin";
                Get<UCTextBoxEx>(form, "stb_password").InputText = "123456";
                TextBox box = Get<UCTextBoxEx>(form, "stb_password").Controls.OfType<TextBox>().Single();
                // What the Enter key delivers to the focused text box: WM_CHAR '\r'.
                Message message = Message.Create(box.Handle, 0x0102, (IntPtr)'\r', IntPtr.Zero);
                // WndProc is protected, so reflection hands the message straight to the inner
                // TextBox.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { message });
                Assert.True(form.OK);
            }
        }
    }
}
