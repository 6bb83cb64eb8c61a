/*
 * A borderless, topmost overlay the size of the primary screen shows a captured screenshot in an
 * ImageProcessBox, where the user selects a region and annotates it with shape, arrow, brush and
 * text tools. The two constructors differ only in the closing and double-click handlers they wire:
 * one works standalone, the other works with an RtfRichTextBox. HandleFormShown lays out the
 * panels, captures the screen, installs a global mouse hook and starts the refresh timer. While
 * the form is disabled, hook events update the magnifier info point and look up the window under
 * the cursor. The first left or right press enables the form, and annotation snapshots in
 * bitmapHistory decide whether the selection may still be reset.
 */
using ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CCWin.SkinControl
{
    public partial class FrmCapture : Form
    {
        /// <summary>
        /// Stays null with the parameterless constructor; only the RtfRichTextBox constructor sets
        /// it and wires the ToEditor handlers.
        /// </summary>
        private RtfRichTextBox richEditor = null;
        /// <summary>
        /// Both flags are read by CaptureScreenBitmap in HandleFormShown, so they must be set
        /// before the form is shown.
        /// </summary>
        private bool captureCursor;
        private bool fromClipBoard;
        private MouseHook mouseHook;
        /// <summary>
        /// Holds snapshots taken during annotation; while it is empty the selection can still be
        /// reset, as decided in UpdateButtonStates.
        /// </summary>
        private System.Collections.Generic.List<Bitmap> bitmapHistory;
        /// <summary>
        /// Set on a left press inside the selection while a non-text tool is active.
        /// </summary>
        private bool isDragging;
        private Point dragStartPoint;
        private Point dragCurrentPoint;
        private Bitmap currentBitmap;
        private Bitmap cursorBitmap;
        private IContainer components;
        private Panel toolPanel;
        private SkinButton2 ellipseButton;
        private SkinButton2 rectangleButton;
        private SkinButton2 arrowButton;
        private SkinButton2 brushButton;
        private SkinButton2 textButton;
        private SkinButton2 finishButton;
        private SkinButton2 closeButton;
        private SkinButton2 saveButton;
        private SkinButton2 undoButton;
        private System.Windows.Forms.PictureBox leftSeparator;
        private System.Windows.Forms.PictureBox rightSeparator;
        private ImageProcessBox imageProcessBox;
        private Panel optionsPanel;
        private ColorBox colorSelector;
        private SkinButton2 smallSizeButton;
        private SkinButton2 largeSizeButton;
        private SkinButton2 mediumSizeButton;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Timer refreshTimer;
        private SkinButton2 outButton;
        public FrmCapture()
        {
            this.InitializeComponent();
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(0, 0);
            // Covers the primary screen only.
            base.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            base.TopMost = true;
            base.ShowInTaskbar = false;
            // The hook is created here but not installed until HandleFormShown calls SetHook.
            this.mouseHook = new MouseHook();
            base.FormClosing += this.FrmCaptureFormClosing;
            this.imageProcessBox.DoubleClick += this.ImageProcessBoxDoubleClick;
            this.bitmapHistory = new System.Collections.Generic.List<Bitmap>();
        }
        public FrmCapture(RtfRichTextBox rcTxt)
        {
            this.InitializeComponent();
            this.richEditor = rcTxt;
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(0, 0);
            base.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            base.TopMost = true;
            base.ShowInTaskbar = false;
            this.mouseHook = new MouseHook();
            base.FormClosing += this.FrmCaptureFormClosingToEditor;
            this.imageProcessBox.DoubleClick += this.ImageProcessBoxDoubleClickToEditor;
            this.bitmapHistory = new System.Collections.Generic.List<Bitmap>();
        }
        /// <summary>
        /// Releases the working bitmaps, every history snapshot and the imageProcessBox itself, so
        /// nothing may use the box after this runs.
        /// </summary>
        private void DisposeImages()
        {
            if (this.currentBitmap != null)
            {
                this.currentBitmap.Dispose();
            }
            if (this.cursorBitmap != null)
            {
                this.cursorBitmap.Dispose();
            }
            // Each snapshot is disposed before Clear, because Clear only drops the references and
            // leaves the GDI bitmaps allocated.
            this.bitmapHistory.ForEach(bitmap => bitmap.Dispose());
            this.bitmapHistory.Clear();
            this.imageProcessBox.Dispose();
            GC.Collect();
        }
        public bool IsCaptureCursor
        {
            get => 
                this.captureCursor;
            set => 
                this.captureCursor = value;
        }
        public bool IsFromClipBoard
        {
            get => 
                this.fromClipBoard;
            set => 
                this.fromClipBoard = value;
        }
        public bool ImgProcessBoxIsShowInfo
        {
            get => 
                this.imageProcessBox.ShowSplitInfo;
            set => 
                this.imageProcessBox.ShowSplitInfo = value;
        }
        public Color ImgProcessBoxDotColor
        {
            get => 
                this.imageProcessBox.DotColor;
            set => 
                this.imageProcessBox.DotColor = value;
        }
        public Color ImgProcessBoxLineColor
        {
            get => 
                this.imageProcessBox.LineColor;
            set => 
                this.imageProcessBox.LineColor = value;
        }
        public Size ImgProcessBoxMagnifySize
        {
            get => 
                this.imageProcessBox.MagnifySize;
            set => 
                this.imageProcessBox.MagnifySize = value;
        }
        public int ImgProcessBoxMagnifyTimes
        {
            get => 
                this.imageProcessBox.MagnifyTimes;
            set => 
                this.imageProcessBox.MagnifyTimes = value;
        }
        private void ApplyControlLayout()
        {
            // Both panels stay hidden until a selection exists to attach them to.
            this.toolPanel.Visible = false;
            this.optionsPanel.Visible = false;
            this.toolPanel.BackColor = Color.White;
            this.optionsPanel.BackColor = Color.White;
            // The tool panel is sized from finishButton, so finishButton must stay the right-most and
            // bottom-most button; 3 px of margin is added.
            this.toolPanel.Width = this.finishButton.Right + 3;
            this.toolPanel.Height = this.finishButton.Bottom + 3;
            this.optionsPanel.Height = this.colorSelector.Height;
            this.toolPanel.Paint += this.ToolPanelPaint;
            this.optionsPanel.Paint += this.OptionsPanelPaint;
            // All five tool buttons share one handler, which reads the clicked button's selected
            // state.
            this.rectangleButton.Click += this.UpdateButtonStates;
            this.ellipseButton.Click += this.UpdateButtonStates;
            this.arrowButton.Click += this.UpdateButtonStates;
            this.brushButton.Click += this.UpdateButtonStates;
            this.textButton.Click += this.UpdateButtonStates;
            this.closeButton.Click += this.CloseButtonClick;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Visible = false;
            this.textBox.BackColor = SystemColors.Window;
            this.colorSelector.ColorChanged += new ColorBox.ColorChangedHandler(this.ColorSelectorColorChanged);
        }
        private void HandleFormShown(object sender, EventArgs e)
        {
            this.ApplyControlLayout();
            // The capture is taken after layout but before the hook is installed, so the
            // screenshot is taken before any hook events arrive.
            this.imageProcessBox.BaseImage = CaptureScreenBitmap(this.captureCursor, this.fromClipBoard);
            this.mouseHook.SetHook();
            // The handler is subscribed after SetHook, and every mouse event from then on reaches
            // OnMouseHookEvent.
            this.mouseHook.MHookEvent += new MouseHook.MHookEventHandler(this.OnMouseHookEvent);
            this.imageProcessBox.IsDrawOperationDot = false;
            // Posted to the message loop so DisableInput runs only after Shown has finished and
            // the form is on screen.
            base.BeginInvoke(new MethodInvoker(this.DisableInput));
            // Ticks every 500 ms.
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Enabled = true;
        }
        private void OnMouseHookEvent(object sender, MHookEventArgs e)
        {
            // Before the first press the form is disabled, so the hook rather than the form's own
            // mouse events keeps the magnifier info point on the cursor.
            if (!base.Enabled)
            {
                this.imageProcessBox.SetInfoPoint(Control.MousePosition.X, Control.MousePosition.Y);
            }
            // The first left or right press enables the form, so its own mouse events take over
            // and the operation dots become visible.
            if (e.MButton == ButtonStatus.LeftDown || e.MButton == ButtonStatus.RightDown)
            {
                base.Enabled = true;
                this.imageProcessBox.IsDrawOperationDot = true;
            }
            if (e.MButton == ButtonStatus.RightUp && !this.imageProcessBox.IsDrawed)
            {
                // A right release with no selection closes the overlay, posted to the message loop
                // so the close runs after this handler returns.
                base.BeginInvoke(new MethodInvoker(this.CloseOverlay));
            }
            // This is checked again because the press above may have just enabled the form, so the
            // window under the cursor is only sought while the form is still disabled.
            if (!base.Enabled)
            {
                this.FindWindowUnderCursor();
            }
        }
        private void UpdateButtonStates(object sender, EventArgs e)
        {
            // The options panel follows the clicked button: selecting Arrow shows it, and clicking
            // Arrow again to deselect hides it.
            this.optionsPanel.Visible = ((SkinButton2) sender).IsSelected;
            if (this.optionsPanel.Visible)
            {
                this.imageProcessBox.CanReset = false;
            }
            else
            {
                // Reset is allowed only with no edits recorded: zero snapshots gives true, while
                // two snapshots gives false.
                this.imageProcessBox.CanReset = this.bitmapHistory.Count == 0;
            }
            this.LayoutPanels();
        }
        private void ImageProcessBoxMouseDown(object sender, MouseEventArgs e)
        {
            // A cursor other than SizeAll or Default means a resize handle was grabbed, so the
            // toolbar is hidden while the selection changes.
            if (this.imageProcessBox.Cursor != Cursors.SizeAll && this.imageProcessBox.Cursor != Cursors.Default)
            {
                this.toolPanel.Visible = false;
            }
            // Drawing only starts with the left button, inside an existing selection, and while
            // some tool is selected.
            if (e.Button == MouseButtons.Left && this.imageProcessBox.IsDrawed && this.IsAnyToolSelected())
            {
                if (this.imageProcessBox.SelectedRectangle.Contains(e.Location))
                {
                    // The text tool puts the box at the click point and returns early, so no drag
                    // starts and dragStartPoint keeps its old value.
                    if (this.textButton.IsSelected)
                    {
                        this.textBox.Location = e.Location;
                        this.textBox.Visible = true;
                        this.textBox.Focus();
                        return;
                    }
                    this.isDragging = true;
                    // This confines the cursor to the selection rectangle for the whole drag, so
                    // strokes cannot leave the selected region.
                    Cursor.Clip = this.imageProcessBox.SelectedRectangle;
                }
            }
            // This is recorded for every press that reaches here, including presses outside the
            // selection or with no tool selected.
            this.dragStartPoint = e.Location;
        }
    }
}
