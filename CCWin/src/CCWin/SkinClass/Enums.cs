namespace CCWin.SkinClass
{
    /// <summary>
    /// 圆角的样式。
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>四个角都不是圆角。</summary>
        None = 0,
        /// <summary>四个角都为圆角。</summary>
        All = 1,
        /// <summary>上边两个角为圆角。</summary>
        Top = 2
    }

    /// <summary>
    /// 控件的鼠标状态。
    /// </summary>
    public enum ControlState
    {
        Normal = 0,
        Hover = 1,
        Pressed = 2
    }

    /// <summary>
    /// 按钮的绘制方式。
    /// </summary>
    public enum DrawStyle
    {
        None = 0,
        Img = 1,
        Draw = 2
    }
}
