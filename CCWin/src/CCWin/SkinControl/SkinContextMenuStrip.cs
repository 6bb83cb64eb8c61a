using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤右键菜单；颜色和圆角由 SkinStripRenderer 绘制。
    /// </summary>
    public class SkinContextMenuStrip : ContextMenuStrip, ISkinStripColors
    {
        public SkinContextMenuStrip()
        {
            Renderer = new SkinStripRenderer(this);
        }

        public SkinContextMenuStrip(IContainer container)
            : base(container)
        {
            Renderer = new SkinStripRenderer(this);
        }

        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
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
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }

        Color ISkinStripColors.Splitter
        {
            get { return ItemSplitter; }
        }
    }
}
