/*
 * Shows the library's custom forms on the real message loop and drives them with synthetic clicks
 * and keys. Pump lets moves and timer work settle before each assertion. Modal message boxes are
 * driven from a timer inside ShowMessageBox, because Show blocks until they close. The tests cover
 * caption buttons with the shadow form, message box layout, the shaped SkinMain and its layer,
 * ContextMenuForm and the PassKey keyboard.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class FormsTests
    {
        /// <summary>Runs the message loop until done() holds (at most about two seconds).</summary>
        private static void Pump(Func<bool> done)
        {
            // After 100 rounds of 20 ms it gives up without failing. Callers assert afterwards, so
            // a timeout shows up as that assertion failing.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Click(Control control, Point p)
        {
            // Both halves of a left click at one point, in the order a window receives them.
            Paint.Call(control, "OnMouseDown", Paint.Mouse(MouseButtons.Left, p));
            Paint.Call(control, "OnMouseUp", Paint.Mouse(MouseButtons.Left, p));
        }

        [Fact]
        public void TalteNiaMain_CaptionButtonsMaximiseRestoreMinimiseAndClose_ShadowFollows()
        {
            TalteNiaMain form = new TalteNiaMain { Text = "窗体", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 300, 200), ShadowWidth = 6 };
            CmSysButton custom = new CmSysButton();
            int customClicks = 0;
            custom.Click += delegate { customClicks++; };
            form.SysButtonItems.Add(custom);
            form.Show();
            TalteNiaForm shadow = null;
            Pump(() => (shadow = Application.OpenForms.OfType<TalteNiaForm>().FirstOrDefault()) != null);
            // ShadowWidth 6 puts the shadow 6 px outside each side: (100−6, 100−6) in size 300+12
            // by 200+12.
            Assert.Equal(new Rectangle(94, 94, 312, 212), shadow.Bounds);

            // 按钮从右往左：关闭 39 宽，最大化、最小化和自定义按钮各 28 宽。
            Click(form, new Point(191, 10));
            // With the buttons flush right on a 300-wide form, close spans 261–300, maximise
            // 233–261, minimise 205–233 and the custom button 177–205. So the click at 191 hit the
            // custom button, and 247, 219 and 280 below are the centres of maximise, minimise and
            // close.
            Assert.Equal(1, customClicks);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Click(form, new Point(247, 10));
            // Maximising fills the primary screen's full bounds, not only its working area.
            Pump(() => form.Bounds == screen);
            Assert.Equal(screen, form.Bounds);
            Pump(() => shadow.Width == screen.Width + 12);
            Assert.Equal(Rectangle.Inflate(screen, 6, 6), shadow.Bounds);
            // Maximised, the form is screen.Width wide, so the same button now spans width−67 to
            // width−39 and its centre is width−53.
            Click(form, new Point(screen.Width - 53, 10));
            Pump(() => form.Left == 100);
            Assert.Equal(new Rectangle(100, 100, 300, 200), form.Bounds);

            Click(form, new Point(219, 10));
            // The test waits on the shadow, which moves after the form. −32000 is where Windows
            // places minimised top-level windows, and the shadow keeps its −6 offset there.
            Pump(() => shadow.Left == -32006);
            Assert.Equal(new Point(-32000, -32000), form.Location);
            Assert.Equal(new Point(-32006, -32006), shadow.Location);

            Click(form, new Point(280, 10));
            Assert.True(form.IsDisposed);
            Assert.True(shadow.IsDisposed);
        }

        private static DialogResult ShowMessageBox(Action<MessageBoxForm> act, Func<DialogResult> show)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The tick runs on the UI thread inside the modal loop started by show. Stopping
                // the timer before act makes act run only once, for the first visible box.
                timer.Tick += delegate
                {
                    MessageBoxForm form = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        act(form);
                    }
                };
                timer.Start();
                return show();
            }
        }

        [Fact]
        public void MessageBoxEx_LaysOutIconTextAndButtons_ReturnsClickedResult_EscCancels_CtrlCCopies()
        {
            Rectangle icon = Rectangle.Empty, text = Rectangle.Empty;
            Rectangle[] buttons = null;
            int width = 0;
            DialogResult result = ShowMessageBox(form =>
            {
                icon = (Rectangle)Paint.Call(form, "get_IconRect");
                text = (Rectangle)Paint.Call(form, "get_MessageRect");
                buttons = form.Controls.OfType<SkinButton>().Select(b => b.Bounds).ToArray();
                width = form.Width;
                // Character 3 is what Ctrl+C types. The box copies the caption, a blank line and
                // the message to the clipboard.
                Paint.Call(form, "OnKeyPress", new KeyPressEventArgs((char)3));
                // YesNoCancel lays out Yes, No, Cancel, so the second button returns No.
                form.Controls.OfType<SkinButton>().ElementAt(1).PerformClick();
            }, () => MessageBoxEx.Show("要保存吗？", "标题", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));

            Assert.Equal(DialogResult.No, result);
            Assert.Equal(new Rectangle(16, 40, 32, 32), icon);
            Assert.Equal(icon.Right + 12, text.X);
            Assert.Equal(3, buttons.Length);
            // All buttons share one row at least 12 px below the icon, and sit 12 px apart.
            Assert.True(buttons.All(b => b.Top >= icon.Bottom + 12 && b.Top == buttons[0].Top));
            Assert.Equal(new[] { buttons[0].Right + 12, buttons[1].Right + 12 }, new[] { buttons[1].Left, buttons[2].Left });
            // The row is centred between x = 4 and width − 4: the gap from 4 to the first button
            // equals the gap from the last button to width − 4.
            Assert.Equal(buttons[0].Left - 4, width - 4 - buttons[2].Right);
            Assert.Equal("标题" + Environment.NewLine + Environment.NewLine + "要保存吗？", Clipboard.GetText());

            // Escape goes through ProcessDialogKey and maps to Cancel.
            Assert.Equal(DialogResult.Cancel, ShowMessageBox(form => Paint.Call(form, "ProcessDialogKey", Keys.Escape),
                () => MessageBoxEx.Show("文本", "标题", MessageBoxButtons.OKCancel, MessageBoxIcon.None)));
        }

        [Fact]
        public void SkinMain_TakesThePictureShape_LayerFollowsAndClosesWithIt()
        {
            // 左边红圆，右边金色方块；金色被 SkinTrankColor 挖掉。
            Bitmap picture = new Bitmap(100, 50);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.FillEllipse(Brushes.Red, 0, 0, 50, 50);
                g.FillRectangle(Brushes.Gold, 50, 0, 50, 50);
            }
            SkinMain main = new SkinMain { SkinBack = picture, SkinTrankColor = Color.Gold, Size = picture.Size, StartPosition = FormStartPosition.Manual, Location = new Point(200, 200) };
            main.Show();
            Pump(() => main.skin != null && main.skin.Visible);

            // (25, 25) is inside the red circle, (1, 1) is an untouched transparent corner outside
            // it, and (75, 25) is gold and cut out. So only the circle is left in the Region.
            Assert.True(main.Region.IsVisible(25, 25));
            Assert.False(main.Region.IsVisible(1, 1));
            Assert.False(main.Region.IsVisible(75, 25));
            // The skin layer covers the same bounds as the main form and owns it.
            Assert.Equal(main.Bounds, main.skin.Bounds);
            Assert.Same(main.skin, main.Owner);

            // Moving either form moves the other to the same place.
            main.skin.Location = new Point(260, 240);
            Assert.Equal(new Point(260, 240), main.Location);
            main.Location = new Point(300, 300);
            Assert.Equal(new Point(300, 300), main.skin.Location);

            // 不可移动时，左键按下不交给系统拖动（拖动结束时补发 MouseUp）。
            main.SkinMobile = false;
            int ups = 0;
            main.MouseUp += delegate { ups++; };
            Paint.Call(main, "OnMouseDown", Paint.Mouse(MouseButtons.Left, new Point(25, 25)));
            Assert.Equal(0, ups);

            // 去掉图像后，绘图层也不再有图像。
            main.SkinBack = null;
            Assert.Null(main.skin.BackgroundImage);

            main.Close();
            Assert.True(main.skin.IsDisposed);

            // 没有图像也能显示，绘图层照样建起来。
            SkinMain plain = new SkinMain { StartPosition = FormStartPosition.Manual, Location = new Point(200, 200) };
            plain.Show();
            Assert.NotNull(plain.skin);
            plain.Close();
        }

        [Fact]
        public void ContextMenuForm_PopsUpBelowParent_HidesOnDeactivateUnlessLocked()
        {
            using (Form owner = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) })
            using (ContextMenuForm menu = new ContextMenuForm())
            {
                Button parent = new Button { Bounds = new Rectangle(10, 10, 80, 24) };
                owner.Controls.Add(parent);
                owner.Show();
                ListBox list = new ListBox();
                menu.SetContainingControl(list);

                // The offset is in parent's coordinates, so (0, 24) places the menu just under the
                // 24-px-high button.
                menu.Show(parent, new Point(0, parent.Height), 200);
                Assert.True(menu.Visible);
                Assert.Equal(parent.PointToScreen(new Point(0, 24)), menu.Location);
                // SetContainingControl puts the list inside a host that fills the menu's client
                // area.
                Assert.Equal(menu.ClientRectangle, list.Parent.Bounds);

                menu.Locked = true;
                Paint.Call(menu, "OnDeactivate", EventArgs.Empty);
                Assert.True(menu.Visible);
                menu.Locked = false;
                Paint.Call(menu, "OnDeactivate", EventArgs.Empty);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void PassKey_TypesIntoTheBox_DeletesChangesCase_AndClosesOnEnter()
        {
            TextBox box = new TextBox();
            PassKey keyboard = new PassKey(300, 200, box);
            keyboard.Show();
            Pump(() => keyboard.Location == new Point(300, 200));
            Assert.Equal(new Point(300, 200), keyboard.Location);
            // Keys are found by their current label. After Caps, the letter keys must read in
            // capitals for key("B") to find one, and First throws if none matches.
            Func<string, SkinButton> key = text => keyboard.Controls.OfType<SkinButton>().First(b => b.Text == text);

            key("a").PerformClick();
            key("1").PerformClick();
            key("Caps").PerformClick();
            key("B").PerformClick();
            // Each key appends its label to the target box, and Caps has switched the letters to
            // upper case.
            Assert.Equal("a1B", box.Text);
            key("删除").PerformClick();
            Assert.Equal("a1", box.Text);
            SkinButton shift = key("Shift");
            shift.PerformClick();
            Assert.Same(shift.DownBack, shift.NormlBack);

            key("确定").PerformClick();
            Assert.True(keyboard.IsDisposed);
        }
    }
}
