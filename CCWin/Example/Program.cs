/*
 * Builds one demo window that shows the library's controls, helpers and forms side by side. The
 * constructor creates every sample in order. Inline samples go into the scrolling controls panel
 * through Add, and samples that open a form go into the top buttons strip through AddButton. Some
 * samples share state: the strip bitmap feeds the animator, the average-colour label and the
 * SkinMain shape, while the tooltip and the popup are built once and reused by their buttons. Main
 * turns on visual styles before it constructs the form, then runs the form as the message loop.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin;
using CCWin.Imaging;
using CCWin.SkinClass;
using CCWin.SkinControl;

namespace CCWin.Example
{
    /// <summary>
    /// CCWin 示例：一个窗口里展示各个控件。窗体类示例的按钮加在 buttons 里，一行一个。
    /// </summary>
    internal class MainForm : Form
    {
        /// <summary>
        /// Top strip for the buttons that open separate forms; AutoSize lets it grow to fit however
        /// many buttons AddButton puts in.
        /// </summary>
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        /// <summary>
        /// Receives every inline sample through Add; AutoScroll lets the samples run past the
        /// window's edge.
        /// </summary>
        private readonly FlowLayoutPanel controls = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// Kept as a field rather than a local, so the tip button's handler reuses one tooltip that
        /// is configured once below.
        /// </summary>
        private readonly SkinToolTip toolTip = new SkinToolTip();

        public MainForm()
        {
            Text = "CCWin 示例";
            ClientSize = new Size(980, 640);
            BackColor = Color.FromArgb(230, 240, 250);
            // Added before buttons so that, in WinForms docking order, the Top strip takes its
            // height first and the Fill panel gets the space that is left.
            Controls.Add(controls);
            Controls.Add(buttons);

            // 1. SkinLabel：四种艺术字样式、ForeColorSuit、SetStrLeng
            foreach (ArtTextStyle style in new[] { ArtTextStyle.Border, ArtTextStyle.Relievo, ArtTextStyle.Forme, ArtTextStyle.Anamorphosis })
            {
                // Every label gets the same border size and colours, so ArtTextStyle is the only
                // thing that differs between the four.
                Add(new SkinLabel { Text = style.ToString(), ArtTextStyle = style, BorderSize = 2, BorderColor = Color.Orange, ForeColor = Color.Navy, Font = new Font("微软雅黑", 14F), AutoSize = true });
            }
            Panel dark = Add(new Panel { BackColor = Color.FromArgb(40, 40, 60), Size = new Size(240, 40) });
            SkinLabel suit = new SkinLabel { ForeColorSuit = true, AutoSize = true, Location = new Point(6, 10) };
            // The width of 220 plus the label's x of 6 stays inside the 240-pixel dark panel.
            suit.Text = suit.SetStrLeng("ForeColorSuit 与 SetStrLeng 截断的很长的文字", suit.Font, 220);
            dark.Controls.Add(suit);

            // 2. SkinGroupBox：圆角边框和标题块
            SkinGroupBox group = Add(new SkinGroupBox { Text = "分组框", Size = new Size(200, 90), BorderColor = Color.SteelBlue, TitleBorderColor = Color.SteelBlue, RectBackColor = Color.AliceBlue, TitleRectBackColor = Color.LightSkyBlue, Radius = 10 });

            // 3. SkinTextBox：九宫格边框、水印、图标按钮
            SkinTextBox textBox = Add(new SkinTextBox { Width = 200, Icon = SystemIcons.Information.ToBitmap(), IconIsButton = true });
            textBox.SkinTxt.WaterText = "水印：请输入用户名";
            Label iconClicks = Add(new Label { AutoSize = true, Text = "IconClick: 0" });
            int clicks = 0;
            // The handler captures clicks, so the count keeps growing across clicks for the life
            // of the form.
            textBox.IconClick += delegate { iconClicks.Text = "IconClick: " + (++clicks); };

            // 4. SkinHScrollBar：绘制的轨道、箭头、滑块
            SkinHScrollBar scrollBar = Add(new SkinHScrollBar { Width = 220, Maximum = 100, LargeChange = 20 });
            Label scrollValue = Add(new Label { AutoSize = true, Text = "Value: 0" });
            // Value is read when the event fires, so the label always shows the current position.
            scrollBar.ValueChanged += delegate { scrollValue.Text = "Value: " + scrollBar.Value; };

            // 5. SkinComboBox：皮肤按钮和边框、渐变高亮的列表项、DropDown 样式的水印
            SkinComboBox list = Add(new SkinComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 });
            list.Items.AddRange(new object[] { "北京", "上海", "广州" });
            // Preselects the first city so the list does not start blank.
            list.SelectedIndex = 0;
            SkinComboBox water = Add(new SkinComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 150, WaterText = "水印：选择城市" });
            water.Items.AddRange(new object[] { "深圳", "杭州" });

            // 6. SkinAnimatorImg：四帧的图像条
            Bitmap strip = new Bitmap(160, 40);
            using (Graphics g = Graphics.FromImage(strip))
            {
                Color[] colors = { Color.Tomato, Color.Gold, Color.LimeGreen, Color.DodgerBlue };
                // Each of the four 40-pixel frames gets a 32-pixel circle with a 4-pixel margin;
                // for example, frame i = 2 spans x 80–119 and its circle spans x 84–116.
                for (int i = 0; i < 4; i++)
                {
                    g.FillEllipse(new SolidBrush(colors[i]), i * 40 + 4, 4, 32, 32);
                    // Font here is the form's own font; the offset of 15, 13 puts the digit near
                    // the circle's centre.
                    g.DrawString((i + 1).ToString(), Font, Brushes.Black, i * 40 + 15, 13);
                }
            }
            // Size matches one frame (160 / 4 = 40), so FrameNumber has to agree with the strip's
            // width.
            Add(new SkinAnimatorImg { Image = strip, FrameNumber = 4, FrameRate = 300, StartTime = 300, Size = new Size(40, 40) });

            // 7. SkinToolTip：渐变背景、标题、图像
            toolTip.ColorTable.BackHover = Color.LightSkyBlue;
            toolTip.ColorTable.Border = Color.SteelBlue;
            toolTip.ColorTable.TitleFore = Color.Navy;
            toolTip.ColorTable.TipFore = Color.Black;
            toolTip.BackColor = Color.White;
            toolTip.ToolTipTitle = "提示标题";
            toolTip.Image = SystemIcons.Information.ToBitmap();
            Button tipButton = Add(new Button { Text = "显示 SkinToolTip", AutoSize = true });
            // Shows the tip at (0, button height) relative to the button, which places it just
            // under the button.
            tipButton.Click += delegate { toolTip.Show("SkinToolTip 的提示内容", tipButton, 0, tipButton.Height); };
            ActiveControl = tipButton;
            // Fires once, after the form first appears, so the tooltip shows up without a click.
            Shown += delegate { tipButton.PerformClick(); };

            // 8. 颜色和图像帮助类
            HSL hsl = ColorConverterEx.RgbToHsl(new RGB(Color.Tomato));
            // Converting back lets the label show whether the HSL round trip returns Tomato's
            // components.
            RGB back = ColorConverterEx.HslToRgb(hsl);
            string grays = "";
            // Walks every GrayscaleStyle value, so a new member shows up in the label without
            // changes here; only R of each gray result is printed.
            foreach (GrayscaleStyle style in Enum.GetValues(typeof(GrayscaleStyle)))
            {
                grays += style + "=" + ColorConverterEx.RgbToGray(new RGB(Color.Tomato), style).R + " ";
            }
            Add(new Label
            {
                AutoSize = true,
                Text = "Tomato → HSL(" + hsl.Hue + ", " + hsl.Saturation.ToString("0.00") + ", " + hsl.Luminance.ToString("0.00") + ") → RGB(" + back.R + "," + back.G + "," + back.B + ")\n"
                    + "灰度: " + grays + "\n图像条平均色: " + BitmapHelper.GetImageAverageColor(strip)
            });
            // The 50×30 ellipse drawn at (4, 4) fits inside this 60×40 panel.
            Panel smooth = Add(new Panel { Size = new Size(60, 40) });
            smooth.Paint += delegate(object s, PaintEventArgs e)
            {
                // AntiAliasGraphics is disposed when the block ends, so its setting applies only
                // to this ellipse.
                using (new AntiAliasGraphics(e.Graphics))
                {
                    e.Graphics.DrawEllipse(Pens.DarkRed, 4, 4, 50, 30);
                }
            };

            // 9. 集合：ChatListItemCollection 与 CustomSysButtonCollection 保持所有者的有序项
            ChatListBox chatList = new ChatListBox();
            ChatListItemCollection items = new ChatListItemCollection(chatList);
            ChatListItem first = new ChatListItem(), second = new ChatListItem(), third = new ChatListItem();
            items.Add(first);
            items.Add(second);
            // After Insert(0, third) the order is third, first, second, so the label should read
            // Count=3, IndexOf(third)=0 and IndexOf(second)=2.
            items.Insert(0, third);
            // This form is never shown; it only serves as the owner for the collection.
            TalteNiaMain mainForm = new TalteNiaMain();
            CustomSysButtonCollection sysButtons = new CustomSysButtonCollection(mainForm);
            CmSysButton sysButton = new CmSysButton();
            sysButtons.AddRange(new[] { new CmSysButton(), sysButton });
            // RemoveAt(0) drops the unnamed button, which leaves sysButton at index 0 and Count at
            // 1.
            sysButtons.RemoveAt(0);
            Add(new Label
            {
                AutoSize = true,
                Text = "ChatListItemCollection: Count=" + items.Count + ", IndexOf(third)=" + items.IndexOf(third) + ", IndexOf(second)=" + items.IndexOf(second)
                    + ", owner set: " + (second.OwnerChatListBox == chatList)
                    + "\nCustomSysButtonCollection: Count=" + sysButtons.Count + ", IndexOf=" + sysButtons.IndexOf(sysButton) + ", owner set: " + (sysButton.OwnerForm == mainForm)
            });

            // Each click adds a new rich text box to the sample panel and hands it to a new
            // capture form.
            AddButton("截图 capture", delegate { new FrmCapture(Add(new RtfRichTextBox { Size = new Size(240, 120) })).Show(); });
            // 10. 窗体类：TalteNiaMain（带一个自定义标题栏按钮）、MessageBoxEx、SkinMain（图像条作外形，金色圆挖空；右键关闭）、ContextMenuForm、PassKey
            AddButton("TalteNiaMain", delegate { TalteNiaMain form = new TalteNiaMain { Text = "TalteNiaMain 窗体", Size = new Size(420, 260), BackColor = Color.FromArgb(97, 159, 215), TitleSuitColor = true, ShadowWidth = 8, StartPosition = FormStartPosition.CenterScreen }; CmSysButton help = new CmSysButton { NormlBack = SystemIcons.Question.ToBitmap(), Size = new Size(20, 20) }; help.Click += delegate { form.Text = "单击了自定义按钮"; form.Invalidate(); }; form.SysButtonItems.Add(help); form.Show(); });
            // Text here is the main form's title, so the returned DialogResult shows up in its
            // caption.
            AddButton("MessageBoxEx", delegate { Text = "CCWin 示例 - MessageBoxEx 返回 " + MessageBoxEx.Show("要保存对文件的修改吗？\nEsc 取消，Ctrl+C 复制标题和文本。", "MessageBoxEx", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); });
            // The Manual start position makes the form honour Location, which is set relative to
            // the main form's current screen position.
            AddButton("SkinMain", delegate { SkinMain shape = new SkinMain { SkinBack = strip, SkinTrankColor = Color.Gold, Size = new Size(480, 120), Location = new Point(Left + 100, Top + 300), StartPosition = FormStartPosition.Manual }; shape.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) shape.Close(); }; shape.Show(); });
            // Built once, outside the handlers, so one popup is toggled instead of a new one being
            // made on each click.
            ContextMenuForm popup = new ContextMenuForm();
            ListBox cities = new ListBox { IntegralHeight = false };
            cities.Items.AddRange(new object[] { "北京", "上海", "广州", "深圳", "杭州" });
            popup.SetContainingControl(cities);
            // sender is the clicked button, and the popup is shown anchored just below it.
            AddButton("ContextMenuForm", (s, e) => { if (popup.Visible) popup.Hide(); else popup.Show((Control)s, new Point(0, ((Control)s).Height), 240); });
            TextBox password = Add(new TextBox { Width = 160 });
            // PointToScreen gives the password box's bottom-left corner in screen coordinates for
            // the new form, and a new form is made on each click.
            AddButton("PassKey", delegate { Point p = password.PointToScreen(new Point(0, password.Height)); new PassKey(p.X, p.Y, password).Show(); });
        }

        /// <summary>
        /// Generic so that callers keep the concrete type and can go on configuring the control;
        /// the 8-pixel margin spaces the samples in the flow panel.
        /// </summary>
        private T Add<T>(T control) where T : Control
        {
            control.Margin = new Padding(8);
            controls.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 加一个打开窗体示例的按钮。
        /// </summary>
        private void AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            buttons.Controls.Add(button);
        }

        /// <summary>
        /// WinForms needs a single-threaded apartment for the clipboard, drag-and-drop and common
        /// dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Runs before MainForm is constructed, so every control gets visual styles.
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
