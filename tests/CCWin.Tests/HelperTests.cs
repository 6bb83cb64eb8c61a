/*
 * Checks the colour conversions, image averaging, the AntiAliasGraphics scope and the two item
 * collections, using small hand-computed cases.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CCWin;
using CCWin.Imaging;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ColorAndImageHelpers()
        {
            // Pure red gives hue 0, full saturation and luminance 0.5. HSL (120, 1, 0.5) converts
            // back to pure green.
            HSL hsl = ColorConverterEx.RgbToHsl(new RGB(Color.FromArgb(255, 0, 0)));
            Assert.Equal(0, hsl.Hue);
            Assert.Equal(1.0, hsl.Saturation);
            Assert.Equal(0.5, hsl.Luminance);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ColorConverterEx.HslToRgb(new HSL(120, 1.0, 0.5)).Color.ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), ColorConverterEx.HSLToColor(ColorConverterEx.ColorToHSL(Color.Blue)).ToArgb());

            RGB red = new RGB(Color.Red);
            // 76 equals 255 × 0.299 = 76.2 rounded down, and 54 equals 255 × 0.2126 = 54.2 rounded
            // down. Red alone therefore keeps only its own weight in each style.
            Assert.Equal(76, ColorConverterEx.RgbToGray(red).R);
            Assert.Equal(76, ColorConverterEx.RgbToGray(red, GrayscaleStyle.RMY).G);
            Assert.Equal(54, ColorConverterEx.RgbToGray(red, GrayscaleStyle.Y).B);

            Bitmap bitmap = new Bitmap(2, 1);
            bitmap.SetPixel(0, 0, Color.FromArgb(200, 100, 0));
            bitmap.SetPixel(1, 0, Color.FromArgb(0, 100, 201));
            // The channel means are (200+0)/2 = 100, (100+100)/2 = 100 and (0+201)/2 = 100.5,
            // which comes out as 100.
            Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), BitmapHelper.GetImageAverageColor(bitmap).ToArgb());

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.None;
                // Anti-aliasing holds only inside the using block. Disposing puts back the mode
                // found on entry, here None.
                using (new AntiAliasGraphics(g))
                {
                    Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                }
                Assert.Equal(SmoothingMode.None, g.SmoothingMode);
            }
        }

        [Fact]
        public void Collections_KeepOwnersOrderedItems()
        {
            ChatListBox box = new ChatListBox();
            ChatListItemCollection items = new ChatListItemCollection(box);
            ChatListItem a = new ChatListItem(), b = new ChatListItem(), c = new ChatListItem();
            // After AddRange of a and b, a second Add of a, an Insert at 0 and a Remove of a, c
            // and b lead the list.
            items.AddRange(new[] { a, b });
            items.Add(a);
            items.Insert(0, c);
            items.Remove(a);
            Assert.Equal(new[] { c, b }, new[] { items[0], items[1] });
            // Adding sets each item's owner to the box the collection was built for.
            Assert.Same(box, c.OwnerChatListBox);
            Assert.Throws<IndexOutOfRangeException>(() => items.Insert(2, a));

            TalteNiaMain form = new TalteNiaMain();
            CustomSysButtonCollection buttons = new CustomSysButtonCollection(form);
            CmSysButton x = new CmSysButton(), y = new CmSysButton(), z = new CmSysButton();
            // Adding x and y, then inserting z at 1, gives x, z, y. Removing index 0 leaves z, y.
            buttons.AddRange(new[] { x, y });
            buttons.Insert(1, z);
            buttons.RemoveAt(0);
            Assert.Equal(2, buttons.Count);
            Assert.Equal(new[] { z, y }, new[] { buttons[0], buttons[1] });
            Assert.Same(form, z.OwnerForm);
            // Reading past Count throws IndexOutOfRangeException rather than returning null.
            Assert.Throws<IndexOutOfRangeException>(() => buttons[2].ToString());
        }

        [Fact]
        public void Collections_CopyToTakesOnlyTheLiveItems()
        {
            CustomSysButtonCollection buttons = new CustomSysButtonCollection(new TalteNiaMain());
            CmSysButton[] none = new CmSysButton[0];
            // An empty collection copies nothing, so a zero-length array is accepted. One button
            // then fills a one-element array.
            buttons.CopyTo(none, 0);
            CmSysButton x = new CmSysButton();
            buttons.Add(x);
            CmSysButton[] copy = new CmSysButton[1];
            buttons.CopyTo(copy, 0);
            Assert.Same(x, copy[0]);
        }
    }
}
