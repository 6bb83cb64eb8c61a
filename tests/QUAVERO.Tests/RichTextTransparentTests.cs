/*
 * Checks RichTextTransparent's hint behaviour. While the box is empty and unfocused, it shows one
 * hint line in GrayText yet reports an empty Text. Focusing it removes the hint and switches to
 * ControlText. Typed text survives focus moving away and back, and clearing the box and leaving it
 * brings the hint back. The extra TextBox gives focus somewhere to go.
 */
using System.Drawing;
using System.Windows.Forms;
using QUAVERO;
using Xunit;

namespace QUAVERO.Tests
{
    public class RichTextTransparentTests
    {
        private const string Hint = "请输入UKey名称或位置模糊查询";

        [Fact]
        public void HintShowsWhileEmptyAndGivesWayToTypedText()
        {
            using (Form form = new Form())
            {
                RichTextTransparent box = new RichTextTransparent();
                TextBox other = new TextBox();
                form.Controls.Add(other);
                form.Controls.Add(box);
                form.Show();
                Application.DoEvents();
                // Lines holds the hint while Text is empty, so code reading Text never sees the
                // hint as input.
                Assert.Equal(new[] { Hint }, box.Lines);
                Assert.Equal("", box.Text);
                Assert.Equal(SystemColors.GrayText, box.ForeColor);

                form.ActiveControl = box;
                Assert.Empty(box.Lines);
                Assert.Equal(SystemColors.ControlText, box.ForeColor);

                box.AppendText("U盾");
                // Focus is moved away, back and away again to show that leaving with text does not
                // put the hint back.
                form.ActiveControl = other;
                form.ActiveControl = box;
                form.ActiveControl = other;
                Assert.Equal("U盾", box.Text);

                form.ActiveControl = box;
                // The text is cleared while the box has focus, so the hint can only return when
                // focus leaves.
                box.Text = "";
                form.ActiveControl = other;
                Assert.Equal(new[] { Hint }, box.Lines);
                Assert.Equal(SystemColors.GrayText, box.ForeColor);
            }
        }
    }
}
