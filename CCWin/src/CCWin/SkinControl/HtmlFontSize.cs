namespace CCWin.SkinControl
{
    /// <summary>
    /// HTML 字体大小（1 到 7）；名称会被 HtmlFontPropertyConverter 解析，所以也是界面上可见的文字。
    /// </summary>
    public enum HtmlFontSize
    {
        Default = 0,
        xxSmall = 1,
        xSmall = 2,
        Small = 3,
        Medium = 4,
        Large = 5,
        xLarge = 6,
        xxLarge = 7
    }
}
