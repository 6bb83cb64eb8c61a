/*
 * Drives the screen-capture form through a whole session without a real mouse. Each test opens the
 * form and enables it with a left press sent through the hook helper. It then drags out a
 * selection on the image box, works the tool buttons, and checks the selection rectangle, the
 * drawn bitmap, the undo history, the clipboard and which windows stay open. Handlers are called
 * and private fields are read by name through Paint, so renaming those members breaks these tests
 * rather than the build. Each step relies on the state the steps before it left.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using ColorPicker;
using Xunit;

namespace CCWin.Tests
{
    /// <summary>The capture tool as the example opens it; the global hook's events go through MouseHook's own procedure.</summary>
    public class CaptureTests
    {
        /// <summary>
        /// The Windows mouse message values, passed as the hook procedure's message argument in
        /// Hook.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205;

        [Fact]
        public void Capture_SelectsRegion_MovesAndResizesIt_RightClickClearsThenCloses()
        {
            FrmCapture capture = Open(new FrmCapture());
            ImageProcessBox box = Paint.Field<ImageProcessBox>(capture, "imageProcessBox");
            Assert.Equal(Screen.PrimaryScreen.Bounds, capture.Bounds);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, box.BaseImage.Size);
            // The form starts disabled; only the left press heard through the hook enables it,
            // which Select also does before dragging.
            Assert.False(capture.Enabled);
            Hook(capture, WM_LBUTTONDOWN);
            Assert.True(capture.Enabled);

            // Dragging from (100,100) to (300,250) selects 300-100 = 200 by 250-100 = 150 pixels,
            // anchored at the press point.
            Drag(box, MouseButtons.Left, 100, 100, 300, 250);
            Assert.Equal(new Rectangle(100, 100, 200, 150), box.SelectedRectangle);
            Assert.True(Paint.Field<Panel>(capture, "toolPanel").Visible);
            // A drag that starts inside the selection moves it: the offset (50,20) takes its
            // corner from (100,100) to (150,120) and keeps its size.
            Drag(box, MouseButtons.Left, 200, 200, 250, 220);
            Assert.Equal(new Rectangle(150, 120, 200, 150), box.SelectedRectangle);
            // Starting on the bottom-right corner pixel, 150+200-1 = 349 and 120+150-1 = 269, the
            // drag resizes instead: 50 and 30 more give 250 by 180 with the top-left fixed.
            Drag(box, MouseButtons.Left, 349, 269, 399, 299);
            Assert.Equal(new Rectangle(150, 120, 250, 180), box.SelectedRectangle);

            // The hook hears a right click before the window: with a selection it leaves the capture open,
            // and the window's right click clears the selection; the next right click closes the capture.
            Hook(capture, WM_RBUTTONDOWN);
            Hook(capture, WM_RBUTTONUP);
            Paint.Call(box, "OnMouseUp", Paint.Mouse(MouseButtons.Right, new Point(200, 200)));
            Assert.False(box.IsDrawed);
            Assert.False(capture.IsDisposed);
            // With the selection cleared, the hook's right release alone now closes and disposes
            // the form.
            Hook(capture, WM_RBUTTONUP);
            Assert.True(capture.IsDisposed);
        }

        [Fact]
        public void Capture_DrawsEachShapeAndText_InPenSizeAndColour_UndoRemovesTheLast()
        {
            FrmCapture capture = Open(new FrmCapture());
            ImageProcessBox box = Paint.Field<ImageProcessBox>(capture, "imageProcessBox");
            // A plain grey base means that every pen-coloured pixel counted later comes from the
            // drawing tools.
            Bitmap grey = new Bitmap(640, 480);
            using (Graphics g = Graphics.FromImage(grey))
            {
                g.Clear(Color.Gray);
            }
            box.BaseImage = grey;
            Hook(capture, WM_LBUTTONDOWN);
            Drag(box, MouseButtons.Left, 100, 100, 300, 250);

            // Large pen size first, so the lines below are thick enough to cover both x 18 and x
            // 22.
            Click(capture, "largeSizeButton");
            ColorBox colors = Paint.Field<ColorBox>(capture, "colorSelector");
            // The palette resource is a blank placeholder: put a swatch colour where the click lands.
            Bitmap palette = new Bitmap(165, 35);
            using (Graphics g = Graphics.FromImage(palette))
            {
                g.Clear(Color.Blue);
            }
            typeof(ColorBox).GetField("paletteImage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(colors, palette);
            // The whole 165 by 35 palette is blue, so the exact hover point does not change the
            // colour picked.
            Paint.Call(colors, "OnMouseMove", Paint.Mouse(MouseButtons.None, new Point(100, 10)));
            Paint.Call(colors, "OnClick", EventArgs.Empty);
            Color pen = colors.SelectedColor;
            Assert.Equal(Color.Blue.ToArgb(), pen.ToArgb());
            Assert.True(colors.Right <= colors.Parent.Width, "the options panel shows the whole colour selector");

            // The list is read once and checked later, so these counts rely on the form changing
            // this list in place.
            List<Bitmap> history = Paint.Field<List<Bitmap>>(capture, "bitmapHistory");
            Click(capture, "rectangleButton");
            Drag(box, MouseButtons.Left, 120, 120, 180, 160);
            // drawn is read once and recounted after each tool, so the tools must paint onto this
            // same bitmap; undo is checked on a fresh read of the field.
            Bitmap drawn = Paint.Field<Bitmap>(capture, "currentBitmap");
            // The checks treat currentBitmap as the selection's own area. The rectangle's left
            // edge at screen x 120 lands at x 20, and y 40 lies between its top at 20 and bottom
            // at 60. The large pen covers 18 and 22 while x 25 stays grey.
            Assert.Equal(pen.ToArgb(), drawn.GetPixel(18, 40).ToArgb());
            Assert.Equal(pen.ToArgb(), drawn.GetPixel(22, 40).ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), drawn.GetPixel(25, 40).ToArgb());
            foreach (string tool in new[] { "ellipseButton", "arrowButton", "brushButton" })
            {
                int before = Count(drawn, pen);
                Click(capture, tool);
                Drag(box, MouseButtons.Left, 200, 130, 260, 190);
                Assert.True(Count(drawn, pen) > before, tool);
            }
            // One entry for the rectangle and one for each tool in the loop: 1 + 3 = 4.
            Assert.Equal(4, history.Count);

            Click(capture, "textButton");
            Paint.Call(box, "OnMouseDown", Paint.Mouse(MouseButtons.Left, new Point(110, 200)));
            TextBox text = Paint.Field<TextBox>(capture, "textBox");
            Assert.True(text.Visible);
            text.Text = "截图";
            int withoutText = Count(drawn, pen);
            // Validating the text box commits the text into the bitmap and history, so the count
            // taken before it is the picture without text.
            Paint.Call(text, "OnValidating", new CancelEventArgs());
            Assert.Equal(5, history.Count);
            Assert.True(Count(drawn, pen) > withoutText);

            // Undo drops the last entry, 5 to 4, and restores the picture from before the text,
            // pixel count included.
            Click(capture, "undoButton");
            Assert.Equal(4, history.Count);
            Assert.Equal(withoutText, Count(Paint.Field<Bitmap>(capture, "currentBitmap"), pen));
            capture.Close();
        }

        [Fact]
        public void Capture_FinishCopiesToClipboardAndCloses_ResultWindowShowsTheSelection()
        {
            FrmCapture capture = Select(new FrmCapture(new RtfRichTextBox()));
            // Clearing first means ContainsImage can only pass through this finish.
            Clipboard.Clear();
            Click(capture, "finishButton");
            Assert.True(capture.IsDisposed);
            Assert.True(Clipboard.ContainsImage());

            capture = Select(new FrmCapture());
            Click(capture, "outButton");
            Assert.True(capture.IsDisposed);
            // Single needs exactly one result window open, so one left over from elsewhere fails
            // here.
            FrmOut result = Application.OpenForms.OfType<FrmOut>().Single();
            // 200 by 150 is the selection that Select drags, so the result window holds exactly
            // that area.
            Assert.Equal(new Size(200, 150), result.BackgroundImage.Size);
            result.Close();
        }

        /// <summary>Shows the capture on a UI thread's context, as an application's message loop would have it.</summary>
        private static FrmCapture Open(FrmCapture capture)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            capture.Show();
            Application.DoEvents();
            return capture;
        }

        private static FrmCapture Select(FrmCapture capture)
        {
            Open(capture);
            Hook(capture, WM_LBUTTONDOWN);
            Drag(Paint.Field<ImageProcessBox>(capture, "imageProcessBox"), MouseButtons.Left, 100, 100, 300, 250);
            return capture;
        }

        /// <summary>A global mouse event, through the procedure the capture's hook installed.</summary>
        private static void Hook(FrmCapture capture, int message)
        {
            // Code 0 tells a hook procedure to act on the event; the message goes in wParam with
            // no mouse data in lParam, and DoEvents lets the form handle what follows.
            Paint.Call(Paint.Field<MouseHook>(capture, "mouseHook"), "MouseHookProc", 0, new IntPtr(message), IntPtr.Zero);
            Application.DoEvents();
        }

        private static void Drag(Control box, MouseButtons button, int x1, int y1, int x2, int y2)
        {
            // A button-less move first places the pointer at the start point, as a real pointer
            // would be before pressing.
            Paint.Call(box, "OnMouseMove", Paint.Mouse(MouseButtons.None, new Point(x1, y1)));
            Paint.Call(box, "OnMouseDown", Paint.Mouse(button, new Point(x1, y1)));
            Paint.Call(box, "OnMouseMove", Paint.Mouse(button, new Point(x2, y2)));
            Paint.Call(box, "OnMouseUp", Paint.Mouse(button, new Point(x2, y2)));
        }

        private static void Click(FrmCapture capture, string button)
        {
            Paint.Call(Paint.Field<SkinButton2>(capture, button), "OnClick", EventArgs.Empty);
        }

        private static int Count(Bitmap bitmap, Color color)
        {
            // Only exact ARGB matches count, so smoothed shape edges add nothing unless they hit
            // the pen colour exactly.
            int count = 0;
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) count++;
            return count;
        }
    }
}
