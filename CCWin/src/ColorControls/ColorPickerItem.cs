using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ColorPalette;

namespace ColorControls
{
    /// <summary>
    /// 工具栏上的颜色按钮：按钮部分使用当前颜色，下拉部分是调色板，选中颜色后引发 ColorChanged。
    /// </summary>
    internal class ColorPickerItem : ToolStripSplitButton
    {
        private readonly Palette palette;
        private Color color;
        private string caption;
        private ToolStripColorPickerDisplayType displayType;

        public event EventHandler ColorChanged;

        public ColorPickerItem()
        {
            palette = new Palette();
            palette.ColorChanged += OnPaletteColorChanged;
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(palette));
            DropDown = dropDown;
            Color = Color.Black;
        }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                palette.SelectedColor = value;
                Invalidate();
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Text = value;
                ToolTipText = value;
            }
        }

        public ToolStripColorPickerDisplayType DisplayType
        {
            get { return displayType; }
            set
            {
                displayType = value;
                DisplayStyle = value == ToolStripColorPickerDisplayType.ColorBlock ? ToolStripItemDisplayStyle.None : ToolStripItemDisplayStyle.Text;
                Invalidate();
            }
        }

        private void OnPaletteColorChanged(object sender, ColorChangedEventArgs e)
        {
            DropDown.Close();
            Color = e.Color;
            if (ColorChanged != null)
            {
                ColorChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The button part in the item's own coordinates (Mono's ButtonBounds is in the strip's).
            Rectangle bar = new Rectangle(0, 0, Width - DropDownButtonWidth, Height);
            if (displayType == ToolStripColorPickerDisplayType.ColorBlock)
            {
                bar.Inflate(-4, -4);
            }
            else
            {
                bar = new Rectangle(bar.X + 3, bar.Bottom - 5, bar.Width - 6, 3);
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
        }
    }
}
