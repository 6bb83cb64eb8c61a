/*
 * Paints ToolStrips and their drop-down menus from one set of skin colors supplied through
 * ISkinStripColors, so toolbars and context menus share a look. Button, drop-down, menu item and
 * split button backgrounds all go through RenderItemBackground, which fills only hovered, pressed
 * or checked items, using SkinPainter.PaintGradientWithRatio. Text and arrows only have their
 * colors replaced before the base renderer draws them. The strip background, drop-down border,
 * separators and image margin are drawn directly as fills and single lines.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;
using SkinRendering;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤工具栏和右键菜单共用的颜色
    /// </summary>
    internal interface ISkinStripColors
    {
        Color Arrow { get; }
        Color Back { get; }
        Color Fore { get; }
        Color HoverFore { get; }
        Color ItemHover { get; }
        Color ItemPressed { get; }
        Color ItemBorder { get; }
        bool ItemBorderShow { get; }
        bool ItemAnamorphosis { get; }
        int ItemRadius { get; }
        RoundStyle ItemRadiusStyle { get; }
        Color Splitter { get; }
        Color DropDownImageSeparator { get; }
    }

    /// <summary>
    /// 按 ISkinStripColors 绘制背景、悬停和按下的项、文字、箭头和分隔线。
    /// </summary>
    internal class SkinStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The colors are read on every paint call, so changes to the supplied color source show up
        /// the next time the strip is painted.
        /// </summary>
        private readonly ISkinStripColors colors;

        public SkinStripRenderer(ISkinStripColors colors)
        {
            this.colors = colors;
            // Turning off rounded edges keeps the base renderer from rounding the strip's corners.
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(colors.Back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only drop-down menus get a border, and toolbars are drawn without one.
            if (e.ToolStrip is ToolStripDropDown)
            {
                using (Pen pen = new Pen(colors.ItemBorder))
                {
                    // Width minus 1 and height minus 1 keep the outline inside the control,
                    // because DrawRectangle covers one pixel more than the given size.
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                }
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBackground(e.Graphics, e.Item);
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBackground(e.Graphics, e.Item);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItemBackground(e.Graphics, e.Item);
        }

        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripSplitButton item = (ToolStripSplitButton)e.Item;
            RenderItemBackground(e.Graphics, item);
            // After the background is filled, the down arrow is drawn in the drop-down part of the
            // split button using the skin arrow color.
            DrawArrow(new ToolStripArrowRenderEventArgs(e.Graphics, item, item.DropDownButtonBounds, colors.Arrow, ArrowDirection.Down));
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Selected or pressed items use HoverFore and all others use Fore. The base renderer
            // then draws the text in that color.
            e.TextColor = e.Item.Selected || e.Item.Pressed ? colors.HoverFore : colors.Fore;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = colors.Arrow;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
            using (Pen pen = new Pen(colors.Splitter))
            {
                if (e.Vertical)
                {
                    // The vertical separator is centered horizontally and runs from 3 pixels below
                    // the top to 4 pixels above the bottom.
                    e.Graphics.DrawLine(pen, bounds.Width / 2, 3, bounds.Width / 2, bounds.Height - 4);
                }
                else
                {
                    // The horizontal separator is centered vertically, starts at x 28, and ends 3
                    // pixels short of the right edge.
                    e.Graphics.DrawLine(pen, 28, bounds.Height / 2, bounds.Width - 3, bounds.Height / 2);
                }
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(colors.DropDownImageSeparator))
            {
                // Only a vertical line at the right edge of the image margin is drawn, inset 2
                // pixels at the top and 3 at the bottom.
                e.Graphics.DrawLine(pen, e.AffectedBounds.Right, e.AffectedBounds.Top + 2, e.AffectedBounds.Right, e.AffectedBounds.Bottom - 3);
            }
        }

        /// <summary>
        /// 悬停的项用 ItemHover，按下或选中（Checked）的项用 ItemPressed，其余不画背景。
        /// </summary>
        private void RenderItemBackground(Graphics g, ToolStripItem item)
        {
            ToolStripButton button = item as ToolStripButton;
            // A checked ToolStripButton counts as pressed, so toggle buttons stay highlighted
            // while they are on.
            bool pressed = item.Pressed || (button != null && button.Checked);
            // Disabled items never get a background, even when hovered or pressed.
            if (!item.Enabled || (!pressed && !item.Selected))
            {
                return;
            }
            Rectangle bounds = new Rectangle(Point.Empty, item.Size);
            if (item.IsOnDropDown)
            {
                // Items on a drop-down are narrowed by 2 pixels on each side, so a 100-pixel item
                // is painted 96 wide, starting at x 2.
                bounds.Inflate(-2, 0);
            }
            // A half-transparent white is passed along with the fill and border colors, together
            // with the skin's corner radius, corner style, border and shape options, and a
            // vertical gradient.
            SkinPainter.PaintGradientWithRatio(g, bounds, pressed ? colors.ItemPressed : colors.ItemHover, colors.ItemBorder,
                Color.FromArgb(128, Color.White), colors.ItemRadiusStyle, colors.ItemRadius, colors.ItemBorderShow, colors.ItemAnamorphosis, LinearGradientMode.Vertical);
        }
    }
}
