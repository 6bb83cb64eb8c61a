using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤工具栏；颜色和圆角由 SkinStripRenderer 绘制。栏上的按钮是 Base 项，用 Base* 的颜色。
    /// </summary>
    public class SkinToolStrip : ToolStrip, ISkinStripColors
    {
        public SkinToolStrip()
        {
            Renderer = new SkinStripRenderer(this);
        }

        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Rectangle BackRectangle { get; set; }
        public Color Base { get; set; }
        public Color BaseFore { get; set; }
        public bool BaseForeAnamorphosis { get; set; }
        public int BaseForeAnamorphosisBorder { get; set; }
        public Color BaseForeAnamorphosisColor { get; set; }
        public Color BaseHoverFore { get; set; }
        public bool BaseItemAnamorphosis { get; set; }
        public Color BaseItemBorder { get; set; }
        public bool BaseItemBorderShow { get; set; }
        public Image BaseItemDown { get; set; }
        public Color BaseItemHover { get; set; }
        public Image BaseItemMouse { get; set; }
        public Color BaseItemPressed { get; set; }
        public int BaseItemRadius { get; set; }
        public RoundStyle BaseItemRadiusStyle { get; set; }
        public Color BaseItemSplitter { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }

        Color ISkinStripColors.Fore { get { return BaseFore; } }
        Color ISkinStripColors.HoverFore { get { return BaseHoverFore; } }
        Color ISkinStripColors.ItemHover { get { return BaseItemHover; } }
        Color ISkinStripColors.ItemPressed { get { return BaseItemPressed; } }
        Color ISkinStripColors.ItemBorder { get { return BaseItemBorder; } }
        bool ISkinStripColors.ItemBorderShow { get { return BaseItemBorderShow; } }
        bool ISkinStripColors.ItemAnamorphosis { get { return BaseItemAnamorphosis; } }
        int ISkinStripColors.ItemRadius { get { return BaseItemRadius; } }
        RoundStyle ISkinStripColors.ItemRadiusStyle { get { return BaseItemRadiusStyle; } }
        Color ISkinStripColors.Splitter { get { return BaseItemSplitter; } }
    }
}
