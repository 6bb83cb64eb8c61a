/*
 * Reads the real screen to check that a drop-down SkinComboBox draws its red watermark while empty
 * and not once it holds text.
 */
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class ComboWatermarkTests
    {
        private static bool ShowsRed(Control control)
        {
            control.Refresh();
            Application.DoEvents();
            Rectangle r = control.RectangleToScreen(control.ClientRectangle);
            Bitmap shot = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            // Red is matched with slack, R over 150 and G and B under 110, so smoothed text edges
            // still count.
            return Paint.Has(shot, c => c.R > 150 && c.G < 110 && c.B < 110);
        }

        [Fact]
        public void SkinComboBox_DropDownShowsWaterTextOnlyWhileEmpty()
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty })
            {
                Button other = new Button { Top = 40 };
                SkinComboBox combo = new SkinComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 150, WaterText = "水印水印", WaterColor = Color.Red };
                form.Controls.AddRange(new Control[] { other, combo });
                form.Show();
                // Focus moves to the other button so the combo is not focused when its pixels are
                // read.
                other.Focus();
                Assert.True(ShowsRed(combo));
                combo.Text = "文字";
                Assert.False(ShowsRed(combo));
            }
        }
    }
}
