/*
 * Feeds each of the editor's drop-down parts synthetic mouse, key and text input through the Paint
 * helpers. Each test then checks both the control's own state and what its events hand out.
 * Handlers are attached before the input, so every raised event is counted, and each test builds
 * its controls fresh.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ColorControls;
using ColorPalette;
using ColorPicker;
using DropDownControls;
using FindReplace;
using FontEditing;
using TableControls;
using Xunit;

namespace CCWin.Tests
{
    /// <summary>The HTML editor's parts that run without a browser, joined as the editor joins them.</summary>
    public class EditorTests
    {
        [Fact]
        public void TableGrid_FollowsTheMouse_AndAClickReportsTheSize()
        {
            using (HostedDropDown dropDown = new HostedDropDown())
            {
                CellGridControl grid = dropDown.GetHostedControl();
                // Starting from a 0×0 selection in a 10×10 table means the 3×2 seen later can only
                // come from the mouse.
                grid.SetSelectionSize(new Size(0, 0));
                grid.SetTableSize(new Size(10, 10));
                Size reported = Size.Empty;
                grid.TableSizeChanged += (s, e) => reported = e.SelectedSize;

                // The cell in column 3, row 2: the grid starts two margins from the left and one from the top.
                Point cell = new Point(grid.Margin() * 2 + 2 * grid.CellScale() + 5, grid.Margin() + grid.CellScale() + 5);
                // A move with no button held only tracks the pointer. The selection grows to the
                // hovered cell, but TableSizeChanged stays silent, so reported is still empty.
                Paint.Call(grid, "OnMouseMove", Paint.Mouse(MouseButtons.None, cell));
                Assert.Equal(new Size(3, 2), grid.SelectionSize());
                Assert.Equal(Size.Empty, reported);

                // Down and up with the left button on the same cell make the click that finally
                // raises TableSizeChanged with the tracked size.
                Paint.Call(grid, "OnMouseDown", Paint.Mouse(MouseButtons.Left, cell));
                Paint.Call(grid, "OnMouseUp", Paint.Mouse(MouseButtons.Left, cell));
                Assert.Equal(new Size(3, 2), reported);

                // Escape dismisses the grid and reports a cancel.
                int cancels = 0;
                grid.SelectionChanged += (s, e) => cancels++;
                Assert.True((bool)Paint.Call(grid, "ProcessDialogKey", Keys.Escape));
                Assert.Equal(1, cancels);
            }
        }

        [Fact]
        public void ColorPaletteAndColorBox_ReportTheChosenColor()
        {
            ColorPickerItem item = new ColorPickerItem();
            // The palette is the control hosted first in the item's drop-down, and the item takes
            // up the colour it picks.
            Palette palette = (Palette)((ToolStripControlHost)item.DropDown.Items[0]).Control;
            int changes = 0;
            item.ColorChanged += (s, e) => changes++;
            // Third swatch of the second row: ColorTable[10].
            Paint.Call(palette, "OnMouseClick", Paint.Mouse(MouseButtons.Left, new Point(2 + 2 * 18 + 9, 2 + 18 + 9)));
            // With a 2-pixel border and an 18-pixel pitch, the click at (47, 29) is the centre of
            // column 2, row 1, both counted from zero. Landing on index 10 means the rows hold
            // eight swatches each (1 × 8 + 2).
            Color expected = ((Color[])Palette.ColorTable)[10];
            Assert.Equal(1, changes);
            Assert.Equal(expected, item.Color);
            Assert.Equal(expected, palette.SelectedColor);

            ColorBox box = new ColorBox();
            Color chosen = Color.Empty;
            box.ColorChanged += (s, e) => chosen = e.Color;
            // Hovering records the point, and the later click picks the colour there. The expected
            // value is the resource bitmap's pixel at the same (60, 25), so the box reads its
            // image at client coordinates without scaling.
            Paint.Call(box, "OnMouseMove", Paint.Mouse(MouseButtons.None, new Point(60, 25)));
            Paint.Call(box, "OnClick", EventArgs.Empty);
            Assert.Equal(CCWin.Properties.Resources.k1ZKUr1YNI.GetPixel(60, 25), chosen);
            Assert.Equal(chosen, box.SelectedColor);
        }

        [Fact]
        public void FontComboBox_ListsInstalledFonts_AndReportsTheOneSet()
        {
            // The editor writes the selection's font name into Text and reads the choice back.
            using (ToolStrip strip = new ToolStrip())
            {
                FontComboBox box = new FontComboBox();
                strip.Items.Add(box);
                int changes = 0;
                box.SelectedIndexChanged += (s, e) => changes++;
                string name = FontFamily.Families[FontFamily.Families.Length - 1].Name;
                // Setting Text to a family name selects the matching entry and raises
                // SelectedIndexChanged once.
                box.Text = name;
                Assert.Equal(FontFamily.Families.Length, box.Items.Count);
                Assert.Equal(name, box.GetSelectedFontName());
                Assert.Equal(1, changes);

                box.SetSelectedFontName(FontFamily.Families[0].Name);
                Assert.Equal(FontFamily.Families[0].Name, box.GetSelectedFontName());
                Assert.Equal(2, changes);
                using (Font font = box.GetSelectedFont())
                    Assert.Equal(FontFamily.Families[0].Name, font.Name);
            }
        }

        [Fact]
        public void FindReplaceDialog_HandsTextAndOptionsToItsCallbacks()
        {
            string calls = "";
            int resets = 0;
            // The arguments are, in order: the initial find text, a reset callback, the search
            // context, then the find-next, replace and replace-all callbacks (the last returns the
            // number replaced, here 2), and a final flag.
            using (FindReplaceDialog dialog = new FindReplaceDialog("", () => resets++, SearchContext.Document,
                (find, whole, matchCase) => { calls += "next:" + find + whole + matchCase + ";"; return true; },
                (find, replace, whole, matchCase) => { calls += "replace:" + find + "/" + replace + whole + matchCase + ";"; return true; },
                (find, replace, whole, matchCase) => { calls += "all:" + find + "/" + replace + whole + matchCase + ";"; return 2; },
                false))
            {
                dialog.Show();
                // The spaces around the text are trimmed before any callback sees it, as the
                // logged calls show.
                Paint.Field<TextBox>(dialog, "findTextBox").Text = "  旧文字 ";
                Paint.Field<TextBox>(dialog, "replaceTextBox").Text = "新文字";
                Paint.Field<CheckBox>(dialog, "matchCaseCheckBox").Checked = true;
                Assert.Equal(2, resets);

                Paint.Field<Button>(dialog, "findNextButton").PerformClick();
                Paint.Field<Button>(dialog, "replaceButton").PerformClick();
                // Replace All always shows the count in a message box: close it once it is up.
                string caption = null;
                // A Forms timer ticks on the UI thread. The modal box runs its own message loop
                // while PerformClick is blocked, so the tick still fires and can close the box.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != dialog && form.Modal)
                        {
                            caption = form.Text;
                            closer.Stop();
                            form.Close();
                            return;
                        }
                    }
                };
                closer.Start();
                Paint.Field<Button>(dialog, "replaceAllButton").PerformClick();
                closer.Dispose();

                // whole is False because its box was never ticked, and matchCase is True from the
                // checkbox set above.
                Assert.Equal("next:旧文字FalseTrue;replace:旧文字/新文字FalseTrue;all:旧文字/新文字FalseTrue;", calls);
                Assert.Equal("10392", caption);
            }
        }
    }
}
