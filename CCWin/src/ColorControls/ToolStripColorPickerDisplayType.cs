namespace ColorControls
{
    /// <summary>
    /// 颜色按钮显示颜色的方式：标题下的一条色带，或者整块颜色。
    /// </summary>
    internal enum ToolStripColorPickerDisplayType
    {
        UnderLineAndCaption,
        ColorBlock
    }
}
