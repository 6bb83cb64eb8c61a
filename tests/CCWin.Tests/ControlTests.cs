/*
 * Tests skin controls one at a time by rendering each onto a known background through Paint.Of, or
 * by calling its handlers by name. It then checks single pixel colours and the state properties
 * those handlers set. Each sampled point is chosen to land on one feature, such as a border, fill,
 * title or icon, so changes to layout, padding or default colours move what these tests read. The
 * two watermark checks read the real screen and need their form shown and uncovered.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class ControlTests
    {
        [Fact]
        public void SkinLabel_DrawsEachArtStyle_SuitsDarkParent_AndTrimsToWidth()
        {
            // This dark parent is what ForeColorSuit is checked against near the end.
            Panel dark = new Panel { BackColor = Color.FromArgb(20, 20, 40) };
            SkinLabel label = new SkinLabel { Text = "标签 Label", AutoSize = false, Size = new Size(120, 30), ForeColor = Color.Blue, BorderColor = Color.Red, BorderSize = 2 };
            dark.Controls.Add(label);
            foreach (ArtTextStyle style in new[] { ArtTextStyle.Border, ArtTextStyle.Relievo, ArtTextStyle.Forme, ArtTextStyle.Anamorphosis })
            {
                label.ArtTextStyle = style;
                Bitmap bitmap = Paint.Of(label, Color.Green);
                Assert.True(Paint.Has(bitmap, c => Paint.Near(c, Color.Blue, 40)), style + " draws the text");
                // Color.Green and the blue text both have red 0, so R over 90 with B under 100 can
                // only come from the red border colour drawn by the effect.
                Assert.True(Paint.Has(bitmap, c => c.R > 90 && c.B < 100), style + " draws the effect");
            }
            label.ForeColorSuit = true;
            // With the suit on, near-white pixels must appear over the dark parent.
            Assert.True(Paint.Has(Paint.Of(label, Color.Green), c => c.R > 230 && c.G > 230 && c.B > 230));

            string cut = label.SetStrLeng("一段很长很长的文字，要截到宽度以内", label.Font, 60);
            // Together with the next line, the cut must be non-empty, fit in 60 pixels, and leave
            // no room for one more wide character.
            Assert.True(cut.Length > 0 && TextRenderer.MeasureText(cut, label.Font).Width <= 60);
            Assert.True(TextRenderer.MeasureText(cut + "长", label.Font).Width > 60);
        }

        [Fact]
        public void SkinGroupBox_DrawsRoundedFrameAndTitleBadge()
        {
            SkinGroupBox box = new SkinGroupBox { Text = "分组", Size = new Size(160, 100), BorderColor = Color.Red, RectBackColor = Color.Yellow, TitleRectBackColor = Color.Blue, TitleBorderColor = Color.Blue };
            Bitmap bitmap = Paint.Of(box, Color.Black);
            // Sample heights follow the measured title height, so a font change moves these points
            // with it.
            int titleHeight = TextRenderer.MeasureText(box.Text, box.Font).Height;
            // x 1 halfway down is on the red frame's left edge, and (80,60) inside the frame is
            // the yellow fill.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(1, 60).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(80, 60).ToArgb());
            // Two pixels above the title's measured bottom, at x 8, is inside the blue title
            // badge.
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(8, titleHeight - 2).ToArgb());
            // Only half a title height down, x 1 is not yet red, so the straight left edge stops
            // short of the top.
            Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(1, 1 + titleHeight / 2).ToArgb());
        }

        [Fact]
        public void SkinTextBox_FrameFollowsHover_AndIconButtonRaisesIconClick()
        {
            SkinTextBox box = new SkinTextBox { Icon = new Bitmap(20, 20), IconIsButton = true };
            // (0,14) lies on the outer frame: grey A0A0A0 at rest, 3399FF once hovered.
            Assert.Equal(Color.FromArgb(0xA0, 0xA0, 0xA0).ToArgb(), Paint.Of(box, Color.Black).GetPixel(0, 14).ToArgb());
            // Entering the inner text box is enough to put the outer control in Hover.
            Paint.Call(box.SkinTxt, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(ControlState.Hover, box.MouseState);
            Assert.Equal(Color.FromArgb(0x33, 0x99, 0xFF).ToArgb(), Paint.Of(box, Color.Black).GetPixel(0, 14).ToArgb());

            int clicks = 0;
            box.IconClick += delegate { clicks++; };
            Point icon = new Point(box.Width - 12, 12);
            Paint.Call(box, "OnMouseDown", Paint.Mouse(MouseButtons.Left, icon));
            Assert.Equal(ControlState.Pressed, box.IconMouseState);
            Paint.Call(box, "OnMouseUp", Paint.Mouse(MouseButtons.Left, icon));
            // A release away from the icon must not raise IconClick, so only the earlier release
            // counts.
            Paint.Call(box, "OnMouseUp", Paint.Mouse(MouseButtons.Left, new Point(10, 12)));
            Assert.Equal(1, clicks);
            // The right padding keeps text clear of the icon: 5 + 20 icon width + 3 = 28.
            Assert.Equal(5 + 20 + 3, box.Padding.Right);

            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty })
            {
                Button other = new Button();
                box.Top = 40;
                box.SkinTxt.WaterText = "水印水印";
                box.SkinTxt.WaterColor = Color.Red;
                form.Controls.AddRange(new Control[] { other, box });
                form.Show();
                other.Focus();
                box.SkinTxt.Refresh();
                Application.DoEvents();
                Rectangle r = box.SkinTxt.RectangleToScreen(box.SkinTxt.ClientRectangle);
                Bitmap shot = new Bitmap(r.Width, r.Height);
                using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                Assert.True(Paint.Has(shot, c => c.R > 150 && c.G < 110 && c.B < 110));
            }
        }

        [Fact]
        public void SkinHScrollBar_TrackerFollowsMouse_AndThumbDragChangesValue()
        {
            using (Form form = new Form())
            {
                SkinHScrollBar bar = new SkinHScrollBar { Width = 200, Height = 17, Maximum = 100, LargeChange = 10, SmallChange = 1 };
                form.Controls.Add(bar);
                form.Show();
                MouseStateTracker tracker = (MouseStateTracker)typeof(SkinHScrollBar).GetField("_mouseStateTracker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
                Rectangle first, last, track, thumb;
                tracker.GetRectangles(out first, out last, out track, out thumb);
                // The first arrow starts at the left with the full 17-pixel height; the last
                // starts its own width before the right end, so both share one width.
                Assert.Equal(new Rectangle(0, 0, first.Width, 17), first);
                Assert.Equal(200 - first.Width, last.X);

                Point arrow = new Point(last.X + last.Width / 2, 8);
                Paint.Call(bar, "OnMouseDown", Paint.Mouse(MouseButtons.Left, arrow));
                Assert.Equal(ControlState.Pressed, tracker.LastArrowState);
                Paint.Call(bar, "OnMouseUp", Paint.Mouse(MouseButtons.Left, arrow));
                // The pointer is still over the arrow after release, so the state falls back to
                // Hover, not Normal.
                Assert.Equal(ControlState.Hover, tracker.LastArrowState);

                // Rectangles are read again because the arrow click may have moved the thumb.
                tracker.GetRectangles(out first, out last, out track, out thumb);
                Point grip = new Point(thumb.X + thumb.Width / 2, 8);
                Paint.Call(bar, "OnMouseDown", Paint.Mouse(MouseButtons.Left, grip));
                Paint.Call(bar, "OnMouseMove", Paint.Mouse(MouseButtons.Left, new Point(grip.X + 60, 8)));
                Assert.Equal(ControlState.Pressed, tracker.ThumbState);
                Paint.Call(bar, "OnMouseUp", Paint.Mouse(MouseButtons.Left, new Point(grip.X + 60, 8)));
                // The 25 to 45 range leaves slack for how arrow width and thumb length turn 60
                // pixels into value steps.
                Assert.InRange(bar.Value, 25, 45);
                tracker.GetRectangles(out first, out last, out track, out thumb);
                Assert.True(thumb.Contains(grip.X + 60, 8));
            }
        }

        [Fact]
        public void SkinComboBox_ButtonHoverAndGradientItems()
        {
            using (Form form = new Form())
            {
                SkinComboBox combo = new SkinComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 150, WaterText = "水印" };
                combo.Items.AddRange(new object[] { "一", "二" });
                form.Controls.Add(combo);
                form.Show();
                Application.DoEvents();
                Rectangle button = combo.GetButtonRect();
                // The drop-down button ends one pixel inside the right edge.
                Assert.Equal(combo.Width - 1, button.Right);
                Assert.True(button.Width > 0);
                Paint.Call(combo, "OnMouseMove", Paint.Mouse(MouseButtons.None, new Point(button.X + 2, button.Y + 2)));
                Assert.Equal(ControlState.Hover, combo.GetControlState());
                Paint.Call(combo, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(ControlState.Normal, combo.GetControlState());

                Bitmap bitmap = new Bitmap(150, 40);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Item 0 is drawn selected into the top 20 pixels and item 1 unselected into
                    // the next 20.
                    Paint.Call(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 150, 20), 0, DrawItemState.Selected));
                    Paint.Call(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 20, 150, 20), 1, DrawItemState.None));
                }
                // The selected item has an ItemBorderColor edge and a gradient from MouseColor at
                // y 3 to MouseGradientColor at y 17; the unselected one is plain DropBackColor.
                Assert.True(Paint.Near(bitmap.GetPixel(1, 2), combo.ItemBorderColor, 40));
                Assert.True(Paint.Near(bitmap.GetPixel(140, 3), combo.MouseColor));
                Assert.True(Paint.Near(bitmap.GetPixel(140, 17), combo.MouseGradientColor));
                Assert.Equal(combo.DropBackColor.ToArgb(), bitmap.GetPixel(140, 30).ToArgb());
            }
        }

        [Fact]
        public void SkinAnimatorImg_CutsFramesAlongXOrY_AndPlaysThem()
        {
            Color[] colors = { Color.Red, Color.Lime, Color.Blue };
            Bitmap strip = new Bitmap(30, 10);
            Bitmap column = new Bitmap(10, 30);
            for (int i = 0; i < 3; i++)
                using (Graphics g = Graphics.FromImage(strip)) g.FillRectangle(new SolidBrush(colors[i]), i * 10, 0, 10, 10);
            for (int i = 0; i < 3; i++)
                using (Graphics g = Graphics.FromImage(column)) g.FillRectangle(new SolidBrush(colors[i]), 0, i * 10, 10, 10);
            foreach (bool yAxis in new[] { false, true })
            {
                // With three frames and a 10 by 10 control, one frame fills it and (5,5) shows
                // that frame's colour.
                SkinAnimatorImg animator = new SkinAnimatorImg { Image = yAxis ? column : strip, YAxis = yAxis, FrameNumber = 3, FrameRate = 50, Size = new Size(10, 10) };
                Assert.Equal(Color.Red.ToArgb(), Paint.Of(animator, Color.Black).GetPixel(5, 5).ToArgb());
                // The tick handler is called directly, so no timer is waited on; each call
                // advances one frame.
                Paint.Call(animator, "FrameTimer_Tick", animator, EventArgs.Empty);
                Assert.Equal(Color.Lime.ToArgb(), Paint.Of(animator, Color.Black).GetPixel(5, 5).ToArgb());
                Paint.Call(animator, "FrameTimer_Tick", animator, EventArgs.Empty);
                // Two more ticks show blue and then wrap from the last frame back to red.
                Paint.Call(animator, "FrameTimer_Tick", animator, EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), Paint.Of(animator, Color.Black).GetPixel(5, 5).ToArgb());
                animator.Dispose();
            }

            // With the animation off, the frame chosen is shown, and Stretch fills the control with it.
            using (SkinAnimatorImg still = new SkinAnimatorImg { Image = strip, FrameNumber = 3, AnimatorStart = false, Size = new Size(20, 20) })
            {
                // OneFrame counts from 1: 2 picks the second, lime frame.
                still.OneFrame = 2;
                Assert.Equal(Color.Lime.ToArgb(), Paint.Of(still, Color.Black).GetPixel(5, 5).ToArgb());
                still.Stretch = true;
                // Unstretched, the 10-pixel frame covers only the top-left of the 20 by 20
                // control; stretched, (15,15) turns lime too, with slack for scaling blur.
                Assert.True(Paint.Near(Paint.Of(still, Color.Black).GetPixel(15, 15), Color.Lime));
            }
        }

        [Fact]
        public void SkinToolTip_DrawsGradientBorderTitleAndImage()
        {
            SkinToolTip tip = new SkinToolTip { BackColor = Color.White, ToolTipTitle = "标题", Image = new Bitmap(16, 16) };
            tip.ColorTable.BackHover = Color.Blue;
            tip.ColorTable.Border = Color.Red;
            tip.ColorTable.TitleFore = Color.Black;
            tip.ColorTable.TipFore = Color.Black;
            // A null title font throws; setting the current font again is accepted.
            Assert.Throws<ArgumentNullException>(() => tip.TitleFont = null);
            tip.TitleFont = tip.TitleFont;
            Bitmap bitmap = new Bitmap(200, 80);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Label owner = new Label())
            {
                Paint.Call(tip, "SkinToolTip_Draw", tip, new DrawToolTipEventArgs(g, null, owner, new Rectangle(0, 0, 200, 80), "提示内容", Color.White, Color.Black, owner.Font));
            }
            // Red at (0,40) is the left border. White near the top and blue near the bottom right
            // show the back going from white toward BackHover.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 40).ToArgb());
            Assert.True(bitmap.GetPixel(100, 2).B > 240 && bitmap.GetPixel(100, 2).R > 200);
            Assert.True(bitmap.GetPixel(190, 77).R < 60 && bitmap.GetPixel(190, 77).B > 200);
            // Some near-black pixel must come from the black title or tip text.
            Assert.True(Paint.Has(bitmap, c => c.R < 40 && c.G < 40 && c.B < 40));
            Assert.Equal(ToolTipIcon.Info, tip.ToolTipIcon);
        }
    }
}
